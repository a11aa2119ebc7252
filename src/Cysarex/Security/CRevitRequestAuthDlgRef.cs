/*
 * Abstract base for the authorization request form. A subclass shows the form for a
 * CRevitRequestAuthViewRef and supplies each field through the string getters, which that view
 * forwards one for one.
 */
using System;
using System.Runtime.InteropServices;

namespace Cysarex.Security
{
    public abstract class CRevitRequestAuthDlgRef : IDisposable
    {
        [return: MarshalAs(UnmanagedType.I1)]
        public abstract bool OpenRequestAuthDialog(CRevitRequestAuthViewRef viewRef);
        public abstract string GetRegisteredEmail();
        public abstract string GetName();
        public abstract string GetEmail();
        public abstract string GetPhone();
        public abstract string GetAddress();
        public abstract string GetCity();
        public abstract string GetState();
        public abstract string GetCountry();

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
