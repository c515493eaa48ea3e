/*
 * Wraps a Revit dockable pane whose content is an embedded browser run by a separate worker
 * process. The constructor creates the GuiBrowserPaneApplication, which owns the IPC link and the
 * worker. It also creates a GuiBrowserPaneState that is shared with the pane provider. Initialize
 * must run first: it starts the application and registers the pane under the GUID, and Revit
 * builds the pane through the provider. Open, Close and IsOpen look the pane up again by the same
 * GUID. Navigate records the URL in the shared state and forwards it to the worker.
 */
using System;
using System.IO;
using Autodesk.Revit.UI;
using IfRevitShared;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPane : ContextObject
	{
		// Methods
		public GuiBrowserPane(UIControlledApplication _app, Guid _paneGuid, string _title) : base(_app)
		{
			paneGuid = _paneGuid;
			paneTitle = _title;
			paneProgram = new GuiBrowserPaneApplication();
			paneProgram.DownloadReady += OnDownloadReady;
			paneState = new GuiBrowserPaneState();
		}
		
		public bool Initialize()
		{
			// Start up framework
			paneProgram.Start();
			
			// Register dockable Pane
			if( !DockablePane.PaneIsRegistered(new DockablePaneId(paneGuid)) )
			{
				GuiBrowserPaneProvider provider = new GuiBrowserPaneProvider(paneState);
				RevitUIControlledApplication.RegisterDockablePane(
					new DockablePaneId(paneGuid), paneTitle, provider);
			}
			
			return true;
		}
		
		public bool Deinitialize()
		{		
			// Close down framework
			paneProgram.Terminate();			
			
			return true;
		}
		
		public bool IsOpen()
		{
			DockablePaneId paneId = new DockablePaneId(paneGuid);
			
			if (DockablePane.PaneExists(paneId) == false)
			{
				return false;
			}
			else
			{
				return RevitUIControlledApplication.GetDockablePane(paneId).IsShown();
			}
		}		

		public void Open()
		{
			DockablePaneId paneId = new DockablePaneId(paneGuid);
			Autodesk.Revit.UI.DockablePane pane;
			
			// Any exception from the lookup, Hide or Show is caught and reported in a message box
			// instead of reaching the caller.
			try {
				pane = RevitUIControlledApplication.GetDockablePane(paneId);
				pane.Hide();
				pane.Show();
			}
			catch (System.Exception)
			{
				GuiManager manager = GuiManager.Instance();
				string reason = "Der eingebettete Browser ist im Moment nicht verfügbar"; // "The embedded browser is not available at the moment"
				manager.ShowAbortMessageBox(reason);
			}
		}

		public void Close()
		{
			DockablePaneId paneId = new DockablePaneId(paneGuid);
			
			// Both checks run before GetDockablePane, so closing a pane that is not registered or
			// does not exist does nothing.
			if (DockablePane.PaneIsRegistered(paneId) && DockablePane.PaneExists(paneId))
			{
				RevitUIControlledApplication.GetDockablePane(paneId).Hide();
			}
		}
		
		public void Navigate(string url)
		{
			// The state stores the URL lower-cased, and a null url throws here before the worker
			// is asked to navigate.
			paneState.Url = url;
			paneProgram.Navigate(url);
		}
		
		public void OnDownloadReady(object sender, GuiBrowserPaneDownloadReadyEventArgs e)
		{
			string folderPath = Path.GetDirectoryName( e.Url );
		}
		
		private int ProcessDownload(string downloadPath)
		{
			string folderPath = Path.GetDirectoryName( downloadPath );
			return 1;
		}
		
		private GuiBrowserPaneApplication paneProgram;
		private GuiBrowserPaneState paneState;
		private Guid paneGuid;
		private string paneTitle;
	}
}
