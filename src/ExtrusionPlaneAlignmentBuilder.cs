using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	public class ExtrusionPlaneAlignmentBuilder
	{
		/// <summary>
		/// The plane and extrusion start null.
		/// </summary>
		public ExtrusionPlaneAlignmentBuilder(Document _document)
		{
			this.document = _document;
			this.plane = null;
			this.extrusion = null;
		}

		private Document document;

		private ReferencePlane plane;

		private Extrusion extrusion;
	}
}
