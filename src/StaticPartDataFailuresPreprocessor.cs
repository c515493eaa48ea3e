/*
 * Screens Revit transaction failures on behalf of a StaticPartData target. Warnings are deleted
 * first. Every remaining failure message except the two disjoint-join failures has its description
 * recorded on the target as an error.
 */
using System.Collections.Generic;
using Autodesk.Revit;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class StaticPartDataFailuresPreprocessor : IFailuresPreprocessor
    {
        StaticPartData target;
        public StaticPartDataFailuresPreprocessor(StaticPartData _target)
        {
            target = _target;
        }
        public virtual FailureProcessingResult PreprocessFailures(FailuresAccessor accessor)
        {
            accessor.DeleteAllWarnings();

            IList<FailureMessageAccessor> failures = accessor.GetFailureMessages();
            if (failures.Count > 0)
            {
                foreach (FailureMessageAccessor failure in failures)
                {
                    string mes = failure.GetDescriptionText();
                    if (failure.GetFailureDefinitionId() == BuiltInFailures.JoinElementsFailures.JoiningDisjoint)
                    {
						continue;
                    }
                    else if (failure.GetFailureDefinitionId() == BuiltInFailures.JoinElementsFailures.JoiningDisjointWarn)
                    {
						continue;
                    }
                    target.AddError(mes);
                }
                // Rollback is chosen whenever the list is non-empty, even if every message was a
                // skipped join failure and nothing was added to the target.
                return FailureProcessingResult.ProceedWithRollBack;
            }
            return FailureProcessingResult.Continue;
        }
    }
}
