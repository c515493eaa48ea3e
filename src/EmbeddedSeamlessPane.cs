using Autodesk.Revit.UI;
using System;
using System.Runtime.InteropServices;
using ZalroRioCadProxies;

namespace Rentadex.BelriTia.Revit
{
	public class EmbeddedSeamlessPane : SeamlessPane
	{
		public unsafe EmbeddedSeamlessPane(UIControlledApplication _app, Guid _paneGuid, string _title, SeamlessProcessAdapter* _process) : base(_app)
		{
			this.paneGuid = _paneGuid;
			this.title = _title;
			this.state = new EmbeddedSeamlessState();
			this.process = _process;
			// Dockable panes must be registered while the add-in starts up, so this constructor
			// belongs in start-up code.
			base.RevitUIControlledApplication.RegisterDockablePane(new DockablePaneId(this.paneGuid), this.title, new EmbeddedSeamlessPaneProvider(this.state));
		}

		/// <summary>
		/// Shows the dockable pane while a document is active.
		/// </summary>
		public override void Open()
		{
			if (this.IsAvailable())
			{
				base.RevitUIControlledApplication.GetDockablePane(new DockablePaneId(this.paneGuid)).Show();
			}
		}

		public override void Close()
		{
			DockablePaneId paneId = new DockablePaneId(this.paneGuid);
			if (DockablePane.PaneExists(paneId))
			{
				base.RevitUIControlledApplication.GetDockablePane(paneId).Hide();
			}
		}

		/// <summary>
		/// Outside the host thread this re-invokes itself through the helper; true only while a
		/// document is active.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsAvailable()
		{
			bool available;
			if (base.Helper.InvokeRequired)
			{
				available = base.Helper.Invoke<bool>(this, "IsAvailable");
			}
			else
			{
				available = (base.RevitUIApplication.ActiveUIDocument != null);
			}
			return available;
		}

		private Guid paneGuid;

		private string title;

		private EmbeddedSeamlessState state;

		private unsafe SeamlessProcessAdapter* process;
	}
}
