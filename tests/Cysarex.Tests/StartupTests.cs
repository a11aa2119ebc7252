/*
 * Checks that startup registers one updater and hooks document and view events that reach the
 * native draw context, that shutdown unhooks them, and that light editions and an unlicensed full
 * Revit are refused.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

public class StartupTests
{
    [Fact]
    public void StartupRegistersTheUpdaterAndTheFourHandlersAndShutdownUnhooksThem()
    {
        UIControlledApplication app = Host.Start(ProductType.Revit, out AtRevitCommands.Reactor reactor, out Result result);
        Assert.Equal(Result.Succeeded, result);
        IUpdater updater = Assert.Single(UpdaterRegistry.GetRegisteredUpdaters());
        Assert.Equal(1, UpdaterRegistry.GetTriggerCount(updater.GetUpdaterId()));

        System.IntPtr context = Host.GetDrawContext();
        // The counts are read first so the checks measure the increase: opened, created and
        // changed add three document events and the activation adds one.
        int events = Host.GetDocumentEventCount(context), views = Host.GetViewActivationCount(context);
        Document document = new Document("Plan", "plan.rvt");
        app.ControlledApplication.RaiseDocumentOpened(document);
        app.ControlledApplication.RaiseDocumentCreated(document);
        app.ControlledApplication.RaiseDocumentChanged(document, null, null, null);
        app.RaiseViewActivated(null, new View(), document);
        Assert.Equal(events + 3, Host.GetDocumentEventCount(context));
        Assert.Equal(views + 1, Host.GetViewActivationCount(context));

        Assert.Equal(Result.Succeeded, reactor.OnShutdown(app));
        app.ControlledApplication.RaiseDocumentOpened(document);
        app.RaiseViewActivated(null, new View(), document);
        // After shutdown both counts read 0, and the events raised after it are not counted.
        Assert.Equal(0, Host.GetDocumentEventCount(context));
        Assert.Equal(0, Host.GetViewActivationCount(context));
    }

    [Theory]
    [InlineData(ProductType.RevitLT)]
    [InlineData(ProductType.RevitLTCivil3D)]
    public void LightEditionsAreRefusedAtStartupAndByTheCommandGate(ProductType product)
    {
        Host.Start(product, out _, out Result result);
        Assert.Equal(Result.Failed, result);
        // Host.Start removes earlier updaters, so an empty registry shows that the refused startup
        // registered none.
        Assert.Empty(UpdaterRegistry.GetRegisteredUpdaters());
        Assert.Equal(Result.Failed, Cysarex.CCommandInit.RunInit(Host.Command(product).Application));
    }

    [Fact]
    public void TheCommandGateRefusesFullRevitWithoutALicenceAndLeavesTheRibbonDisabled()
    {
        Assert.Equal(Result.Failed, Cysarex.CCommandInit.RunInit(Host.Command(ProductType.Revit).Application));
        // A refused gate leaves the native ribbon flag at 0.
        Assert.Equal(0, Host.IsRibbonEnabled(Host.GetDrawContext()));
    }
}
