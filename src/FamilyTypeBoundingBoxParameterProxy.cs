/*
 * Keeps a Revit family type together with a name as the state of a bounding-box parameter proxy.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Rentadex.BelriTia.Revit;
namespace Rentadex.BelriTia.Revit;

public class FamilyTypeBoundingBoxParameterProxy : BoundingBoxParameterProxy
{
	private Autodesk.Revit.DB.FamilyType familyType;

	private string name;
}
