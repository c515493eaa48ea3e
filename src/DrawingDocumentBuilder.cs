using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Builds the drawing document; sourceDocument starts as IntPtr.Zero.
	/// </summary>
	public class DrawingDocumentBuilder : DocumentBuilder
	{
		public DrawingDocumentBuilder(UIApplication _application) : base(_application)
		{
		}

		private Document targetDocument;

		private View targetView;

		private string sourcePath = string.Empty;

		private IntPtr sourceDocument = IntPtr.Zero;
	}
}
