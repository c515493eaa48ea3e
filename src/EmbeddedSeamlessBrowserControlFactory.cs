using Autodesk.Revit.UI;
using System.Windows;

namespace Rentadex.BelriTia.Revit
{
	public class EmbeddedSeamlessBrowserControlFactory : IFrameworkElementCreator
	{
		public EmbeddedSeamlessBrowserControlFactory(EmbeddedSeamlessState _state)
		{
			this.state = _state;
		}

		/// <summary>
		/// Called by the host when the pane is first shown; it registers the new control with the
		/// shared state.
		/// </summary>
		public virtual FrameworkElement CreateFrameworkElement()
		{
			EmbeddedSeamlessBrowserControl embeddedSeamlessBrowserControl = new EmbeddedSeamlessBrowserControl();
			this.state.Control = embeddedSeamlessBrowserControl;
			return embeddedSeamlessBrowserControl;
		}

		private EmbeddedSeamlessState state;
	}
}
