using System.Threading;

namespace Rentadex.BelriTia.Revit
{
	public static class TranslatorLineUtils
	{
		/// <summary>
		/// Holds a thread reference that starts as null.
		/// </summary>
		private static Thread mainThread = null;
	}
}
