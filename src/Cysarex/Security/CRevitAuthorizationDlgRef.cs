/*
 * Abstract base for the authorization dialog. A subclass shows the dialog for a
 * CRevitAuthorizationViewRef and returns a bool, which that view's Open passes straight back.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public abstract class CRevitAuthorizationDlgRef : IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool OpenAuthorizationDialog(CRevitAuthorizationViewRef viewRef);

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
