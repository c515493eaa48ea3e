// Stand-in for Revit's API: views, planes, references and materials. Plain holders of what they are given.
using System;

namespace Autodesk.Revit.DB
{
	public class View : Element
	{
		public ViewType ViewType { get; set; } = ViewType.FloorPlan;
		public bool IsTemplate { get; set; }
	}

	public class View3D : View { public View3D() { ViewType = ViewType.ThreeD; } }

	public class Plane
	{
		private Plane(XYZ normal, XYZ origin, XYZ x) { Normal = normal.Normalize(); Origin = origin; XVec = x.Normalize(); YVec = Normal.CrossProduct(XVec); }
		public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
		{
			XYZ helper = Math.Abs(normal.Normalize().DotProduct(XYZ.BasisZ)) > 0.9 ? XYZ.BasisX : XYZ.BasisZ;
			XYZ x = helper - normal.Normalize() * helper.DotProduct(normal.Normalize());
			return new Plane(normal, origin, x);
		}
		public static Plane CreateByOriginAndBasis(XYZ origin, XYZ x, XYZ y) => new Plane(x.CrossProduct(y), origin, x);
		public XYZ Normal { get; }
		public XYZ Origin { get; }
		public XYZ XVec { get; }
		public XYZ YVec { get; }
	}

	public class SketchPlane : Element
	{
		public Plane GetPlane() => plane;
		internal Plane plane;
		public static SketchPlane Create(Document document, Plane plane) => document.AddElement(new SketchPlane { plane = plane });
	}

	public class ReferencePlane : Element
	{
		public XYZ BubbleEnd { get; set; } = XYZ.Zero;
		public XYZ FreeEnd { get; set; } = XYZ.BasisX;
		public XYZ Normal { get; set; } = XYZ.BasisY;
		public XYZ Direction => (FreeEnd - BubbleEnd).Normalize();
		public Plane GetPlane() => Plane.CreateByNormalAndOrigin(Normal, BubbleEnd);
		public Reference GetReference() => new Reference(this);
	}

	public class Reference
	{
		public Reference(Element element) { ElementId = element.Id; }
		public ElementId ElementId { get; }
		public XYZ GlobalPoint { get; internal set; }
	}

	public class Material : Element
	{
		/// <summary>
		/// Here the name is not checked against other materials, unlike Revit, which throws an
		/// ArgumentException when the name is already used by a material.
		/// </summary>
		public static ElementId Create(Document document, string name) => document.AddElement(new Material { Name = name }).Id;
		public ElementId StructuralAssetId { get; set; } = ElementId.InvalidElementId;
		public ElementId ThermalAssetId { get; set; } = ElementId.InvalidElementId;
		public ElementId AppearanceAssetId { get; set; } = ElementId.InvalidElementId;
		public string MaterialClass { get; set; } = string.Empty;
		public string MaterialCategory { get; set; } = string.Empty;
		public int Transparency { get; set; }
		public int Shininess { get; set; }
		public int Smoothness { get; set; }
		public Color Color { get; set; } = new Color(127, 127, 127);
		public void SetMaterialAspectByPropertySet(Autodesk.Revit.DB.MaterialAspect aspect, ElementId propertySetId) { if (aspect == MaterialAspect.Structural) StructuralAssetId = propertySetId; else ThermalAssetId = propertySetId; }
	}

	public enum MaterialAspect { Structural, Thermal, Appearance }

	public class Color
	{
		public Color(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }
		public byte Red { get; }
		public byte Green { get; }
		public byte Blue { get; }
		public bool IsValid => true;
	}
}
