/*
 * Tells Revit how to build the browser pane: as a new GuiBrowserPanePage, docked on the right,
 * hidden until it is opened, and with KeepAlive editor interaction.
 */
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPaneProvider : IDockablePaneProvider
	{
		public GuiBrowserPaneProvider(GuiBrowserPaneState _state)
		{
			state = _state;
		}

		public virtual void SetupDockablePane(DockablePaneProviderData data)
		{
			DockablePaneState initialState = new DockablePaneState();
			initialState.DockPosition = DockPosition.Right;
			data.FrameworkElement = new GuiBrowserPanePage();
			data.EditorInteraction = new EditorInteraction( EditorInteractionType.KeepAlive );
			data.VisibleByDefault = false;
			data.InitialState = initialState;
		}
		
		private GuiBrowserPaneState state;	
	}
}
