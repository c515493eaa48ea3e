using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Failure preprocessor passed when committing transactions.
	/// </summary>
	public class FailuresDefaultPreprocessor : IFailuresPreprocessor
	{
	}
}
