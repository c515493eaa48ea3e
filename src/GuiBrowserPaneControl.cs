/*
 * A WinForms control that embeds the worker's browser window inside the Revit pane. When the
 * control's handle is created and a worker is connected, it asks the worker for a new web view
 * window and reparents it into a panel that fills the control. Resizing the panel stretches that
 * window to match. Destroying the handle destroys the window. If no worker is connected at handle
 * creation, the panel stays empty.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using IfRevitShared;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPaneControl : UserControl
	{
		// Methods
		
		public GuiBrowserPaneControl()
		{
			this.InitializeComponent();			
			
			_configuration = new GuiBrowserPaneConfiguration();
			
			this.HandleCreated += new System.EventHandler(this.OnHandleCreated);
			this.HandleDestroyed += new System.EventHandler(this.OnHandleDestroyed);
		}

		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && _components != null) {
					_components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			//ControlContainer
			//
			this._hostPanel = new System.Windows.Forms.Panel();
			this._hostPanel.BackColor = System.Drawing.Color.Transparent;
			this._hostPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._hostPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._hostPanel.Location = new System.Drawing.Point(0, 0);
			this._hostPanel.TabIndex = 1;
			this._hostPanel.Resize += new System.EventHandler(this.OnResize);
			this.BackColor = System.Drawing.Color.Transparent;
			AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._hostPanel);
			this.ResumeLayout(true);
		}
		
		private void OnHandleCreated(object sender, EventArgs e)
		{
			if (Services.WebApplication != null)
			{
				_helperHWND = Services.WebApplication.CreateWebView();
				// Reparenting makes the worker's window a child of the panel, so it moves and
				// hides together with the pane.
				GuiNativeMethods.SetParent(_helperHWND, _hostPanel.Handle);
			}
		}
		
		private void OnHandleDestroyed(object sender, EventArgs e)
		{
			if (_helperHWND != System.IntPtr.Zero) {
				GuiNativeMethods.DestroyWindow(_helperHWND);
				_helperHWND = System.IntPtr.Zero;
			}
		}
		
		private void OnResize(object sender, EventArgs e)
		{
			if (_helperHWND != System.IntPtr.Zero) {
				int cx = _hostPanel.ClientSize.Width;
				int cy = _hostPanel.ClientSize.Height;
				// Placing the window at 0,0 with the panel's client size makes it fill the panel;
				// true asks for a repaint.
				GuiNativeMethods.MoveWindow(_helperHWND, 0, 0, cx, cy, true);
			}
		}
		
		private IContainer _components;
		private System.Windows.Forms.Panel _hostPanel;
		private GuiBrowserPaneConfiguration _configuration;
		
		private Process _helperProcess;
		private IntPtr _helperHWND;
		private EventHandler _helperExited;
	}
}
