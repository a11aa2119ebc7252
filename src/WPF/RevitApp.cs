using System.Windows;
using System.Reflection;
using System.IO;
using AtRevitGuiWrapper;
using CYSAREX.Properties;


namespace WPF
{
    /// <summary>
    /// Initialize project settings.
    /// </summary>
    public class RevitApp
    {
        // Pack URI path of product icons.
        public static string m_imagePath;

        // WPF UI View dll path
        public static string m_wpfAssemblyPath;

        // Current assembly (WPF UI View).
        private Assembly m_assembly;

        // UI resources folder path.
        private string m_iconsFolder;

        // AutoTURN WPF wrapper settings
        // ============================================

        // String for debug DLL selection
        private string debug = "";

        // String for wpf Demo DLL selection
        private string demoStr = "";

        // Assembly platform (x86|x64)
        private string platform = "x64";
        // ============================================

        public static string m_assemblyPath = typeof( RevitApp ).Assembly.Location;

        public RevitApp( string version )
        {
            // Icons are looked for in a Resources folder next to this assembly.
            m_iconsFolder = Path.GetDirectoryName( m_assemblyPath ) + @"\Resources";
            // The file name joins version, demo tag, debug tag and platform with no separators;
            // for version "2019" and the current fields it is "Autoturn_Revit2019x64.dll".
            string wpfDll = @"\Autoturn_Revit" + version + demoStr + debug + platform + ".dll";
            // The windows and their icons are built into the add-in's own assembly, so the pack URI
            // names it.
            string assemblyName = typeof( RevitApp ).Assembly.GetName().Name;

            m_wpfAssemblyPath = Path.GetDirectoryName( m_assemblyPath ) + wpfDll;
            m_assembly = GetType().Assembly;

            // A pack URI points into the resources of the named assembly; the icon file name is
            // appended to it later.
            m_imagePath = @"pack://application:,,,/";
            m_imagePath += assemblyName;
            m_imagePath += @";component/App/Icons/";
        }


        /// <summary>
        /// To check the editor version to avoid conflicts.
        /// </summary>
        /// <param name="version">Numbers to identify the version.</param>
        /// <returns>True for matched version, false otherwise.</returns>
        public bool CheckVersion( string version )
        {
            // Only "2012", "2013" and "2014" are accepted; any other string shows an error built
            // from the assembly title and returns false.
            if( version != "2012" && version != "2013" && version != "2014" )
            {
                MessageBox.Show( ( (AssemblyTitleAttribute)GetType().Assembly.GetCustomAttributes( typeof( AssemblyTitleAttribute ),
                    false )[0] ).Title + Resources.NOT_SUPPORTED + version, "AutoTURN", MessageBoxButton.OK, MessageBoxImage.Error );

                return false;
            }

            return true;
        }
    }
}
