// Plain stand-in for the Revit host's API (not the real Autodesk library), written from the
// add-in's callers. A transaction on a document and its failure handling.
using System.Collections.Generic;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.DB
{
    public enum TransactionStatus
    {
        Uninitialized,
        Started,
        Committed,
        RolledBack
    }

    public class FailureHandlingOptions
    {
        private IFailuresPreprocessor m_preprocessor;

        /// <summary>Returns these options, as the add-in chains the call.</summary>
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor)
        {
            m_preprocessor = preprocessor;
            return this;
        }

        public IFailuresPreprocessor GetFailuresPreprocessor() { return m_preprocessor; }
    }

    /// <summary>
    /// Commit hands the failures the host posted (AddFailure) to the preprocessor, if one is
    /// set; ProceedWithRollBack from it rolls the transaction back.
    /// </summary>
    public class Transaction
    {
        private FailureHandlingOptions m_options = new FailureHandlingOptions();
        private List<FailureMessageAccessor> m_failures = new List<FailureMessageAccessor>();

        private readonly Document m_document;
        private readonly string m_name;

        public Transaction(Document document, string name)
        {
            m_document = document;
            m_name = name;
            Status = TransactionStatus.Uninitialized;
        }

        /// <summary>Host side: where the transaction stands.</summary>
        public TransactionStatus Status { get; private set; }

        public TransactionStatus Start()
        {
            Status = TransactionStatus.Started;
            return Status;
        }

        public TransactionStatus Commit()
        {
            RequireStarted();
            IFailuresPreprocessor preprocessor = m_options.GetFailuresPreprocessor();
            FailureProcessingResult result = FailureProcessingResult.Continue;
            if (preprocessor != null && m_failures.Count > 0)
            {
                FailuresAccessor accessor = new FailuresAccessor(m_failures);
                result = preprocessor.PreprocessFailures(accessor);
                m_failures = new List<FailureMessageAccessor>(accessor.Remaining);
            }
            Status = result == FailureProcessingResult.ProceedWithRollBack
                ? TransactionStatus.RolledBack
                : TransactionStatus.Committed;
            return Status;
        }

        public TransactionStatus RollBack()
        {
            RequireStarted();
            Status = TransactionStatus.RolledBack;
            return Status;
        }

        public FailureHandlingOptions GetFailureHandlingOptions() { return m_options; }

        public void SetFailureHandlingOptions(FailureHandlingOptions options)
        {
            m_options = options ?? new FailureHandlingOptions();
        }

        /// <summary>Host side: posts a failure for Commit to process.</summary>
        public void AddFailure(FailureMessageAccessor failure)
        {
            m_failures.Add(failure);
        }

        /// <summary>Host side: the posted failures still left (after Commit, those not deleted).</summary>
        public IList<FailureMessageAccessor> Failures
        {
            get { return new List<FailureMessageAccessor>(m_failures); }
        }

        private void RequireStarted()
        {
            if (Status != TransactionStatus.Started)
                throw new InvalidObjectException("The transaction has not been started.");
        }
    }
}
