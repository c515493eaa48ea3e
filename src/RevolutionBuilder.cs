/*
 * Collects the settings for a revolution in a Revit document: placement transform, profile loops,
 * axis, angle, direction and whether it is a void. The constructor fills defaults.
 */
using System.Windows;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace Rentadex.BelriTia.Revit
{
    public class RevolutionBuilder
    {
        public enum Direction
        {
            CW,
            CCW,
            Both
        };

        #region Attributes
        private Document document;
        private Transform position;
        private CurveArrArray profile;
        private Line axis;
        private double angle;
        private Direction direction;
        private bool isVoid;
        #endregion

        /// <summary>
        /// Defaults: identity placement, an empty profile, the Z axis through the origin, angle
        /// 360.0, counter-clockwise direction and a solid (non-void) form.
        /// </summary>
        public RevolutionBuilder(Document _document)
        {
            this.document = _document;
            this.position = Transform.Identity;
            this.profile = new CurveArrArray();
            // A bound line from (0,0,0) to (0,0,1): a unit-length segment along Z.
            this.axis = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 0, 1));
            this.angle = 360.0;
            this.direction = Direction.CCW;
            this.isVoid = false;
        }
    }
}
