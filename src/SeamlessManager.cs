/*
 * Owns a native seamless-process adapter and the pane that shows it, as a single process-wide
 * instance. InitInstance creates the manager once; the constructor allocates and constructs the
 * adapter, then picks an embedded or top-level pane from the Interface/EmbeddedSeamless option and
 * hands it the adapter. Teardown disposes the instance, which closes the pane before shutting
 * down, destructing and freeing the adapter, and clears the instance so a later InitInstance
 * builds a new one.
 */
using System;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public class SeamlessManager : IDisposable
	{
		private UIControlledApplication app;
		private Guid guid;
		private string title;
		private static SeamlessManager instance = null;
		private SeamlessPane pane;
		private unsafe ZalroRioCadProxies.SeamlessProcessAdapter* process;
		/// <summary>
		/// Later calls return the existing manager and ignore their arguments.
		/// </summary>
		public static SeamlessManager InitInstance(UIControlledApplication app, Guid guid, string title)
		{
			if (instance == null)
			{
				instance = new SeamlessManager(app, guid, title);
			}
			return instance;
		}
		public static SeamlessManager Instance()
		{
			return instance;
		}
		public static void Teardown()
		{
			instance?.Dispose();
			instance = null;
		}

		private unsafe SeamlessManager(UIControlledApplication _app, Guid _guid, string _title)
		{
			app = _app;
			guid = _guid;
			title = _title;
			// Allocates the 8-byte block first and constructs the adapter in place on it; if
			// allocation gives null, nothing is constructed and process stays null.
			ZalroRioCadProxies.SeamlessProcessAdapter* memory = ZalroRioCadProxies.SeamlessProcessAdapter.@new(8UL);
			ZalroRioCadProxies.SeamlessProcessAdapter* created = null;
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					created = ZalroRioCadProxies.SeamlessProcessAdapter.Construct(memory);
				}
				constructed = true;
			}
			finally
			{
				// The raw block is freed here only when Construct threw; after success the adapter
				// keeps it until ReleaseProcess.
				if (!constructed)
				{
					ZalroRioCadProxies.SeamlessProcessAdapter.delete(memory, 8UL);
				}
			}
			process = created;
			if (ConfigurationUtils.GetBooleanGlobalOption("Interface", "EmbeddedSeamless"))
			{
				pane = new EmbeddedSeamlessPane(app, guid, title, process);
			}
			else
			{
				pane = new TopLevelSeamlessPane(app, guid, title, process);
			}
		}

		private void DisposeManaged()
		{
			this.ReleaseProcess();
		}

		private unsafe void ReleaseProcess()
		{
			pane.Close();
			ZalroRioCadProxies.SeamlessProcessAdapter* current = process;
			if (current != null)
			{
				ZalroRioCadProxies.SeamlessProcessAdapter.Shutdown(current);
				ZalroRioCadProxies.SeamlessProcessAdapter* released = process;
				// Cleared before destruction, so a second release finds null and only closes the
				// pane again.
				process = null;
				if (released != null)
				{
					ZalroRioCadProxies.SeamlessProcessAdapter.Destruct(released);
					ZalroRioCadProxies.SeamlessProcessAdapter.delete(released, 8UL);
				}
			}
		}

		public bool IsSeamlessOpen()
		{
			return pane != null;
		}

		/// <summary>
		/// Opens the pane made at start-up.
		/// </summary>
		public void OpenSeamless()
		{
			pane.Open();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
			else
			{
				this.ReleaseProcess();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
