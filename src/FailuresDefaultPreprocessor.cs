using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Failure preprocessor passed when committing transactions.
	/// </summary>
	public class FailuresDefaultPreprocessor : IFailuresPreprocessor
	{
		/// <summary>
		/// Warnings are dropped; any failure left rolls the transaction back.
		/// </summary>
		public virtual FailureProcessingResult PreprocessFailures(FailuresAccessor accessor)
		{
			accessor.DeleteAllWarnings();
			return accessor.GetFailureMessages().Count > 0 ? FailureProcessingResult.ProceedWithRollBack : FailureProcessingResult.Continue;
		}
	}
}
