/*
 * Abstract base for a message dialog. A subclass shows the given text and returns a bool, and
 * Dispose does nothing unless Dispose(bool) is overridden.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public abstract class CRevitMessageDlgRef : IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool OpenMessageDialog(string message);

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
