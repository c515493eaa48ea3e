/*
 * Shared base of the single- and multi-variant family builders, holding a source path, a native
 * source handle and a target symbol, all empty or zero at first.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public abstract class StaticRootFamilyDocumentBuilder : StaticFamilyDocumentBuilder
	{
		protected string sourcePath = string.Empty;
		protected IntPtr sourceDocument = IntPtr.Zero;
		protected string targetSymbol = string.Empty;

		public StaticRootFamilyDocumentBuilder(UIApplication _application)
			: base(_application)
		{
		}
	}
}
