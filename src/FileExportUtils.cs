using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace Rentadex.BelriTia.Revit
{
	public static class FileExportUtils
	{
		static FileExportUtils()
		{
			// Starts with no registered exporters.
			FileExportUtils.exporters = new List<FileExporter>();
		}

		private static IList<FileExporter> exporters = null;
	}
}
