/*
 * Keeps a Revit document together with a placement transform that starts at identity and a source
 * string that starts empty.
 */
using System;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class SATFileImportBuilder
    {
        #region Private

        private Document document;
        private Transform position;
        private String source;

        #endregion

        #region Construction

        public SATFileImportBuilder(Document _document)
        {
            document = _document;
            position = Transform.Identity;
            source = String.Empty;
        }

        #endregion
    }
}
