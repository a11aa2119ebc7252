using System.Windows.Controls;
using System.Windows.Media;

// The following are automatically added by Visual Studio template:

using Autodesk.Revit;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;


namespace AtRevitCommands
{
    /// <summary>
    /// Entry point Revit loads at startup. It wires the updater and the document and view event
    /// handlers.
    /// </summary>
    [Transaction(TransactionMode.Manual),
        Regeneration(RegenerationOption.Manual)]
    public class Reactor : IExternalApplication
    {
        private CTsReactor m_pReactor;

        /// <summary>
        /// Refusing the light editions returns Failed before any updater or handler is registered,
        /// so nothing needs undoing.
        /// </summary>
        public virtual unsafe Result OnStartup(UIControlledApplication pApp)
        {
            ProductType eProduct = pApp.ControlledApplication.Product;

            // LT does not load the addin due to API restrictions
            if (eProduct == ProductType.RevitLT || eProduct == ProductType.RevitLTCivil3D)
                return Result.Failed;

            // The app info of the security set-up asks RevitApp for the icon path, so RevitApp
            // comes first.
            new WPF.RevitApp(pApp.ControlledApplication.VersionNumber);
            Cysarex.Security.Authorization.InitializeSecurity();

            //// Register a new reactor
            CTsReactor pReactor = m_pReactor = new CTsReactor(pApp.ActiveAddInId);
            // Registering must come before AddTrigger, since the trigger refers to this updater's
            // id.
            UpdaterRegistry.RegisterUpdater(pReactor, true);
            // The trigger fires for curve-driven elements on any change, so edits to path curves
            // reach the updater.
            ElementIsCurveDrivenFilter pPathCurveFilter = new ElementIsCurveDrivenFilter();
            ChangeType pChangeType = Element.GetChangeTypeAny();
            UpdaterRegistry.AddTrigger(pReactor.GetUpdaterId(), pPathCurveFilter, pChangeType);
            pApp.ViewActivated += Module1.OnViewActivated;
            pApp.ControlledApplication.DocumentChanged += Module1.OnDocumentChanged;
            pApp.ControlledApplication.DocumentOpened += Module1.OnDocumentOpened;
            pApp.ControlledApplication.DocumentCreated += Module1.OnDocumentCreated;
            // Called at startup so the draw context already exists when the first event handler or
            // command asks for it.
            Module1.GetDrawContext();

            return Result.Succeeded;
        }

        /// <summary>
        /// Unhooks the same four handlers and the updater that OnStartup registered, so none fires
        /// after shutdown.
        /// </summary>
        public virtual unsafe Result OnShutdown(UIControlledApplication pApp)
        {
            // The draw context is cleared first, while the handlers that use it are still the only
            // callers.
            Module1.ClearRevitDrawContext(Module1.GetDrawContext());
            pApp.ViewActivated -= Module1.OnViewActivated;
            pApp.ControlledApplication.DocumentChanged -= Module1.OnDocumentChanged;
            pApp.ControlledApplication.DocumentOpened -= Module1.OnDocumentOpened;
            pApp.ControlledApplication.DocumentCreated -= Module1.OnDocumentCreated;
            if (m_pReactor != null)
                UpdaterRegistry.UnregisterUpdater(m_pReactor.GetUpdaterId());

            return Result.Succeeded;
        }
    }
}
