using System;

namespace Cysarex.Security {

	/// <summary>
	/// ITsSecurityRevitAppInfo defines API for providing application information,
	/// such as Application Name, Icon, default help model, to Revit operations.
	/// An example object that would make use of this interface would be a Revit C++
	/// plug-in that additionally installed and maintained this object in its framework.
	/// </summary>

    public abstract class ITsSecurityRevitAppInfo
    {

		/// <summary>
		/// This property is the interface for all instances of ITsSecurityRevitAppInfo
		/// </summary>
		public static ITsSecurityRevitAppInfo AppInfo { get; set; }

		/// <summary>
		/// This API returns the program name that will be used in messages
		/// </summary>
		/// <returns>Returns the Application Program Name</returns>
		public abstract String GetProgramName();

		/// <summary>
		/// This API returns the program icon path for use as the icon in all screens.
		/// </summary>
		/// <returns>Returns the Application Program Icon Path</returns>
		public abstract String GetProgramIconPath();

		/// <summary>
		/// This API opens the appropriate topic help page in the Online Help system.
		/// </summary>
		/// <param name="dialogName">A Dialog/Screen ID for associating different dialogs with unique help topics</param>
		public abstract void LaunchHelp(String dialogName);
    }
}
