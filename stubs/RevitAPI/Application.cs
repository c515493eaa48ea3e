// Stand-in for Revit's API: the application objects. Documents are opened from their file name only; the
// shared parameter file is Revit's plain text format.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
	public enum LanguageType { Unknown = -1, English_USA = 0, German = 1, French = 2 }

	public partial class ControlledApplication
	{
		internal ControlledApplication(Application application) { Application = application; }
		internal Application Application { get; }
		public LanguageType Language => Application.Language;
		public string VersionNumber => Application.VersionNumber;
		public event EventHandler<FailuresProcessingEventArgs> FailuresProcessing { add => Application.FailuresProcessing += value; remove => Application.FailuresProcessing -= value; }
	}

	public partial class Application
	{
		private readonly List<Document> documents = new List<Document>();
		public Application() { ControlledApplication = new ControlledApplication(this); }
		internal ControlledApplication ControlledApplication { get; }
		/// <summary>
		/// In this stub Language can be set and starts as German, while in Revit it is read-only
		/// and reports the language the session runs in.
		/// </summary>
		public LanguageType Language { get; set; } = LanguageType.German;
		/// <summary>
		/// Fixed at 2024 here, whereas Revit reports the version of the running installation.
		/// </summary>
		public string VersionNumber => "2024";
		public string SharedParametersFilename { get; set; } = string.Empty;
		public DocumentSet Documents { get { DocumentSet s = new DocumentSet(); foreach (Document d in documents) s.Insert(d); return s; } }
		public event EventHandler<FailuresProcessingEventArgs> FailuresProcessing;

		internal void RaiseFailuresProcessing(Document document) => FailuresProcessing?.Invoke(this, new FailuresProcessingEventArgs(new FailuresAccessor(document)));

		/// <summary>Opens a document by path (`.rfa` a family document, else a project); an open one is returned again.</summary>
		public Document OpenDocumentFile(string fileName)
		{
			Document open = documents.FirstOrDefault(d => string.Equals(d.PathName, fileName, StringComparison.OrdinalIgnoreCase));
			if (open != null) return open;
			if (!System.IO.File.Exists(fileName)) throw new Autodesk.Revit.Exceptions.FileNotFoundException("The file " + fileName + " does not exist.");
			Document document = new Document(this, fileName, fileName.EndsWith(".rfa", StringComparison.OrdinalIgnoreCase));
			if (document.IsFamilyDocument) document.ReadFamilyFile();
			documents.Add(document);
			return document;
		}

		internal void CloseDocument(Document document) => documents.Remove(document);
	}

	public class DocumentSet : System.Collections.IEnumerable
	{
		private readonly List<Document> items = new List<Document>();
		public bool Insert(Document d) { items.Add(d); return true; }
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
	}
}
