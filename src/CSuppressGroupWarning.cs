using Autodesk.Revit;
using Autodesk.Revit.DB;

// In a new class that implements IFailuresPreprocessor
public class CSuppressGroupWarning : IFailuresPreprocessor
{
    /// <summary>
    /// Deletes only the group warning named below. Other warnings and all errors are left alone,
    /// and processing always continues.
    /// </summary>
    public virtual FailureProcessingResult PreprocessFailures(FailuresAccessor pFailuresAccessor)
    {
        // inside event handler, get all warnings
        foreach (FailureMessageAccessor pFailureMessage in pFailuresAccessor.GetFailureMessages(FailureSeverity.Warning))
        {
            // check waring id and if matched then delete
            if (pFailureMessage.GetFailureDefinitionId() == BuiltInFailures.GroupFailures.AtomViolationWhenOnePlaceInstance )
                pFailuresAccessor.DeleteWarning(pFailureMessage);
        }
        // Continue lets the transaction go on with the warnings that are left.
        return FailureProcessingResult.Continue;
    }
};
