/*
 * Family builder that passes the application to its static-root base and adds no members of its
 * own.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public partial class MultiVariantFamilyDocumentBuilder : StaticRootFamilyDocumentBuilder
	{
		public MultiVariantFamilyDocumentBuilder(UIApplication _application)
			: base(_application)
		{
		}
	}
}
