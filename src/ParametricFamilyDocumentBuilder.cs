/*
 * Document builder for parametric families; its constructor only passes the Revit UI application
 * on to DocumentBuilder.
 */
using System;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class ParametricFamilyDocumentBuilder : DocumentBuilder
    {
        #region Private

        private String sourceFile = String.Empty;
        private IntPtr sourceDocument = System.IntPtr.Zero;

        #endregion

        public ParametricFamilyDocumentBuilder(Autodesk.Revit.UI.UIApplication _application)
          : base(_application)
        {
        }
    }
}
