/*
 * Collects the parts produced for one ParametricFamilyDocumentBuilder and tracks which part is
 * being worked on. NewPart appends a fresh part and makes it current, and code such as the
 * base-point calculation reads that current part.
 */
using System.Collections;
using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
    public class ParametricBuilderData
    {
        #region Private

        private ParametricFamilyDocumentBuilder builder;
        private IList<ParametricPart> parts;
        /// <summary>
        /// Stays null until NewPart runs or CurrentPart is assigned. The setter does not add the
        /// assigned part to the list.
        /// </summary>
        private ParametricPart current;

        #endregion

        #region Construction

        public ParametricBuilderData(ParametricFamilyDocumentBuilder _builder)
        {
            builder = _builder;
            parts = new List<ParametricPart>();
        }

        #endregion

        #region Public

        public ParametricFamilyDocumentBuilder Builder
        {
            get { return builder; }
        }

        public IList<ParametricPart> Parts
        {
            get { return parts; }
        }

        public ParametricPart CurrentPart
        {
            get { return current; }
            set { current = value; }
        }

        public ParametricPart NewPart()
        {
            ParametricPart part = new ParametricPart();
            parts.Add(part);
            current = part;
            return part;
        }


        #endregion
    }
}
