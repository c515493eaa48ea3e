/*
 * Declares a connector-family record and a part-library builder that starts with imperial units
 * and an empty source folder; the record's fields are plain public slots, null until something
 * sets them.
 */
using System.Collections.Generic;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	internal class ConnectorFamilyDesc
	{
		public string SystemType;
		public List<string> FamilyInstances;
		public List<string> ParameterNames;
		public Dictionary<string, bool> ParameterVaryings;
		public Dictionary<string, ConnectorDesc> ParameterValues;
		public FamilyInstance HostElement;
		public ConnectorElement ConnectorElement;
		public XYZ HostDisplacement;
	}

	public class PartLibraryDocumentBuilder
	{
		private UIApplication application;
		private UnitSystem unitSystem;
		private string sourceFolder;

		public PartLibraryDocumentBuilder(UIApplication _application)
		{
			application = _application;
			unitSystem = UnitSystem.Imperial;
			sourceFolder = string.Empty;
		}
	}
}
