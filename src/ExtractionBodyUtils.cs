using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
	public abstract class ExtractionBodyUtils
	{
		static ExtractionBodyUtils()
		{
			// Starts with no registered builders.
			ExtractionBodyUtils.builders = new List<ExtractionBodyBuilder>();
		}

		private static IList<ExtractionBodyBuilder> builders = null;
	}
}
