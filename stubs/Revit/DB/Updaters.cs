// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. Updaters, their triggers, and the registry the host runs on a document change.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>An add-in's id, equal to any other with the same Guid.</summary>
    public class AddInId : IEquatable<AddInId>
    {
        private readonly Guid m_guid;

        public AddInId(Guid guid) { m_guid = guid; }

        public Guid GetGUID() { return m_guid; }

        public bool Equals(AddInId other) { return !ReferenceEquals(other, null) && other.m_guid == m_guid; }

        public override bool Equals(object obj) { return Equals(obj as AddInId); }

        public override int GetHashCode() { return m_guid.GetHashCode(); }
    }

    /// <summary>An updater's id, equal to any other with the same updater Guid.</summary>
    public class UpdaterId : IEquatable<UpdaterId>
    {
        private readonly AddInId m_addInId;
        private readonly Guid m_guid;

        public UpdaterId(AddInId addInId, Guid guid)
        {
            m_addInId = addInId;
            m_guid = guid;
        }

        public AddInId GetAddInId() { return m_addInId; }

        public Guid GetGUID() { return m_guid; }

        public bool Equals(UpdaterId other) { return !ReferenceEquals(other, null) && other.m_guid == m_guid; }

        public override bool Equals(object obj) { return Equals(obj as UpdaterId); }

        public override int GetHashCode() { return m_guid.GetHashCode(); }
    }

    public enum ChangePriority
    {
        FreeFormElements
    }

    /// <summary>
    /// Which changes a trigger reacts to. Only "any change" exists here: additions and
    /// modifications both match it.
    /// </summary>
    public sealed class ChangeType
    {
        internal static readonly ChangeType Any = new ChangeType();

        private ChangeType() { }
    }

    /// <summary>Chooses the elements a trigger reacts to.</summary>
    public abstract class ElementFilter
    {
        public abstract bool PassesFilter(Element element);
    }

    /// <summary>Passes the elements whose CurveDriven flag is set.</summary>
    public class ElementIsCurveDrivenFilter : ElementFilter
    {
        public override bool PassesFilter(Element element)
        {
            return element != null && element.CurveDriven;
        }
    }

    /// <summary>
    /// What an updater is told when its trigger fires: the document, the added and modified
    /// elements that passed its triggers, and the deleted ids of the change.
    /// </summary>
    public class UpdaterData
    {
        private readonly Document m_document;
        private readonly UpdaterId m_updaterId;
        private readonly ICollection<ElementId> m_added;
        private readonly ICollection<ElementId> m_modified;
        private readonly ICollection<ElementId> m_deleted;

        internal UpdaterData(Document document, UpdaterId updaterId, ICollection<ElementId> added,
                             ICollection<ElementId> modified, ICollection<ElementId> deleted)
        {
            m_document = document;
            m_updaterId = updaterId;
            m_added = added;
            m_modified = modified;
            m_deleted = deleted;
        }

        public Document GetDocument() { return m_document; }

        public UpdaterId GetUpdaterId() { return m_updaterId; }

        public ICollection<ElementId> GetAddedElementIds() { return new List<ElementId>(m_added); }

        public ICollection<ElementId> GetModifiedElementIds() { return new List<ElementId>(m_modified); }

        public ICollection<ElementId> GetDeletedElementIds() { return new List<ElementId>(m_deleted); }
    }

    public interface IUpdater
    {
        void Execute(UpdaterData data);

        UpdaterId GetUpdaterId();

        ChangePriority GetChangePriority();

        string GetUpdaterName();

        string GetAdditionalInformation();
    }

    /// <summary>
    /// The session's updaters, in registration order, each with its triggers.
    /// </summary>
    public static class UpdaterRegistry
    {
        private class Registration
        {
            public IUpdater Updater;
            public UpdaterId Id;
            public readonly List<ElementFilter> Triggers = new List<ElementFilter>();
        }

        private static readonly List<Registration> s_registrations = new List<Registration>();

        /// <summary>Throws ArgumentException when an updater with the same id is registered.</summary>
        public static void RegisterUpdater(IUpdater updater, bool isOptional)
        {
            if (updater == null)
                throw new ArgumentNullException(nameof(updater));
            UpdaterId id = updater.GetUpdaterId();
            if (Find(id) != null)
                throw new ArgumentException("An updater with this id is already registered.", nameof(updater));
            s_registrations.Add(new Registration { Updater = updater, Id = id });
        }

        /// <summary>
        /// Throws ArgumentException when no updater has the id. Only ChangeType "any" exists, so
        /// the trigger fires on additions and modifications of elements that pass the filter.
        /// </summary>
        public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change)
        {
            if (filter == null)
                throw new ArgumentNullException(nameof(filter));
            if (change == null)
                throw new ArgumentNullException(nameof(change));
            Registration registration = Find(id);
            if (registration == null)
                throw new ArgumentException("No updater with this id is registered.", nameof(id));
            registration.Triggers.Add(filter);
        }

        /// <summary>Removes the updater and its triggers; does nothing for an unknown id.</summary>
        public static void UnregisterUpdater(UpdaterId id)
        {
            Registration registration = Find(id);
            if (registration != null)
                s_registrations.Remove(registration);
        }

        /// <summary>Host side: the number of triggers the updater has; 0 if unknown.</summary>
        public static int GetTriggerCount(UpdaterId id)
        {
            Registration registration = Find(id);
            return registration == null ? 0 : registration.Triggers.Count;
        }

        /// <summary>Host side: the registered updaters in registration order.</summary>
        public static IList<IUpdater> GetRegisteredUpdaters()
        {
            List<IUpdater> updaters = new List<IUpdater>();
            foreach (Registration registration in s_registrations)
                updaters.Add(registration.Updater);
            return updaters;
        }

        /// <summary>
        /// Runs, in registration order, each updater with a trigger whose filter passes an added
        /// or modified element of the document. Its UpdaterData lists only those elements.
        /// </summary>
        internal static void RunUpdaters(Document document, ICollection<ElementId> added,
                                         ICollection<ElementId> modified, ICollection<ElementId> deleted)
        {
            // A copy, so an updater that registers or unregisters does not upset the loop.
            foreach (Registration registration in new List<Registration>(s_registrations))
            {
                List<ElementId> addedHits = Matching(document, added, registration.Triggers);
                List<ElementId> modifiedHits = Matching(document, modified, registration.Triggers);
                if (addedHits.Count == 0 && modifiedHits.Count == 0)
                    continue;
                UpdaterData data = new UpdaterData(document, registration.Id,
                                                   addedHits, modifiedHits, deleted);
                registration.Updater.Execute(data);
            }
        }

        private static List<ElementId> Matching(Document document, ICollection<ElementId> ids,
                                                List<ElementFilter> triggers)
        {
            List<ElementId> hits = new List<ElementId>();
            foreach (ElementId id in ids)
            {
                Element element = document == null ? null : document.GetElement(id);
                if (element == null)
                    continue;
                foreach (ElementFilter filter in triggers)
                {
                    if (filter.PassesFilter(element))
                    {
                        hits.Add(id);
                        break;
                    }
                }
            }
            return hits;
        }

        private static Registration Find(UpdaterId id)
        {
            if (id == null)
                return null;
            foreach (Registration registration in s_registrations)
            {
                if (id.Equals(registration.Id))
                    return registration;
            }
            return null;
        }
    }
}
