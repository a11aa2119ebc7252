/*
 * Abstract base for the rental extension dialog. A subclass shows it for a
 * CRevitRentalExtendViewRef, whose Open turns true into OK and false into CANCEL.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public abstract class CRevitRentalExtendDlgRef : IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool OpenRentalExtendDialog(CRevitRentalExtendViewRef viewRef);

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
