/*
 * Holds the application, a source file path that starts empty, and one failures-processing
 * delegate made in the constructor, so the same delegate instance can both be added to an event
 * and removed from it.
 */
using System;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public class PopulatedFamilyDocumentBuilder
	{
		private UIApplication application;
		private string sourceFilePath;
		private EventHandler<FailuresProcessingEventArgs> eventHandler;
		public PopulatedFamilyDocumentBuilder(UIApplication _application)
		{
			application = _application;
			sourceFilePath = string.Empty;
			eventHandler = new EventHandler<FailuresProcessingEventArgs>(this.OnFailuresProcessing);
		}

		private void OnFailuresProcessing(object sender, FailuresProcessingEventArgs args)
		{
			// Only warnings are deleted; errors stay in the accessor for Revit's usual failure
			// handling.
			args.GetFailuresAccessor().DeleteAllWarnings();
		}
	}
}
