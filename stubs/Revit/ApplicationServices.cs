// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The host builds these objects and raises their document events.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public enum ProductType
    {
        Revit,
        RevitLT,
        RevitLTCivil3D
    }

    /// <summary>
    /// The session as an external application sees it during OnStartup and OnShutdown.
    /// </summary>
    public class ControlledApplication
    {
        public ControlledApplication(ProductType product, string versionNumber)
        {
            Product = product;
            VersionNumber = versionNumber;
        }

        public ProductType Product { get; set; }

        public string VersionNumber { get; set; }

        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened;

        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated;

        public event EventHandler<DocumentChangedEventArgs> DocumentChanged;

        /// <summary>Host side: tells the handlers that a document was opened.</summary>
        public void RaiseDocumentOpened(Document document)
        {
            DocumentOpened?.Invoke(this, new DocumentOpenedEventArgs(document));
        }

        /// <summary>Host side: tells the handlers that a document was created.</summary>
        public void RaiseDocumentCreated(Document document)
        {
            DocumentCreated?.Invoke(this, new DocumentCreatedEventArgs(document));
        }

        /// <summary>
        /// Host side: runs the triggered updaters on the change, then tells the handlers.
        /// </summary>
        public void RaiseDocumentChanged(Document document, ICollection<ElementId> added,
                                         ICollection<ElementId> modified, ICollection<ElementId> deleted)
        {
            DocumentChangedEventArgs args = new DocumentChangedEventArgs(document, added, modified, deleted);
            UpdaterRegistry.RunUpdaters(document, args.GetAddedElementIds(), args.GetModifiedElementIds(),
                                        args.GetDeletedElementIds());
            DocumentChanged?.Invoke(this, args);
        }
    }

    /// <summary>
    /// The session as an external command sees it through UIApplication.Application.
    /// </summary>
    public class Application
    {
        public Application(ProductType product, string versionNumber)
        {
            Product = product;
            VersionNumber = versionNumber;
        }

        public ProductType Product { get; set; }

        public string VersionNumber { get; set; }
    }
}
