/*
 * Tests the security glue: numeric message ids mapped to texts, startup installing the view
 * factory, string lookup and application info, and the rental notice turning the dialog's answers
 * into Cancel, OK or Extend.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Cysarex.Security;
using Xunit;

public class LicensingTests
{
    [Fact]
    public void StringIdsGiveTheirMessageTextsAndUnknownIdsGiveNothing()
    {
        CRevitStringIdHandler handler = new CRevitStringIdHandler();
        Assert.Equal("The checked-out license is not valid.", handler.ConvertStringId(1));
        Assert.Equal("This copy of Cysarex is not authorized.", handler.ConvertStringId(19));
        Assert.Equal("The password for the license check-out is not valid.", handler.ConvertStringId(27));
        // Ids without a message, such as 8 and 0, give an empty string.
        Assert.Equal("", handler.ConvertStringId(8));
        Assert.Equal("", handler.ConvertStringId(0));
    }

    [Fact]
    public unsafe void StartupInstallsTheSecurityAndHandsTheStringLookupToTheNativeSide()
    {
        UIControlledApplication app = Host.Start(ProductType.Revit, out AtRevitCommands.Reactor reactor, out Result result);
        reactor.OnShutdown(app);

        Assert.Equal(Result.Succeeded, result);
        Assert.IsType<CRevitViewFactoryImp>(Module1.GetViewFactory(Module1.ViewFactory));
        // The lookup pointer is read back from the native library and cast to the handle type that
        // Module1 resolves.
        Assert.IsType<CRevitStringIdHandler>(Module1.GetStringIdHandler((StringIdHandlerHandle*)Host.GetSecurityStringLookup()));
        ITsSecurityRevitAppInfo appInfo = Assert.IsType<CAtSecurityRevitAppInfo>(ITsSecurityRevitAppInfo.AppInfo);
        Assert.Equal(CYSAREX.Properties.Resources.AT_REVIT, appInfo.GetProgramName());
        Assert.Equal("pack://application:,,,/Cysarex;component/App/Icons/ATicon.ico", appInfo.GetProgramIconPath());
    }

    /// <summary>
    /// OpenRentalNotifyDialog returns false when Closed is set, standing for a dismissed notice,
    /// and GetDoExtend reports Extend.
    /// </summary>
    class RentalNotifyDialog : CRevitRentalNotifyDlgRef
    {
        public bool Closed, Extend;
        public override bool OpenRentalNotifyDialog(CRevitRentalNotifyViewRef viewRef) { return !Closed; }
        public override bool GetDoExtend() { return Extend; }
    }

    [Theory]
    [InlineData(true, true, IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_CANCEL)]
    [InlineData(false, false, IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_OK)]
    [InlineData(false, true, IRentalView.eRentalViewResult.RENTAL_VIEW_RESULT_EXTEND)]
    public void TheRentalNoticeAnswersCancelOkOrExtend(bool closed, bool extend, IRentalView.eRentalViewResult expected)
    {
        CRevitRentalNotifyViewRef view = new CRevitRentalNotifyViewRef();
        view.SetRentalNotifyDialog(new RentalNotifyDialog { Closed = closed, Extend = extend });
        // Dismissing wins over Extend, so the first case gives Cancel; an accepted notice gives
        // Extend only when GetDoExtend is true, otherwise OK.
        Assert.Equal(expected, view.Open());
    }
}
