using Cysarex.Security;

namespace Cysarex.Security
{
    class Authorization
    {

        /// <summary>
        /// The order matters: the view factory and app info must be in place before the library
        /// initializes and may show a dialog or a message.
        /// </summary>
        public static bool InitializeSecurity()
        {
            // Set up factory that creates view classes
            (new CRevitViewFactoryImp()).CreateFactory();
            // Set up app info that supplies icon, program name, help
            CAtSecurityRevitAppInfo.CreateInstance();
            // Set up the splash screen used by the Security Library.
            SetSplashSceen splash = new SetSplashSceen( new AtRevitCommands.SplashScreenFactory() );
            // Set up the Security Library with a handler for error and state ids.
            CRevitSecurityPresenterRef.InitializeStringLookup( new CRevitStringIdHandler() );
            // Initialize the Security Library
            return CRevitSecurityPresenterRef.Initialize();
        }

        public static bool CheckAuthorization()
        {
                // Returns only the library's result; this class keeps no state of its own.
                return ( CRevitSecurityPresenterRef.CheckAuthorization() );
        }

        public static bool RunCommand()
        {
            return (CRevitSecurityPresenterRef.RunCommand());
        }

        public static bool UnloadSecurity()
        {
            return (CRevitSecurityPresenterRef.UnloadSecurity());

        }
    } 
}
