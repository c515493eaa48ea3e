using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	public class ExtrusionBuilder
	{
		public enum Direction
		{
			AlignedNormal,
			AgainstNormal,
			Both
		}

		/// <summary>
		/// Defaults: identity placement, empty profile, length 1.0, extruded along the normal,
		/// solid.
		/// </summary>
		public ExtrusionBuilder(Document _document)
		{
			this.document = _document;
			this.position = Transform.Identity;
			this.profile = new CurveArrArray();
			this.length = 1.0;
			this.direction = ExtrusionBuilder.Direction.AlignedNormal;
			this.isVoid = false;
		}

		private Document document;

		private Transform position;

		private CurveArrArray profile;

		private double length;

		private ExtrusionBuilder.Direction direction;

		private bool isVoid;
	}
}
