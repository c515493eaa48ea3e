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
			foreach (ReferencePlane referencePlane in DocumentUtils.ListReferencePlanes(document))
			{
				XYZ planeNormal = referencePlane.GetPlane().Normal;
				XYZ origin = referencePlane.GetPlane().Origin;
				double cosToZ = XYZ.BasisZ.DotProduct(planeNormal);
				double originDistance = (XYZ.Zero - origin).DotProduct(planeNormal);
				// |dot| of 0.99999999 or more allows about 0.008 degrees of tilt from Z.
				if (Math.Abs(cosToZ) >= 0.99999999)
				{
					if (Math.Abs(originDistance) <= 1E-08)
					{
						return referencePlane;
					}
				}
			}
			return null;
		}

		protected void DecomposeTransform(Transform t, ref XYZ translation, ref XYZ rotation)
		{
			// Pitch about Y, taken from the X basis vector; its range is -90 to +90 degrees.
			double angleY = Math.Atan2(-t.BasisX.Z, Math.Sqrt(t.BasisX.Y * t.BasisX.Y + t.BasisX.X * t.BasisX.X));
			// At pitch of plus or minus 90 degrees cos(pitch) is 0, so roll and yaw cannot be
			// separated; yaw is fixed at 0 and all rotation goes into Z.
			if (Math.Abs(angleY - DocumentBuilder.RAD90) < 1E-06)
			{
				translation = t.Origin;
				rotation = new XYZ(0.0, angleY, Math.Atan2(t.BasisZ.Y, t.BasisY.Y));
			}
			else
			{
				if (Math.Abs(angleY + DocumentBuilder.RAD90) < 1E-06)
				{
					translation = t.Origin;
					rotation = new XYZ(0.0, angleY, -Math.Atan2(t.BasisZ.Y, t.BasisY.Y));
				}
				else
				{
					double angleZ = Math.Atan2(t.BasisX.Y / Math.Cos(angleY), t.BasisX.X / Math.Cos(angleY));
					double angleX = Math.Atan2(t.BasisY.Z / Math.Cos(angleY), t.BasisZ.Z / Math.Cos(angleY));
					translation = t.Origin;
					rotation = new XYZ(angleX, angleY, angleZ);
				}
			}
		}

		/// <summary>
		/// Builds T * Rz * Ry * Rx, so X is applied first; this is the inverse of
		/// DecomposeTransform for the same angles.
		/// </summary>
		protected void ComposeTransform(XYZ translation, XYZ rotation, ref Transform t)
		{
			Transform rotateX = Transform.CreateRotation(XYZ.BasisX, rotation.X);
			Transform rotateY = Transform.CreateRotation(XYZ.BasisY, rotation.Y);
			Transform rotateZ = Transform.CreateRotation(XYZ.BasisZ, rotation.Z);
			Transform translate = Transform.CreateTranslation(translation);
			t = translate * rotateZ * rotateY * rotateX;
		}

		/// <summary>
		/// Angles are rounded to whole degrees, e.g. rx = pi/2 and ry = 0 give "X90Y0".
		/// </summary>
		protected string EncodeRotation(double rx, double ry)
		{
			int degreesX = (int)Math.Round(rx * 180.0 / Math.PI);
			int degreesY = (int)Math.Round(ry * 180.0 / Math.PI);
			return "X" + degreesX.ToString() + "Y" + degreesY.ToString();
		}

		protected UIApplication application;

		protected string targetFolder;

		protected string targetFile;
	}
}
