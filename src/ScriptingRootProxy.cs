using System;

using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public partial class ScriptingRootProxy : ContextObject, IDisposable
	{
		/// <summary>
		/// Makes its own InvokeHelper, so it must be created at start-up.
		/// </summary>
		public ScriptingRootProxy(UIControlledApplication application) : base(application)
		{
		}

		private void DisposeManaged()
		{
			RevitPluginNet.DestroyInstance();
			RevitUIControlledApplication = null;
		}

		/// <summary>
		/// Only an explicit Dispose destroys the plugin instance and clears the application. When
		/// called from a finalizer it does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.DisposeManaged();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
