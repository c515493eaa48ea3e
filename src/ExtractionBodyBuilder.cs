using Autodesk.Revit.DB;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Builds a body for descriptors it supports; check Supports before calling Construct.
	/// </summary>
	public abstract class ExtractionBodyBuilder
	{
		public ExtractionBodyBuilder()
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public abstract bool Supports(ExtractionBodyDesc desc);

		public abstract GenericForm Construct(Document document, Transform memberTransform, ExtractionBodyDesc desc);
	}
}
