// A short host example: it does the part of Revit (through the stand-in API in stubs/Revit) that
// starts the add-in, and nothing more. It reads the add-in manifest, loads the add-in, starts the
// application, raises a document opened, a document changed on a path element and a view
// activated event, executes each command of the manifest and shuts the application down.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

static class Program
{
    static int Main(string[] args)
    {
        string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
        string manifest = args.Length > 0 ? args[0] : Path.Combine(dir, "Cysarex.addin");
        XElement[] addIns = XDocument.Load(manifest).Root.Elements("AddIn").ToArray();
        Console.WriteLine("Manifest " + Path.GetFileName(manifest) + ": " + addIns.Length + " add-ins");

        ControlledApplication controlled = new ControlledApplication(ProductType.Revit, "2024");
        XElement appEntry = addIns.First(a => (string)a.Attribute("Type") == "Application");
        UIControlledApplication uiControlled = new UIControlledApplication(controlled, new AddInId(Guid.Parse((string)appEntry.Element("AddInId"))));
        IExternalApplication application = (IExternalApplication)Create(dir, appEntry);
        Console.WriteLine("OnStartup " + application.OnStartup(uiControlled));

        Document document = new Document("Site plan", "site-plan.rvt");
        ElementId path = document.AddElement(new CurveElement { CurveDriven = true });
        Console.WriteLine("DocumentOpened raised");
        controlled.RaiseDocumentOpened(document);
        Console.WriteLine("DocumentChanged raised (path element " + path + " modified)");
        controlled.RaiseDocumentChanged(document, null, new[] { path }, null);
        Console.WriteLine("ViewActivated raised");
        uiControlled.RaiseViewActivated(null, new View(), document);

        UIApplication uiApplication = new UIApplication(new Application(ProductType.Revit, "2024"));
        foreach (XElement entry in addIns.Where(a => (string)a.Attribute("Type") == "Command"))
        {
            string name = (string)entry.Element("FullClassName");
            string message = "";
            try
            {
                IExternalCommand command = (IExternalCommand)Create(dir, entry);
                Result result = command.Execute(new ExternalCommandData(uiApplication), ref message, new ElementSet());
                Console.WriteLine("Command " + name + ": " + result + (message.Length > 0 ? " (" + message + ")" : ""));
            }
            catch (Exception e)
            {
                // Revit reports a command that throws as failed, with the exception.
                Exception inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                Console.WriteLine("Command " + name + ": Failed with " + inner.GetType().Name + ": " + inner.Message);
            }
        }

        Console.WriteLine("OnShutdown " + application.OnShutdown(uiControlled));
        return 0;
    }

    static object Create(string dir, XElement entry)
    {
        Assembly assembly = Assembly.LoadFrom(Path.Combine(dir, (string)entry.Element("Assembly")));
        return Activator.CreateInstance(assembly.GetType((string)entry.Element("FullClassName"), true));
    }
}
