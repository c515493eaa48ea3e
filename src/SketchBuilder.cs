using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// zOffset and the transform are held for placing sketch loops; insertFront starts false.
	/// </summary>
	public class SketchBuilder
	{
		public SketchBuilder(Transform _sketchPosition, double _zOffset)
		{
			this.position = _sketchPosition;
			this.sketch = new CurveArrArray();
			this.insertFront = false;
			this.zOffset = _zOffset;
		}

		private Transform position;

		private CurveArrArray sketch;

		private CurveArray loop;

		private bool insertFront;

		private double zOffset;
	}
}
