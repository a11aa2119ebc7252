/*
 * Abstract base for the map reminder dialog. A subclass shows it for a CRevitMapReminderViewRef,
 * and a true result becomes OK in that view's Open.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public abstract class CRevitMapReminderDlgRef : IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool OpenMapReminderDialog(CRevitMapReminderViewRef viewRef);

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
