/*
 * Paints a material onto the element faces at a given surface point. Execute casts rays both ways
 * along the normal to find the face touching the point, then gathers target points. Members of a
 * geometry combination are handled one by one, and full revolutions and cyclic extrusion faces add
 * the point opposite across the axis or half a period away. Every solid face of the element that
 * lies within 0.001 of a target point then gets the material through MaterialUtils.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class SurfaceMaterialApplicator
    {
        /// <summary>
        /// Both can be replaced through the properties between calls to Execute, and each call uses
        /// the current values.
        /// </summary>
        private Document      _document;
        private Material      _material;

        public SurfaceMaterialApplicator(Document document, Material material)
        {
            _document = document;
            _material = material;
        }

        public Document TargetDocument
        {
            get
            {
                return _document;
            }
            set
            {
                _document = value;
            }
        }

        public Material TargetMaterial
        {
            get
            {
                return _material;
            }
            set
            {
                _material = value;
            }
        }

        public void Execute(XYZ surfacePoint, XYZ surfaceNormal)
        {
            // Nothing happens when no face lies within 0.001 of the point in either direction.
            Reference       reference = FindTargetElement(surfacePoint, surfaceNormal);

            if (null != reference)
            {
                Element         element = _document.GetElement(reference.ElementId);
                // Target points are collected first, so each solid face is tested against all of
                // them in a single pass over the geometry.
                IList<XYZ>      targetPoints = FindTargetPointsElement(element, surfacePoint, surfaceNormal);

                ApplyMaterialTargetPoints(element, targetPoints);
            }
        }

        private Reference FindTargetElement(XYZ surfacePoint, XYZ surfaceNormal)
        {
            ReferenceIntersector    intersector = new ReferenceIntersector(DocumentUtils.Get3DView(_document));
            ReferenceWithContext    referenceOut, referenceIn, referenceNearest;

            intersector.TargetType = FindReferenceTarget.Face;

            // Rays go both outward and inward because the normal may point either way from the
            // face. For example, a proximity of 0.0004 outward and 0.2 inward picks the outward
            // hit.
            referenceOut = intersector.FindNearest(surfacePoint, surfaceNormal);
            referenceIn = intersector.FindNearest(surfacePoint, -surfaceNormal);

            referenceNearest = null;
            if (null != referenceOut)
            {
                if (null != referenceIn)
                {
                    // Because the comparison is strict, the inward hit wins when both proximities
                    // are equal.
                    referenceNearest = (referenceOut.Proximity < referenceIn.Proximity) ? referenceOut : referenceIn;
                }
                else
                {
                    referenceNearest = referenceOut;
                }
            }
            else if (null != referenceIn)
            {
                referenceNearest = referenceIn;
            }

            // The nearest hit counts only if it is closer than 0.001, so a face met further along
            // the ray is ignored.
            if ((null != referenceNearest) && (referenceNearest.Proximity < 1.0 / 1000.0))
                return referenceNearest.GetReference();
            else
                return null;
        }

        private IList<XYZ> FindTargetPointsElement(Element element, XYZ surfacePoint, XYZ surfaceNormal)
        {
            IList<XYZ>      targetPoints;

            // The checks compare exact types, so subclasses of these types fall through to the
            // single-point default.
            if (element.GetType() == typeof(GeomCombination))
            {
                GeomCombination     combi = element as GeomCombination;

                targetPoints = FindTargetPointsGeometryCombination(combi, surfacePoint, surfaceNormal);
            }
            else if (element.GetType() == typeof(Extrusion))
            {
                Extrusion       extrude = element as Extrusion;

                targetPoints = FindTargetPointsExtrusion(extrude, surfacePoint, surfaceNormal);
            }
            else if (element.GetType() == typeof(Revolution))
            {
                Revolution      revolve = element as Revolution;

                targetPoints = FindTargetPointsRevolution(revolve, surfacePoint, surfaceNormal);
            }
            else
            {
                targetPoints = new List<XYZ>();
                targetPoints.Add(surfacePoint);
            }
            return targetPoints;
        }

        private IList<XYZ> FindTargetPointsGeometryCombination(GeomCombination combi, XYZ surfacePoint, XYZ surfaceNormal)
        {
            CombinableElementArray  allMembers = combi.AllMembers;
            IList<XYZ>              targetPoints = new List<XYZ>();

            foreach (CombinableElement member in allMembers)
            {
                // Each member goes through the same dispatch, so nested extrusions and revolutions
                // also add their symmetric points, and points from different members may repeat.
                foreach (XYZ point in FindTargetPointsElement(member, surfacePoint, surfaceNormal))
                {
                    targetPoints.Add(point);
                }
            }
            return targetPoints;
        }

        private IList<XYZ> FindTargetPointsExtrusion(Extrusion extrude, XYZ surfacePoint, XYZ surfaceNormal)
        {
            Face                        face;
            IList<XYZ>                  targetPoints = new List<XYZ>();

            targetPoints.Add(surfacePoint);

            // Find the Face on which the surface point lies
            Reference                   reference = FindTargetElement(surfacePoint, surfaceNormal);
            // Repeats the two-way ray search to find the face under the point, then takes that
            // face's geometry object from the reference.
            face = (Autodesk.Revit.DB.Face)_document.GetElement(reference).GetGeometryObjectFromReference(reference);

            // Only a face that is cyclic in U, such as a cylinder side, gets a second point; a
            // planar face keeps only the original point.
            if (face.get_IsCyclic(0))
            {
                IntersectionResult      result = face.Project(surfacePoint);

                if (null != result)
                {
                    UV                  uvPoint = result.UVPoint;
                    double              period = face.get_Period(0);
                    // Shifting U by half the period lands on the opposite side. For example, with
                    // a period of 2π and U of 0.5, the mirror point is at U 0.5+π.
                    UV                  symmetricPoint = new UV(uvPoint.U + period * 0.5, uvPoint.V);
                    XYZ                 symmetricSurfacePoint = face.Evaluate(symmetricPoint);

                    targetPoints.Add(symmetricSurfacePoint);
                }
            }

            return targetPoints;
        }

        private IList<XYZ> FindTargetPointsRevolution(Revolution revolve, XYZ surfacePoint, XYZ surfaceNormal)
        {
            IList<XYZ>                  targetPoints = new List<XYZ>();

            targetPoints.Add(surfacePoint);

            double                      totalAngle = Math.Abs(revolve.EndAngle - revolve.StartAngle);
            // Only a revolution that sweeps a full turn, within 0.001 radians of 2π, gets a
            // mirrored point.
            if (Math.Abs(totalAngle - Math.PI * 2.0) < 1.0 / 1000.0)
            {
                Curve                   curve = revolve.Axis.GeometryCurve;
                XYZ                     axisPoint = curve.GetEndPoint(0);
                XYZ                     axisDirection = curve.GetEndPoint(1).Subtract(axisPoint).Normalize();
                XYZ                     vPoint = surfacePoint.Subtract(axisPoint);

                // Projects the point onto the axis line: foot = axisPoint + ((p − axisPoint)·d)d,
                // where d is the unit axis direction.
                XYZ                     onAxis = axisPoint.Add(vPoint.DotProduct(axisDirection) * axisDirection);
                // Reflects the point through the foot. For example, with the axis along Z through
                // the origin, point (2,0,5) gives foot (0,0,5) and mirror (−2,0,5).
                XYZ                     symmetricOrigin = onAxis.Add(onAxis.Subtract(surfacePoint));
                targetPoints.Add(symmetricOrigin);
            }

            return targetPoints;
        }

        private IList<XYZ> FindTargetPointsOther(Element element, XYZ surfacePoint, XYZ surfaceNormal)
        {
            IList<XYZ>                  targetPoints = new List<XYZ>();

            targetPoints.Add(surfacePoint);

            return targetPoints;
        }

        private void ApplyMaterialTargetPoints(Element element, IList<XYZ> targetPoints)
        {
            Options                     options = new Options();

            options.ComputeReferences = true;
            foreach (GeometryObject geomObject in element.get_Geometry(options))
            {
                Solid                   solid = geomObject as Solid;
                if (null == solid)
                    continue;

                foreach (XYZ targetPoint in targetPoints)
                {
                    // A face lying near several target points has its material set once for each
                    // of those points.
                    ApplyMaterialSolidTargetPoint(element, solid, targetPoint);
                }
            }
        }

        private void ApplyMaterialSolidTargetPoint(Element element, Solid solid, XYZ surfacePoint)
        {
            foreach (Autodesk.Revit.DB.Face face in solid.Faces)
            {
                if (null == face)
                    continue;

                ApplyMaterialFaceTargetPoint(element, solid, face, surfacePoint);
            }
        }

        private void ApplyMaterialFaceTargetPoint(Element element, Solid solid, Autodesk.Revit.DB.Face face, XYZ surfacePoint)
        {
            IntersectionResult      result = face.Project(surfacePoint);

            // A face is painted only when the point projects onto it within 0.001; a null result,
            // where the projection misses the face, is skipped.
            if ((null != result) && (result.Distance < 1.0 / 1000.0))
            {
                MaterialUtils.SetMaterial(_document, element, face, _material);
            }
        }
    }
}
