using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public class EmbeddedSeamlessPaneProvider : IDockablePaneProvider
	{
		public EmbeddedSeamlessPaneProvider(EmbeddedSeamlessState _state)
		{
			this.state = _state;
		}

		/// <summary>
		/// The pane starts hidden on the left, at least 410 by 100; content is built lazily by the
		/// factory and kept alive during edits.
		/// </summary>
		public virtual void SetupDockablePane(DockablePaneProviderData data)
		{
			DockablePaneState dockablePaneState = new DockablePaneState();
			dockablePaneState.DockPosition = DockPosition.Left;
			dockablePaneState.MinimumWidth = 410;
			dockablePaneState.MinimumHeight = 100;
			data.FrameworkElement = null;
			data.FrameworkElementCreator = new EmbeddedSeamlessBrowserControlFactory(this.state);
			data.EditorInteraction = new EditorInteraction(EditorInteractionType.KeepAlive);
			data.VisibleByDefault = false;
			data.InitialState = dockablePaneState;
		}

		private EmbeddedSeamlessState state;
	}
}
