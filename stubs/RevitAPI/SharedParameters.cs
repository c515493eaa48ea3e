// Stand-in for Revit's API: the shared parameter file, read from Revit's plain tab-separated text format
// (*GROUP / *PARAM lines) named by Application.SharedParametersFilename.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.DB
{
	public class ExternalDefinition : Definition
	{
		internal ExternalDefinition(string name, ParameterType type, Guid guid, DefinitionGroup owner, string description)
		{
			Name = name; ParameterType = type; GUID = guid; OwnerGroup = owner; Description = description;
		}
		public Guid GUID { get; }
		public DefinitionGroup OwnerGroup { get; }
		public string Description { get; }
		/// <summary>
		/// Always true in this stub, because the PARAM line's VISIBLE column, the field after the
		/// group id, is never read; Revit reports the visibility stored in the file.
		/// </summary>
		public bool Visible => true;
	}

	public class Definitions : IEnumerable
	{
		internal readonly List<ExternalDefinition> items = new List<ExternalDefinition>();
		public Definition get_Item(string name) => items.FirstOrDefault(d => d.Name == name);
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class DefinitionGroup
	{
		internal DefinitionGroup(string name) { Name = name; }
		public string Name { get; }
		public Definitions Definitions { get; } = new Definitions();
	}

	public class DefinitionGroups : IEnumerable
	{
		internal readonly List<DefinitionGroup> items = new List<DefinitionGroup>();
		public DefinitionGroup get_Item(string name) => items.FirstOrDefault(g => g.Name == name);
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class DefinitionFile
	{
		internal DefinitionFile(string path) { Filename = path; }
		public string Filename { get; }
		public DefinitionGroups Groups { get; } = new DefinitionGroups();

		internal static DefinitionFile Read(string path)
		{
			DefinitionFile file = new DefinitionFile(path);
			Dictionary<string, DefinitionGroup> byId = new Dictionary<string, DefinitionGroup>();
			foreach (string line in File.ReadAllLines(path))
			{
				string[] f = line.Split('\t');
				if (f[0] == "GROUP" && f.Length >= 3)
				{
					DefinitionGroup g = new DefinitionGroup(f[2]);
					byId[f[1]] = g;
					file.Groups.items.Add(g);
				}
				else if (f[0] == "PARAM" && f.Length >= 6 && byId.TryGetValue(f[5], out DefinitionGroup owner))
				{
					ParameterType type = Enum.TryParse(UnitTable.TypeName(f[3]), true, out ParameterType t) ? t : ParameterType.Text;
					owner.Definitions.items.Add(new ExternalDefinition(f[2], type, new Guid(f[1]), owner, f.Length > 7 ? f[7] : string.Empty));
				}
			}
			return file;
		}
	}
}

namespace Autodesk.Revit.ApplicationServices
{
	public partial class Application
	{
		/// <summary>Null when no file is named or it does not exist, as in Revit.</summary>
		public DefinitionFile OpenSharedParameterFile()
		{
			if (string.IsNullOrEmpty(SharedParametersFilename) || !File.Exists(SharedParametersFilename)) return null;
			return DefinitionFile.Read(SharedParametersFilename);
		}
	}
}
