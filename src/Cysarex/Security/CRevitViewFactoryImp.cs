/*
 * Supplies the security library with this add-in's WPF dialog wrappers.
 * Authorization.InitializeSecurity calls CreateFactory on a new instance before the library is
 * initialized.
 */
namespace Cysarex.Security
{
    //
    // Implements the CRevitViewFactory class to create Revit .NET specific dialogs
    //
    public class CRevitViewFactoryImp : CRevitViewFactoryRef
    {
        /// <summary>
        /// Each getter builds a new wrapper on every call, so wrappers that hold a dialog in a
        /// field get a fresh window each time they are requested.
        /// </summary>
        public override CRevitAuthorizationDlgRef GetAuthorizationDlgRef()
        {
            return new CRevitAuthorizationDlgRefImp();
        }

        public override CRevitMessageDlgRef GetMessageDlgRef()
        {
            return new CRevitMessageDlgRefImp();
        }

        public override CRevitRequestAuthDlgRef GetRequestAuthDlgRef()
        {
            return new CRevitRequestAuthDlgImp();
        }

        public override CRevitRentalExtendDlgRef GetRentalExtendDlgRef()
        {
            return new CRevitRentalExtendDlgImp();
        }

        public override CRevitRentalNotifyDlgRef GetRentalNotifyDlgRef()
        {
            return new CRevitRentalNotifyDlgImp();
        }

        public override CRevitMapReminderDlgRef GetMapReminderDlgRef()
        {
            return new CRevitMapReminderDlgImp();
        }
    }
}
