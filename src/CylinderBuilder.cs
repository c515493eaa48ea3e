using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	public class CylinderBuilder
	{
		/// <summary>
		/// Defaults: identity placement, radius 1.0 and length 1.0 in the document's internal
		/// units, solid.
		/// </summary>
		public CylinderBuilder(Document _document)
		{
			this.document = _document;
			this.position = Transform.Identity;
			this.radius = 1.0;
			this.length = 1.0;
			this.isVoid = false;
		}

		private Document document;

		private Transform position;

		private double radius;

		private double length;

		private bool isVoid;
	}
}
