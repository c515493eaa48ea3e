using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit {
	#region [class] SurfaceAtPointDetector
	/// <summary>
	/// Single point segment comparator class.
	/// </summary>
	public class SurfaceAtPointDetector {
		/// Current document for type level analysis.
		Document	  document;
		/// <summary>
		/// Null when built with the document-only constructor.
		/// </summary>
		Element		  target;
		XYZ			  point;
		XYZ			  normal;

		double		  epsilon;

		/// <summary>Instance constructor with a specific element to be examined.
		/// </summary>
		/// <param name="_document">current document to be analyzed.</param>
		/// <param name="_element">The element to be examined.</param>
		public SurfaceAtPointDetector(Document _document, Element _element) {
			document			 = _document;
			target				 = _element;
			point				 = XYZ.Zero;
			normal				 = XYZ.BasisZ;
			// Defaults: point at the origin, normal along +Z, tolerance 1E-4.
			epsilon				 = 1E-4;
		}

		/// <summary>
		/// No element is given, so target stays null.
		/// </summary>
		public SurfaceAtPointDetector(Document _document) {
			document			 = _document;
			target				 = null;
			point				 = XYZ.Zero;
			normal				 = XYZ.BasisZ;
			epsilon				 = 1E-4;
		}

		/// <summary>
		/// Point to be examined.
		/// </summary>
		public XYZ Point {
			get { return point; }
			set { point = value; }
		}
		/// <summary>
		/// Normal of candidate face to be examined.
		/// </summary>
		public XYZ Normal {
			get { return normal; }
			set { normal = value; }
		}
		/// <summary>
		/// Tolerance used for the comparison.
		/// </summary>
		public double Epsilon {
			get { return epsilon; }
			set { epsilon = value; }
		}
	}	// class SurfaceAtPointDetector
	#endregion SurfaceAtPointDetector

	#region [class] SurfaceAtPoint
	/// <summary>
	/// Single point segment comparator class.
	/// </summary>
	public class SurfaceAtPoint {
		/// Current document for type level analysis.
		Document	  document;
		Reference	  reference;

		/// <summary>Instance constructor with a specific reference to a surface.
		/// </summary>
		/// <param name="_document">current document to be analyzed.</param>
		/// <param name="_reference">The reference to the surface.</param>
		public SurfaceAtPoint(Document _document, Reference _reference) {
			document			 = _document;
			reference			 = _reference;
		}

		/// <summary>
		/// Reference to be examined.
		/// </summary>
		public Reference StableReference {
			get { return reference; }
		}
		/// <summary>
		/// Element holding the referenced geometry.
		/// </summary>
		public Element GeometryElement {
			// Resolves the element anew on each access. A null reference throws.
			get { return document.GetElement(reference.ElementId); }
		}
		/// <summary>
		/// Referenced planar face, or null if the reference is not a planar face.
		/// </summary>
		public PlanarFace Surface {
			// Returns null when the referenced geometry is not a planar face. If GetElement finds
			// no element, this throws NullReferenceException.
			get { return GeometryElement.GetGeometryObjectFromReference(reference) as PlanarFace; }
		}
	} // class SurfaceAtPoint
	#endregion SurfaceAtPoint

	#region [class] DocumentUtils
	///
    public static class DocumentUtils {

		/// <summary>
		/// We need delegates in order to install context dependant failures handling
		/// callbacks. Inside external command hooks we will operate transactional tasks which
		/// will fail in any case. Therefor it is think to keep the transaction alive instead
		/// of restoring the document. The strategy why we do need to handle failures is based
		/// on the insert element operation AFTER a failed geometry manipulation.
		/// Since the main transaction is broken (not patch able) we cannot create new valid
		/// geometry (not in transaction) but we need to take care the original insert
		/// point/element to be restored. We achieve this by issueing an extra transaction
		/// (AFTER manipulation and WITHIN API client hook) to re-insert these original
		/// elements (thus ignoring identifier warnings). When finished the transaction
		/// will fail (will be roll backed above API) but we will have an undamaged post com application.
		/// </summary>
		private static void OnFailuresProcessing(object sender, Autodesk.Revit.DB.Events.FailuresProcessingEventArgs args) {
			// FailuresProcessing handler for the transactions described above.
			FailuresAccessor failuresAccessor = args.GetFailuresAccessor();
			// Only warnings are deleted; errors stay in the accessor.
			failuresAccessor.DeleteAllWarnings();
			FailureHandlingOptions failureHandlingOptions = failuresAccessor.GetFailureHandlingOptions();
			// Failure messages are cleared if the transaction rolls back, so no message dialog is
			// left over.
			failureHandlingOptions.SetClearAfterRollback(true);
			failuresAccessor.SetFailureHandlingOptions(failureHandlingOptions);
			// Request a resolved (cleaned) set of preprocessed failure messages:
			// resolved means that all warnings are resolved/deleted by explicit
			// failures accessor calls.
			args.SetProcessingResult(FailureProcessingResult.ProceedWithCommit);
		}

		/// <summary>
		/// All reference planes of the document.
		/// </summary>
		public static IList<ReferencePlane> ListReferencePlanes(Document document) {
			return new FilteredElementCollector(document).OfClass(typeof(ReferencePlane)).Cast<ReferencePlane>().ToList();
		}

		/// <summary>
		/// The first 3D view that is not a template, or null if the document has none.
		/// </summary>
		public static View3D Get3DView(Document document) {
			return new FilteredElementCollector(document).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(view => !view.IsTemplate);
		}
	}
	#endregion DocumentUtils
} // namespace
