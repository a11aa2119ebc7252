using System;
using CYSAREX.Properties;
using AtRevitGuiWrapper;

// AtSecurityRevitAppInfo is an implementation for the abstract ITsSecurityRevitAppInfo class.
// The ITsSecurityRevitAppInfo abstract class defines API for providing application information,
// such as Application Name, Icon, default help model, to Revit operations.
//
// An instance of AtSecurityRevitAppInfo is created by calling the static method
// AtSecurityRevitAppInfo.CreateInstance(). It installs the app info instance to be used with
// Revit operations.

namespace Cysarex.Security
{
	/// <summary>
	/// Provides the program name, icon and help that the licensing dialogs show.
	/// </summary>
	public class CAtSecurityRevitAppInfo : ITsSecurityRevitAppInfo
	{

		public static void CreateInstance()
		{
			// Replaces any instance already installed; the shared AppInfo is whichever one was set
			// last.
			AppInfo = new CAtSecurityRevitAppInfo();
		}

		public override String GetProgramName()
		{
			return Resources.AT_REVIT;
		}

		public override String GetProgramIconPath()
		{
            // Depends on the RevitApp constructor having set m_imagePath first; before that the
            // path is the bare file name.
            return WPF.RevitApp.m_imagePath + "ATicon.ico";
		}

		public override void LaunchHelp(String dialogName)
		{
			// A new view reference is made on every call, so help can be opened without any open
			// dialog.
			CAtRevitGuiViewRef info = new CAtRevitGuiViewRef();

			int dlgId = info.GetDialogId( dialogName );
			WPF.HelpProvider.ShowHelpTopic( info.GetHelpTopicId( dlgId ).ToString() );
		}
	}
}
