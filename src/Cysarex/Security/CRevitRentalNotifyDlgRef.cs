/*
 * Abstract base for the rental notice dialog. OpenRentalNotifyDialog shows it, and GetDoExtend,
 * read after a true result, tells whether extend was chosen. The view ref turns these into OK,
 * EXTEND or CANCEL.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public abstract class CRevitRentalNotifyDlgRef : IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool OpenRentalNotifyDialog(CRevitRentalNotifyViewRef viewRef);

        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool GetDoExtend();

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
