/*
 * Acts as a Revit failures preprocessor: when a transaction reports failures, it deletes each
 * warning-severity message and lets processing continue, leaving failures of any other severity to
 * Revit.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace REX.DBridgeContinuousGirders.Main.Revit
{
  public class WarningSwallowFailuresPreprocessor : IFailuresPreprocessor
  {
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
      IList<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages();
      if (failures != null)
      {
        foreach (FailureMessageAccessor failure in failures)
        {
          // Only warnings can be removed this way; errors stay in the accessor, and Revit handles
          // them once Continue is returned.
          if (failure.GetSeverity() == FailureSeverity.Warning)
            failuresAccessor.DeleteWarning(failure);
        }
      }
      return FailureProcessingResult.Continue;
    }
  }
}
