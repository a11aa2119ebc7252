// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The user-interface side: external commands and applications and what the
// host hands them.
using System;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Succeeded = 0,
        Failed = -1,
        Cancelled = 1
    }

    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    /// <summary>What the host hands an external command.</summary>
    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }

        public UIApplication Application { get; set; }
    }

    public class UIApplication
    {
        public UIApplication(Application application) { Application = application; }

        public Application Application { get; }
    }

    public class UIDocument
    {
        public UIDocument(Document document) { Document = document; }

        public Document Document { get; }
    }

    /// <summary>What the host hands an external application at startup and shutdown.</summary>
    public class UIControlledApplication
    {
        public UIControlledApplication(ControlledApplication controlledApplication, AddInId activeAddInId)
        {
            ControlledApplication = controlledApplication;
            ActiveAddInId = activeAddInId;
        }

        public ControlledApplication ControlledApplication { get; }

        public AddInId ActiveAddInId { get; }

        public event EventHandler<ViewActivatedEventArgs> ViewActivated;

        /// <summary>Host side: tells the handlers that a view became active.</summary>
        public void RaiseViewActivated(View previous, View current, Document document)
        {
            ViewActivated?.Invoke(this, new ViewActivatedEventArgs(previous, current, document));
        }
    }

    public enum TaskDialogResult
    {
        Ok
    }

    public static class TaskDialog
    {
        /// <summary>Writes "TaskDialog [title]: message" as one line to the console.</summary>
        public static TaskDialogResult Show(string title, string mainInstruction)
        {
            Console.Out.WriteLine("TaskDialog [" + title + "]: " + mainInstruction);
            return TaskDialogResult.Ok;
        }
    }
}
