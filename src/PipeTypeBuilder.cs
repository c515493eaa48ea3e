/*
 * Holds the project document that pipe types are built into; the constructor starts with a zero
 * source document handle.
 */
using System;


using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class PipeTypeBuilder
    {
        private Autodesk.Revit.DB.Document targetDocument;
        private string sourcePath;
        private IntPtr sourceDocument;

        public PipeTypeBuilder(Document _project)
        {
            targetDocument = _project;
            sourceDocument = IntPtr.Zero;
        }
    }
}
