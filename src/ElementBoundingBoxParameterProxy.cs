/*
 * Keeps a Revit element together with a name as the state of a bounding-box parameter proxy.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Rentadex.BelriTia.Revit;
namespace Rentadex.BelriTia.Revit;

public class ElementBoundingBoxParameterProxy : BoundingBoxParameterProxy
{
	private Autodesk.Revit.DB.Element element;

	private string name;
}
