/*
 * Abstract lookup that turns a numeric string id into text. An instance is registered through
 * CRevitSecurityPresenterRef.InitializeStringLookup.
 */
using System;

namespace Cysarex.Security
{
    public abstract class IStringIdHandler : IDisposable
    {
        public IStringIdHandler()
        {
        }
        public abstract string ConvertStringId(int origId);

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
