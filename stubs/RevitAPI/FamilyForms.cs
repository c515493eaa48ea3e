// Stand-in for Revit's API: the family editor's forms (generic forms, extrusions, revolutions, their
// combinations), curves, groups, connector elements, face painting and the geometry queries. Combining
// makes a GeomCombination of the given members; deleting a combination deletes its members. The stand-in
// computes no solids: an element's geometry is empty, a face cannot be projected on and a ray hits
// nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum PartType { Undefined, Normal, Elbow, Tee }
	public enum FindReferenceTarget { Element, Face, Edge, Curve, Mesh, All }

	public class CombinableElement : Element
	{
		internal override bool DependsOn(Element other) => other is GeomCombination c && c.members.Contains(this);
	}

	public class GenericForm : CombinableElement
	{
		public bool IsSolid { get; set; } = true;
		public bool Visible { get; set; } = true;
	}

	public class Extrusion : GenericForm { }

	public class Revolution : GenericForm
	{
		public double StartAngle { get; set; }
		public double EndAngle { get; set; } = 2 * Math.PI;
		public CurveElement Axis { get; set; }
	}

	public class GeomCombination : CombinableElement
	{
		internal readonly List<CombinableElement> members = new List<CombinableElement>();
		public CombinableElementArray AllMembers { get { CombinableElementArray a = new CombinableElementArray(); foreach (CombinableElement m in members) a.Append(m); return a; } }
	}

	public class CombinableElementArray : IEnumerable
	{
		internal readonly List<CombinableElement> items = new List<CombinableElement>();
		public void Append(CombinableElement element) { items.Add(element); }
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class Group : Element { }
	public class ConnectorElement : Element { }

	public class FamilyElementVisibility
	{
		public FamilyElementVisibility(FamilyElementVisibilityType type) { VisibilityType = type; }
		public FamilyElementVisibilityType VisibilityType { get; }
		public bool IsShownInFine { get; set; } = true;
		public bool IsShownInMedium { get; set; } = true;
		public bool IsShownInCoarse { get; set; } = true;
		public bool IsShownInFrontBack { get; set; } = true;
		public bool IsShownInLeftRight { get; set; } = true;
		public bool IsShownInPlanRCPCut { get; set; } = true;
		public bool IsShownInTopBottom { get; set; } = true;
	}

	public abstract class GeometryObject { }

	public abstract class Curve : GeometryObject
	{
		private readonly XYZ[] ends;
		protected Curve(XYZ start, XYZ end) { ends = new[] { start, end }; }
		public XYZ GetEndPoint(int index) => ends[index];
	}

	public class Line : Curve
	{
		private Line(XYZ start, XYZ end) : base(start, end) { }
		/// <summary>
		/// Here the two points are not checked, unlike Revit, which throws when they are too close
		/// together to make a curve.
		/// </summary>
		public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
	}

	public class CurveElement : Element { public Curve GeometryCurve { get; set; } }

	public class CurveArray : IEnumerable
	{
		private readonly List<Curve> items = new List<Curve>();
		public void Append(Curve curve) { items.Add(curve); }
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class CurveArrArray : IEnumerable
	{
		private readonly List<CurveArray> items = new List<CurveArray>();
		public void Append(CurveArray loop) { items.Add(loop); }
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class IntersectionResult
	{
		public UV UVPoint { get; internal set; }
		public double Distance { get; internal set; }
	}

	/// <summary>A face of a solid; the stand-in has no surface to project on or evaluate.</summary>
	public class Face : GeometryObject
	{
		public ElementId MaterialElementId { get; internal set; } = ElementId.InvalidElementId;
		/// <summary>
		/// These are fixed values here, unlike Revit, where a face such as a cylinder's side is
		/// cyclic in one direction and reports its period.
		/// </summary>
		public bool get_IsCyclic(int direction) => false;
		public double get_Period(int direction) => 0;
		public IntersectionResult Project(XYZ point) => null;
		public XYZ Evaluate(UV point) => throw new NotSupportedException("The stand-in holds no surface to evaluate.");
	}

	public class PlanarFace : Face { }

	public class FaceArray : IEnumerable
	{
		internal readonly List<Face> items = new List<Face>();
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class Solid : GeometryObject { public FaceArray Faces { get; } = new FaceArray(); }

	public class Options { public bool ComputeReferences { get; set; } }

	public class GeometryElement : IEnumerable<GeometryObject>
	{
		private readonly List<GeometryObject> items = new List<GeometryObject>();
		public IEnumerator<GeometryObject> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public partial class Element
	{
		/// <summary>The stand-in computes no solids: the geometry is empty and no reference leads to a face.</summary>
		public GeometryElement get_Geometry(Options options) => new GeometryElement();
		public GeometryObject GetGeometryObjectFromReference(Reference reference) => null;
	}

	public class ReferenceWithContext
	{
		private readonly Reference reference;
		internal ReferenceWithContext(Reference r, double proximity) { reference = r; Proximity = proximity; }
		public double Proximity { get; }
		public Reference GetReference() => reference;
	}

	/// <summary>The stand-in casts no rays: nothing is ever hit.</summary>
	public class ReferenceIntersector
	{
		public ReferenceIntersector(View3D view) { View = view; }
		public View3D View { get; }
		public FindReferenceTarget TargetType { get; set; } = FindReferenceTarget.Element;
		public ReferenceWithContext FindNearest(XYZ origin, XYZ direction) => null;
	}

	public partial class Document
	{
		/// <summary>A new combination of the given members; deleting it deletes them too.</summary>
		public GeomCombination CombineElements(CombinableElementArray members)
		{
			GeomCombination combination = AddElement(new GeomCombination());
			combination.members.AddRange(members.items);
			return combination;
		}

		/// <summary>
		/// Here elementId is ignored and only the passed face object gets the material id, which is
		/// not checked, unlike Revit, which paints that face of the given element and rejects an
		/// invalid material.
		/// </summary>
		public void Paint(ElementId elementId, Face face, ElementId materialId)
		{
			RequireTransaction();
			ElementId old = face.MaterialElementId;
			RecordUndo(() => face.MaterialElementId = old);
			face.MaterialElementId = materialId;
		}
	}

	public partial class FamilyManager
	{
		internal readonly Dictionary<Parameter, FamilyParameter> associations = new Dictionary<Parameter, FamilyParameter>();

		public void AssociateElementParameterToFamilyParameter(Parameter elementParameter, FamilyParameter familyParameter)
		{
			document.RequireTransaction();
			bool had = associations.TryGetValue(elementParameter, out FamilyParameter old);
			document.RecordUndo(() => { if (had) associations[elementParameter] = old; else associations.Remove(elementParameter); });
			if (familyParameter == null) associations.Remove(elementParameter); else associations[elementParameter] = familyParameter;
		}
	}
}

namespace Autodesk.Revit.Creation
{
	public class Application
	{
		public Autodesk.Revit.DB.CombinableElementArray NewCombinableElementArray() => new Autodesk.Revit.DB.CombinableElementArray();
	}
}

namespace Autodesk.Revit.ApplicationServices
{
	public partial class Application
	{
		public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();
	}
}
