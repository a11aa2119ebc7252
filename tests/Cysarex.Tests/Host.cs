// What the tests need of the host and of the native stand-in: a started Revit application, the
// stand-in's record of the draw context (the ribbon flag and the events it was handed) and the
// string lookup that the security presenter was handed.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

static class Host
{
    public static UIControlledApplication Start(ProductType product, out AtRevitCommands.Reactor reactor, out Result result)
    {
        foreach (IUpdater updater in UpdaterRegistry.GetRegisteredUpdaters())
            UpdaterRegistry.UnregisterUpdater(updater.GetUpdaterId());
        UIControlledApplication app = new UIControlledApplication(new ControlledApplication(product, "2024"), new AddInId(Guid.NewGuid()));
        reactor = new AtRevitCommands.Reactor();
        result = reactor.OnStartup(app);
        return app;
    }

    public static ExternalCommandData Command(ProductType product)
    {
        return new ExternalCommandData(new UIApplication(new Application(product, "2024")));
    }

    public static string Console(Action action)
    {
        TextWriter previous = System.Console.Out;
        StringWriter output = new StringWriter();
        System.Console.SetOut(output);
        try { action(); }
        finally { System.Console.SetOut(previous); }
        return output.ToString();
    }

    [DllImport("CysarexNative")] public static extern IntPtr GetDrawContext();
    [DllImport("CysarexNative")] public static extern int IsRibbonEnabled(IntPtr context);
    [DllImport("CysarexNative")] public static extern int GetDocumentEventCount(IntPtr context);
    [DllImport("CysarexNative")] public static extern int GetViewActivationCount(IntPtr context);
    [DllImport("CysarexNative")] public static extern IntPtr GetSecurityStringLookup();
}
