// Stand-in for Revit's API (RevitAPI.dll, RevitAPIUI.dll), which only Revit itself ships: the types and
// members the add-in calls, kept plain. XYZ, UV and Transform do real vector math; the rest of the geometry
// only holds what it is given.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public class XYZ
	{
		public static readonly XYZ Zero = new XYZ(0, 0, 0);
		public static readonly XYZ BasisX = new XYZ(1, 0, 0);
		public static readonly XYZ BasisY = new XYZ(0, 1, 0);
		public static readonly XYZ BasisZ = new XYZ(0, 0, 1);
		public XYZ() : this(0, 0, 0) { }
		public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
		public double X { get; }
		public double Y { get; }
		public double Z { get; }
		public double this[int i] => i == 0 ? X : i == 1 ? Y : Z;
		public double GetLength() => Math.Sqrt(DotProduct(this));
		public XYZ Normalize() { double l = GetLength(); return l == 0 ? this : Divide(l); }
		public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
		public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
		public XYZ Add(XYZ o) => new XYZ(X + o.X, Y + o.Y, Z + o.Z);
		public XYZ Subtract(XYZ o) => new XYZ(X - o.X, Y - o.Y, Z - o.Z);
		public XYZ Multiply(double f) => new XYZ(X * f, Y * f, Z * f);
		public XYZ Divide(double f) => new XYZ(X / f, Y / f, Z / f);
		public XYZ Negate() => Multiply(-1);
		public double DistanceTo(XYZ o) => Subtract(o).GetLength();
		public bool IsAlmostEqualTo(XYZ o) => DistanceTo(o) < 1e-9;
		public bool IsZeroLength() => GetLength() < 1e-9;
		public double AngleTo(XYZ o) { double l = GetLength() * o.GetLength(); return l == 0 ? 0 : Math.Acos(Math.Max(-1, Math.Min(1, DotProduct(o) / l))); }
		public static XYZ operator +(XYZ a, XYZ b) => a.Add(b);
		public static XYZ operator -(XYZ a, XYZ b) => a.Subtract(b);
		public static XYZ operator -(XYZ a) => a.Negate();
		public static XYZ operator *(XYZ a, double f) => a.Multiply(f);
		public static XYZ operator *(double f, XYZ a) => a.Multiply(f);
		public static XYZ operator /(XYZ a, double f) => a.Divide(f);
		public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0}, {1}, {2})", X, Y, Z);
	}

	public class UV
	{
		public static readonly UV Zero = new UV(0, 0);
		public UV() : this(0, 0) { }
		public UV(double u, double v) { U = u; V = v; }
		public double U { get; }
		public double V { get; }
		public UV Add(UV o) => new UV(U + o.U, V + o.V);
		public UV Subtract(UV o) => new UV(U - o.U, V - o.V);
		public double GetLength() => Math.Sqrt(U * U + V * V);
		public double DistanceTo(UV o) => Subtract(o).GetLength();
		public static UV operator +(UV a, UV b) => a.Add(b);
		public static UV operator -(UV a, UV b) => a.Subtract(b);
	}

	public class Transform
	{
		public Transform(Transform source) { Origin = source.Origin; BasisX = source.BasisX; BasisY = source.BasisY; BasisZ = source.BasisZ; }
		private Transform() { }
		public static Transform Identity => new Transform { Origin = XYZ.Zero, BasisX = XYZ.BasisX, BasisY = XYZ.BasisY, BasisZ = XYZ.BasisZ };
		public static Transform CreateTranslation(XYZ v) { Transform t = Identity; t.Origin = v; return t; }
		public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);
		public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ point)
		{
			XYZ a = axis.Normalize();
			Func<XYZ, XYZ> rot = v => v * Math.Cos(angle) + a.CrossProduct(v) * Math.Sin(angle) + a * (a.DotProduct(v) * (1 - Math.Cos(angle)));
			Transform t = new Transform { BasisX = rot(XYZ.BasisX), BasisY = rot(XYZ.BasisY), BasisZ = rot(XYZ.BasisZ) };
			t.Origin = point - t.OfVector(point);
			return t;
		}
		public XYZ Origin { get; set; }
		public XYZ BasisX { get; set; }
		public XYZ BasisY { get; set; }
		public XYZ BasisZ { get; set; }
		public bool IsIdentity => Origin.IsZeroLength() && BasisX.IsAlmostEqualTo(XYZ.BasisX) && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);
		public XYZ OfVector(XYZ v) => BasisX * v.X + BasisY * v.Y + BasisZ * v.Z;
		public XYZ OfPoint(XYZ p) => Origin + OfVector(p);
		public double Determinant => BasisX.DotProduct(BasisY.CrossProduct(BasisZ));
		public Transform Multiply(Transform right) => new Transform { Origin = OfPoint(right.Origin), BasisX = OfVector(right.BasisX), BasisY = OfVector(right.BasisY), BasisZ = OfVector(right.BasisZ) };
		public Transform Inverse
		{
			get
			{
				double d = Determinant;
				XYZ r0 = BasisY.CrossProduct(BasisZ) / d, r1 = BasisZ.CrossProduct(BasisX) / d, r2 = BasisX.CrossProduct(BasisY) / d;
				Transform t = new Transform { BasisX = new XYZ(r0.X, r1.X, r2.X), BasisY = new XYZ(r0.Y, r1.Y, r2.Y), BasisZ = new XYZ(r0.Z, r1.Z, r2.Z), Origin = XYZ.Zero };
				t.Origin = -t.OfVector(Origin);
				return t;
			}
		}
		public static Transform operator *(Transform a, Transform b) => a.Multiply(b);
	}
}
