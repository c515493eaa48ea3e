/*
 * Finds the point where three Revit reference planes of the current part meet and returns it in
 * the local frame of the part's XY plane. Each plane reference is resolved through the part's
 * Revit document and turned into a normal and an offset. The intersection is then solved with the
 * three-plane formula. The result is mapped from model coordinates into the frame built from the
 * XY plane's axes and origin.
 */
namespace Rentadex.BelriTia.Revit
{
    public class MetaComParamPartInstanceBuilder : MetaComExecutor
    {
        #region Implementation

        /// <summary>
        /// Requires CurrentPart with RevitDocument and all three Content references set, and each
        /// reference must resolve to a ReferencePlane, or the as-cast gives null and GetPlane
        /// fails. Example: planes x=2, y=3 and z=5 with axis normals give offsets -2, -3 and -5 and
        /// meet at (2,3,5). If the XY plane's origin is (0,0,5) with standard axes, the method
        /// returns (2,3,0).
        /// </summary>
        private Autodesk.Revit.DB.XYZ CalculateRevitBasePoint(ParametricBuilderData revitContext)
        {
            ParametricPart currentPart = revitContext.CurrentPart;

            // Get the three reference planes using the document
            Autodesk.Revit.DB.ReferencePlane refYZ = currentPart.RevitDocument.GetElement(currentPart.ContentXReference.Plane) as Autodesk.Revit.DB.ReferencePlane;
            Autodesk.Revit.DB.ReferencePlane refXZ = currentPart.RevitDocument.GetElement(currentPart.ContentYReference.Plane) as Autodesk.Revit.DB.ReferencePlane;
            Autodesk.Revit.DB.ReferencePlane refXY = currentPart.RevitDocument.GetElement(currentPart.ContentZReference.Plane) as Autodesk.Revit.DB.ReferencePlane;

            Autodesk.Revit.DB.Plane planeYZ = refYZ.GetPlane();
            Autodesk.Revit.DB.Plane planeXZ = refXZ.GetPlane();
            Autodesk.Revit.DB.Plane planeXY = refXY.GetPlane();

            // Each plane is written as n·p + d = 0, so d is minus the normal dotted with a point
            // on the plane.
            double yzD = -planeYZ.Normal.DotProduct(planeYZ.Origin);
            double xzD = -planeXZ.Normal.DotProduct(planeXZ.Origin);
            double xyD = -planeXY.Normal.DotProduct(planeXY.Origin);

            Autodesk.Revit.DB.XYZ nm1 = yzD * planeXY.Normal.CrossProduct(planeXZ.Normal);
            Autodesk.Revit.DB.XYZ nm2 = xzD * planeYZ.Normal.CrossProduct(planeXY.Normal);
            Autodesk.Revit.DB.XYZ nm3 = xyD * planeXZ.Normal.CrossProduct(planeYZ.Normal);

            // This is the triple product of the three normals. It is zero exactly when the normals
            // are coplanar, so the planes share no single point.
            double den = planeYZ.Normal.DotProduct(planeXZ.Normal.CrossProduct(planeXY.Normal));

            if (den == 0) // No intersection point => Uncalculable base point
            {
                return Autodesk.Revit.DB.XYZ.Zero; // Fondamental Error
            }

            // Each cross product above is taken in reversed order, so the sum equals -(d1 n2×n3 +
            // d2 n3×n1 + d3 n1×n2), the numerator of the three-plane intersection.
            Autodesk.Revit.DB.XYZ pc = (nm1 + nm2 + nm3) / den;

            Autodesk.Revit.DB.Transform t = Autodesk.Revit.DB.Transform.Identity;
            t.BasisX = planeXY.XVec;
            t.BasisY = planeXY.YVec;
            t.BasisZ = planeXY.Normal;
            t.Origin = planeXY.Origin;

            // The inverse maps model coordinates into the XY plane's frame, so the Z of the result
            // is the distance along that plane's normal.
            return t.Inverse.OfPoint(pc);
        }

        #endregion
    }
}
