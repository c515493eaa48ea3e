/*
 * Abstract static builder that adds only a familyName field for subclasses to fill.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public abstract class StaticFamilyDocumentBuilder : StaticDocumentBuilder
	{
		protected string familyName;
		public StaticFamilyDocumentBuilder(UIApplication _application)
			: base(_application)
		{
		}
	}
}
