using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// A pane that can be opened and closed; its helper is created from the controlled application.
	/// </summary>
	public abstract class SeamlessPane : ContextObject
	{
		public SeamlessPane(UIControlledApplication _app) : base(_app)
		{
		}

		public abstract void Open();

		public abstract void Close();
	}
}
