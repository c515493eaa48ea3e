/*
 * Declares as abstract steps, for subclasses to implement, the stages of building from a native
 * meta-document: making a StaticDocumentContext, creating the target document, configuring
 * reference and attachment planes, working out the content position, creating contents, and
 * placing a family instance at an offset and transform.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public abstract class StaticDocumentBuilder : DocumentBuilder
	{
		protected StaticDocumentBuilder(UIApplication _application)
			: base(_application)
		{
		}

		protected abstract unsafe StaticDocumentContext CreateCreationContext(m3dDocumentC* pMetaDocument);
		protected abstract unsafe void CreateTargetDocument(StaticDocumentContext context, m3dDocumentC* pMetaDocument);
		protected abstract unsafe void ConfigureReferencePlanes(StaticDocumentContext context, m3dDocumentC* pMetaDocument);
		protected abstract unsafe void ConfigureAttachmentPlane(StaticDocumentContext context, m3dDocumentC* pMetaDocument);
		protected abstract unsafe void CalculateContentPosition(StaticDocumentContext context, m3dDocumentC* pMetaDocument);
		protected abstract unsafe void CreateContents(StaticDocumentContext context, m3dDocumentC* pMetaDocument);
		protected abstract FamilyInstance CreateFamilyInstance(Document cadDocument, FamilySymbol memberSymbol, XYZ placementOffset, Transform memberPosition);
	}
}
