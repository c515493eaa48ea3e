/*
 * Revit external-application entry point: start-up initializes the plugin instance with the
 * controlled application, shutdown tears it down, and both report success; Dispose has nothing to
 * release.
 */
using System;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public class RevitPluginLoaderNet : IExternalApplication, IDisposable
	{
		public RevitPluginLoaderNet()
		{
		}

		public virtual Result OnStartup(UIControlledApplication application)
		{
			RevitPluginNet.InitInstance(application);
			return Result.Succeeded;
		}

		public virtual Result OnShutdown(UIControlledApplication application)
		{
			RevitPluginNet.Teardown();
			return Result.Succeeded;
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
