/*
 * Static builder holding a source path and a native source-document handle, empty and zero until
 * set.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public partial class ProjectDocumentBuilder : StaticDocumentBuilder
	{
		protected string sourcePath = string.Empty;
		protected IntPtr sourceDocument = IntPtr.Zero;

		public ProjectDocumentBuilder(UIApplication _application)
			: base(_application)
		{
		}
	}
}
