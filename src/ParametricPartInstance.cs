/*
 * Describes one placed instance of a parametric part: a Revit base point and a second base point
 * named MetaBasePoint, the family type name it uses, a connection point name, and its features
 * keyed by name. Symbol is what ParametricPart's Assign methods match against family type names to
 * choose which type receives control values.
 */
using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
    public class ParametricPartInstance
    {
        #region Private

        private Autodesk.Revit.DB.XYZ revitBasePoint;
        private Autodesk.Revit.DB.XYZ metaBasePoint;
        private string symbol;
        private string cpName;
        private IDictionary<string, ParametricFeature> features;

        #endregion

        #region Construction

        public ParametricPartInstance()
        {
            symbol = string.Empty;
            cpName = string.Empty;
        }

        #endregion

        #region Public

        /// <summary>
        /// Both base points default lazily to the origin, so a read never returns null, even before
        /// any assignment. Assigning null restores that default on the next read.
        /// </summary>
        public Autodesk.Revit.DB.XYZ RevitBasePoint
        {
            get
            {
                if (revitBasePoint == null)
                    revitBasePoint = Autodesk.Revit.DB.XYZ.Zero;

                return revitBasePoint;
            }
            set
            {
                revitBasePoint = value;
            }
        }

        public Autodesk.Revit.DB.XYZ MetaBasePoint
        {
            get
            {
                if (metaBasePoint == null)
                    metaBasePoint = Autodesk.Revit.DB.XYZ.Zero;

                return metaBasePoint;
            }
            set
            {
                metaBasePoint = value;
            }
        }

        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        public string ConnectionPointName
        {
            get { return cpName; }
            set { cpName = value; }
        }

        /// <summary>
        /// Created on first read. Normal Dictionary rules apply: Add with an existing key throws,
        /// while the indexer replaces the entry.
        /// </summary>
        public IDictionary<string, ParametricFeature> Features
        {
            get
            {
                if (features == null)
                    features = new Dictionary<string, ParametricFeature>();

                return features;
            }
        }

        #endregion
    }
}
