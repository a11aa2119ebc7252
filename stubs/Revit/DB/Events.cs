// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. The arguments of the document events the host raises.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentOpenedEventArgs : EventArgs
    {
        public DocumentOpenedEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }

    public class DocumentCreatedEventArgs : EventArgs
    {
        public DocumentCreatedEventArgs(Document document) { Document = document; }

        public Document Document { get; }
    }

    /// <summary>A missing id list reads as empty.</summary>
    public class DocumentChangedEventArgs : EventArgs
    {
        private readonly Document m_document;
        private readonly List<ElementId> m_added;
        private readonly List<ElementId> m_modified;
        private readonly List<ElementId> m_deleted;

        /// <summary>
        /// Public here so the host side can build the change arguments; in Revit only the host
        /// makes these arguments, and add-ins cannot construct them.
        /// </summary>
        public DocumentChangedEventArgs(Document document, ICollection<ElementId> added,
                                        ICollection<ElementId> modified, ICollection<ElementId> deleted)
        {
            m_document = document;
            m_added = added == null ? new List<ElementId>() : new List<ElementId>(added);
            m_modified = modified == null ? new List<ElementId>() : new List<ElementId>(modified);
            m_deleted = deleted == null ? new List<ElementId>() : new List<ElementId>(deleted);
        }

        public Document GetDocument() { return m_document; }

        public ICollection<ElementId> GetAddedElementIds() { return new List<ElementId>(m_added); }

        public ICollection<ElementId> GetModifiedElementIds() { return new List<ElementId>(m_modified); }

        public ICollection<ElementId> GetDeletedElementIds() { return new List<ElementId>(m_deleted); }
    }
}
