// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. Failure ids, messages, and the accessor a failures preprocessor works on.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    /// <summary>A kind of failure, equal to any other with the same Guid.</summary>
    public class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }

        public Guid Guid { get; }

        public bool Equals(FailureDefinitionId other)
        {
            return !ReferenceEquals(other, null) && other.Guid == Guid;
        }

        public override bool Equals(object obj) { return Equals(obj as FailureDefinitionId); }

        public override int GetHashCode() { return Guid.GetHashCode(); }

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) { return !(a == b); }
    }

    /// <summary>The host's own failure ids that the add-in names.</summary>
    public static class BuiltInFailures
    {
        public static class GroupFailures
        {
            /// <summary>The warning that a group instance was changed where it is placed only once.</summary>
            public static readonly FailureDefinitionId AtomViolationWhenOnePlaceInstance =
                new FailureDefinitionId(new Guid("2b9d3ba5-1a7c-4c1e-9f57-0e6f3c1d8a41"));
        }
    }

    public enum FailureSeverity
    {
        None,
        Warning,
        Error
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithCommit,
        ProceedWithRollBack,
        WaitForUserInput
    }

    /// <summary>One posted failure, made by the host.</summary>
    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId m_id;
        private readonly FailureSeverity m_severity;

        public FailureMessageAccessor(FailureDefinitionId id, FailureSeverity severity)
        {
            m_id = id;
            m_severity = severity;
        }

        public FailureDefinitionId GetFailureDefinitionId() { return m_id; }

        public FailureSeverity GetSeverity() { return m_severity; }
    }

    /// <summary>
    /// The failures of one transaction, as a preprocessor sees them. The host makes it with the
    /// posted failures and reads Remaining afterwards.
    /// </summary>
    public class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> m_messages;

        public FailuresAccessor(IList<FailureMessageAccessor> messages)
        {
            m_messages = messages == null ? new List<FailureMessageAccessor>() : new List<FailureMessageAccessor>(messages);
        }

        /// <summary>A new list, so the caller may delete warnings while walking it.</summary>
        public IList<FailureMessageAccessor> GetFailureMessages(FailureSeverity severity)
        {
            List<FailureMessageAccessor> found = new List<FailureMessageAccessor>();
            foreach (FailureMessageAccessor message in m_messages)
            {
                if (message.GetSeverity() == severity)
                    found.Add(message);
            }
            return found;
        }

        public void DeleteWarning(FailureMessageAccessor message)
        {
            m_messages.Remove(message);
        }

        /// <summary>Host side: the failures not deleted, in posting order.</summary>
        public IList<FailureMessageAccessor> Remaining
        {
            get { return new List<FailureMessageAccessor>(m_messages); }
        }
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
