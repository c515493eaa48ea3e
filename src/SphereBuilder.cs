using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	public class SphereBuilder
	{
		/// <summary>
		/// Defaults: identity placement and radius 1.0, solid.
		/// </summary>
		public SphereBuilder(Document _document)
		{
			this.document = _document;
			this.position = Transform.Identity;
			this.radius = 1.0;
			this.isVoid = false;
		}

		private Document document;

		private Transform position;

		private double radius;

		private bool isVoid;
	}
}
