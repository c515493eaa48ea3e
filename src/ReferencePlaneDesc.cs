/*
 * Immutable description of a reference plane: its direction, its orientation and the Revit
 * Reference it points to. ParametricPart and StaticDocumentContext keep one per axis. The
 * base-point calculation resolves Plane through the part's document to get the actual
 * ReferencePlane element.
 */
namespace Rentadex.BelriTia.Revit
{
    public class ReferencePlaneDesc
    {
        #region Private

        private ReferenceDirection direction;
        private ReferenceOrientation orientation;
        private Autodesk.Revit.DB.Reference plane;

        #endregion

        #region Public

        /// <summary>
        /// Values are set only here, since the properties have no setters.
        /// </summary>
        public ReferencePlaneDesc
        (
            ReferenceDirection _direction,
            ReferenceOrientation _orientation,
            Autodesk.Revit.DB.Reference _plane
        )
        {
            this.direction = _direction;
            this.orientation = _orientation;
            this.plane = _plane;
        }

        public ReferenceDirection Direction
        {
            get { return direction; }
        }

        public ReferenceOrientation Orientation
        {
            get { return orientation; }
        }

        public Autodesk.Revit.DB.Reference Plane
        {
            get { return plane; }
        }

        #endregion
    }
}
