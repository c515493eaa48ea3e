/*
 * Declares a DocumentBuilder subclass that holds a target document and view, a source path, an
 * IntPtr source handle and a source view name; its constructor only calls the base.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
    public class EmbeddedDWGDocumentBuilder : DocumentBuilder {
        private Document targetDocument;
        private View targetView;
        private string sourcePath;
        private IntPtr sourceDocument;
        private string sourceView;

        public EmbeddedDWGDocumentBuilder(UIApplication _application) : base(_application) {
        }
    }
}
