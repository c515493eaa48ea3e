/*
 * Static family builder with a template folder and native source handle that places by default at
 * the identity transform and as work-plane based.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public partial class StaticSubFamilyDocumentBuilder : StaticFamilyDocumentBuilder
	{
		private string templateFolder;
		private IntPtr sourceDocument = IntPtr.Zero;
		private Transform targetPosition = Transform.Identity;
		private bool isWorkPlaneBased = true;

		public StaticSubFamilyDocumentBuilder(UIApplication _application) : base(_application)
		{
		}
	}
}
