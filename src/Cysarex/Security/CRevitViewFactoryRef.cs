/*
 * Abstract factory with one getter for each of the six security dialogs. CreateFactory passes this
 * object to Module1.CreateViewFactory, so the object handed over is always a concrete subclass
 * that supplies all six.
 */
using System;

namespace Cysarex.Security
{
    public abstract class CRevitViewFactoryRef : IDisposable
    {
        public abstract CRevitAuthorizationDlgRef GetAuthorizationDlgRef() ;
        public abstract CRevitMessageDlgRef GetMessageDlgRef();
        public abstract CRevitRequestAuthDlgRef GetRequestAuthDlgRef();
        public abstract CRevitRentalExtendDlgRef GetRentalExtendDlgRef();
        public abstract CRevitRentalNotifyDlgRef GetRentalNotifyDlgRef();
        public abstract CRevitMapReminderDlgRef GetMapReminderDlgRef();

        public virtual void CreateFactory()
        {
            Module1.CreateViewFactory(this);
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
