using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace Rentadex.BelriTia.Revit
{
	public abstract class DocumentBuilder
	{
		private const double RAD90 = 1.5707963267948966;

		public DocumentBuilder(UIApplication _application)
		{
			this.application = _application;
			this.targetFolder = string.Empty;
			this.targetFile = string.Empty;
		}

		public abstract Document Construct();

		/// <summary>
		/// Returns the first reference plane whose normal is parallel to Z in either direction and
		/// which passes through the origin, or null if none does.
		/// </summary>
		protected ReferencePlane FindReferencePlane(Document document, XYZ normal)
		{
			XYZ basisZ = XYZ.BasisZ;
			XYZ zero = XYZ.Zero;
			foreach (ReferencePlane referencePlane in DocumentUtils.ListReferencePlanes(document))
			{
				XYZ normal2 = referencePlane.GetPlane().Normal;
				XYZ origin = referencePlane.GetPlane().Origin;
				double num = basisZ.DotProduct(normal2);
				double num2 = (zero - origin).DotProduct(normal2);
				// |dot| of 0.99999999 or more allows about 0.008 degrees of tilt from Z.
				bool flag = Math.Abs(num) < 0.99999999;
				if (!flag)
				{
					bool flag2 = Math.Abs(num2) > 1E-08;
					if (!flag2)
					{
						return referencePlane;
					}
				}
			}
			return null;
		}

		protected void DecomposeTransform(Transform t, ref XYZ translation, ref XYZ rotation)
		{
			double num = t.BasisX.X * t.BasisX.X;
			// Pitch about Y, taken from the X basis vector; its range is -90 to +90 degrees.
			double num2 = Math.Atan2(-t.BasisX.Z, Math.Sqrt(t.BasisX.Y * t.BasisX.Y + num));
			// At pitch of plus or minus 90 degrees cos(pitch) is 0, so roll and yaw cannot be
			// separated; yaw is fixed at 0 and all rotation goes into Z.
			bool flag = Math.Abs(num2 - DocumentBuilder.RAD90) < 1E-06;
			if (flag)
			{
				double num3 = Math.Atan2(t.BasisZ.Y, t.BasisY.Y);
				translation = t.Origin;
				rotation = new XYZ(0.0, num2, num3);
			}
			else
			{
				bool flag2 = Math.Abs(num2 + DocumentBuilder.RAD90) < 1E-06;
				if (flag2)
				{
					double num4 = -Math.Atan2(t.BasisZ.Y, t.BasisY.Y);
					translation = t.Origin;
					rotation = new XYZ(0.0, num2, num4);
				}
				else
				{
					double num5 = Math.Atan2(t.BasisX.Y / Math.Cos(num2), t.BasisX.X / Math.Cos(num2));
					double num6 = Math.Atan2(t.BasisY.Z / Math.Cos(num2), t.BasisZ.Z / Math.Cos(num2));
					translation = t.Origin;
					rotation = new XYZ(num6, num2, num5);
				}
			}
		}

		/// <summary>
		/// Builds T * Rz * Ry * Rx, so X is applied first; this is the inverse of
		/// DecomposeTransform for the same angles.
		/// </summary>
		protected void ComposeTransform(XYZ translation, XYZ rotation, ref Transform t)
		{
			Transform transform = Transform.CreateRotation(new XYZ(1.0, 0.0, 0.0), rotation.X);
			Transform transform2 = Transform.CreateRotation(new XYZ(0.0, 1.0, 0.0), rotation.Y);
			Transform transform3 = Transform.CreateRotation(new XYZ(0.0, 0.0, 1.0), rotation.Z);
			Transform transform4 = Transform.CreateTranslation(translation);
			t = transform4 * transform3 * transform2 * transform;
		}

		/// <summary>
		/// Angles are rounded to whole degrees, e.g. rx = pi/2 and ry = 0 give "X90Y0".
		/// </summary>
		protected string EncodeRotation(double rx, double ry)
		{
			int num = (int)Math.Round(rx * 180.0 / Math.PI);
			int num3 = (int)Math.Round(ry * 180.0 / Math.PI);
			return "X" + num.ToString() + "Y" + num3.ToString();
		}

		protected UIApplication application;

		protected string targetFolder;

		protected string targetFile;
	}
}
