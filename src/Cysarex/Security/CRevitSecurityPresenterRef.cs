using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    /// <summary>
    /// The presenter class from the process view layer, providing functionality for 
    /// license handling, authorization and license key validation.
    /// </summary>
    /// 
    public class CRevitSecurityPresenterRef : IDisposable
    {
        /// <summary>
        /// Always returns true once the handler has been passed to the native side.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        public static bool InitializeStringLookup(IStringIdHandler stringIdHandler)
        {
            Module1.SetStringIdHandler(stringIdHandler);
            return true;
        }

        /// <summary>
        /// Starts the security library once the view factory, app info, splash screen and string
        /// lookup are in place.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public static bool Initialize()
        {
            return Module1.InitializeSecurity(Module1.GetSecurityPresenter());
        }

        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public static bool CheckAuthorization()
        {
            return Module1.CheckAuthorization(Module1.GetSecurityPresenter());
        }

        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public static bool RunCommand()
        {
            // The two flags are fixed at true and false for every caller.
            return Module1.RunCommand(Module1.GetSecurityPresenter(), true, false);
        }

        [return: MarshalAs(UnmanagedType.I1)]
        unsafe public static bool UnloadSecurity()
        {
            return Module1.IsClientActive(Module1.GetSecurityPresenter());
        }

        /// <summary>
        /// Returns the native result code unchanged as an int.
        /// </summary>
        unsafe public static int CheckAdminAccess()
        {
            return Module1.CheckAdminAccess(Module1.GetSecurityPresenter());
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
