// Stand-in for Revit's API: documents, elements, parameters and transactions kept in memory.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public class ElementId : IComparable<ElementId>
	{
		public static readonly ElementId InvalidElementId = new ElementId(-1);
		public ElementId(int id) { IntegerValue = id; }
		public int IntegerValue { get; }
		public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);
		public override bool Equals(object obj) => obj is ElementId o && o.IntegerValue == IntegerValue;
		public override int GetHashCode() => IntegerValue;
		public override string ToString() => IntegerValue.ToString();
		public static bool operator ==(ElementId a, ElementId b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
		public static bool operator !=(ElementId a, ElementId b) => !(a == b);
	}

	public partial class Element
	{
		private readonly List<Parameter> parameters = new List<Parameter>();
		private string name = string.Empty;
		public Document Document { get; internal set; }
		public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
		public virtual string Name { get => name; set { Document?.Record(this, "Name", name); name = value; } }
		public Category Category { get; set; }
		public bool IsValidObject => Document != null && Document.Contains(this);
		public ParameterSet Parameters { get { ParameterSet s = new ParameterSet(); foreach (Parameter p in parameters) s.Insert(p); return s; } }
		public Parameter LookupParameter(string name) => parameters.FirstOrDefault(p => p.Definition.Name == name);
		public Parameter get_Parameter(BuiltInParameter id) => parameters.FirstOrDefault(p => p.BuiltIn == id);
		public Parameter AddParameter(Definition definition) { Parameter p = new Parameter(this, definition); parameters.Add(p); return p; }
		internal void RemoveParameter(Parameter p) => parameters.Remove(p);
		public virtual ElementId GetTypeId() => ElementId.InvalidElementId;
		public override string ToString() => GetType().Name + " " + Id + " '" + Name + "'";
	}

	public class ElementType : Element { }

	public partial class Category
	{
		public Category(string name, BuiltInCategory id) { Name = name; BuiltIn = id; Id = new ElementId((int)id); }
		public string Name { get; }
		public ElementId Id { get; }
		public BuiltInCategory BuiltIn { get; }
		public static Category GetCategory(Document document, BuiltInCategory id) => document.Settings.Categories.get_Item(id);
	}

	public class Categories : IEnumerable
	{
		private readonly Dictionary<BuiltInCategory, Category> items = new Dictionary<BuiltInCategory, Category>();
		/// <summary>
		/// A category is made on first request for any id, and its name is the enum member without
		/// the OST_ prefix (GenericModel), unlike Revit, where categories carry display names such
		/// as Generic Models.
		/// </summary>
		public Category get_Item(BuiltInCategory id) { if (!items.TryGetValue(id, out Category c)) items[id] = c = new Category(id.ToString().Replace("OST_", string.Empty), id); return c; }
		public Category get_Item(string name) => items.Values.FirstOrDefault(c => c.Name == name) ?? (Enum.TryParse("OST_" + name.Replace(" ", string.Empty), out BuiltInCategory id) ? get_Item(id) : null);
		public IEnumerator GetEnumerator() => items.Values.GetEnumerator();
	}

	public class Settings { public Categories Categories { get; } = new Categories(); }

	/// <summary>Failures posted while a transaction is open are handed to its preprocessor on commit.</summary>
	public partial class Document
	{
		private readonly SortedDictionary<int, Element> elements = new SortedDictionary<int, Element>();
		private List<Action> undo;
		internal readonly List<FailureMessage> failures = new List<FailureMessage>();
		private int nextId = 1000;

		/// <summary>
		/// This constructor is public here, unlike Revit, where Document has no public constructor
		/// and documents are opened or created through the application.
		/// </summary>
		public Document(Autodesk.Revit.ApplicationServices.Application application, string pathName, bool isFamilyDocument)
		{
			Application = application;
			PathName = pathName ?? string.Empty;
			IsFamilyDocument = isFamilyDocument;
			if (isFamilyDocument) FamilyManager = new FamilyManager(this);
		}

		public Autodesk.Revit.ApplicationServices.Application Application { get; }
		public string PathName { get; internal set; }
		public string Title => System.IO.Path.GetFileNameWithoutExtension(PathName);
		public bool IsFamilyDocument { get; }
		public bool IsModified { get; internal set; }
		public bool IsModifiable => undo != null;
		public FamilyManager FamilyManager { get; }
		public Family OwnerFamily { get; internal set; }
		public Settings Settings { get; } = new Settings();
		public View ActiveView { get; internal set; }
		public IEnumerable<Element> Elements => elements.Values.ToList();

		public Element GetElement(ElementId id) => id != null && elements.TryGetValue(id.IntegerValue, out Element e) ? e : null;
		public Element GetElement(Reference reference) => reference == null ? null : GetElement(reference.ElementId);
		internal bool Contains(Element e) => e.Id != null && elements.TryGetValue(e.Id.IntegerValue, out Element f) && ReferenceEquals(e, f);

		/// <summary>Adds an element; only allowed while a transaction is open, as in Revit.</summary>
		public T AddElement<T>(T element) where T : Element
		{
			RequireTransaction();
			element.Document = this;
			element.Id = new ElementId(nextId++);
			elements[element.Id.IntegerValue] = element;
			undo.Add(() => elements.Remove(element.Id.IntegerValue));
			return element;
		}

		public ICollection<ElementId> Delete(ElementId id)
		{
			RequireTransaction();
			List<ElementId> deleted = new List<ElementId>();
			Element e = GetElement(id);
			if (e == null) throw new Autodesk.Revit.Exceptions.ArgumentException("The element does not exist in the document.");
			foreach (Element dependent in elements.Values.Where(d => d.DependsOn(e)).ToList())
				deleted.AddRange(Delete(dependent.Id));
			elements.Remove(id.IntegerValue);
			undo.Add(() => elements[id.IntegerValue] = e);
			deleted.Add(id);
			return deleted;
		}

		public ICollection<ElementId> Delete(ICollection<ElementId> ids) => ids.SelectMany(Delete).ToList();

		/// <summary>Records the old value of a member so a rollback can restore it.</summary>
		internal void Record(object owner, string member, object oldValue)
		{
			if (undo == null) { if (owner is Element e && Contains(e)) throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException(); return; }
			System.Reflection.FieldInfo field = null;
			for (Type t = owner.GetType(); t != null && field == null; t = t.BaseType)
				field = t.GetField(char.ToLowerInvariant(member[0]) + member.Substring(1), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
			undo.Add(() => field.SetValue(owner, oldValue));
		}

		internal void RecordUndo(Action action) { if (undo != null) undo.Add(action); }

		internal void RequireTransaction()
		{
			if (undo == null) throw new Autodesk.Revit.Exceptions.ModificationOutsideTransactionException();
		}

		internal void BeginChanges() { if (undo != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A transaction is already open."); undo = new List<Action>(); failures.Clear(); }
		internal void EndChanges(bool keep)
		{
			List<Action> log = undo;
			undo = null;
			if (!keep) for (int i = log.Count - 1; i >= 0; --i) log[i]();
			else if (log.Count > 0) IsModified = true;
			failures.Clear();
		}

		public void PostFailure(FailureMessage message) { RequireTransaction(); failures.Add(message); }

		/// <summary>
		/// Here saveModified is ignored, nothing is written and the result is always true, unlike
		/// Revit, where passing true saves a modified document before closing it.
		/// </summary>
		public bool Close(bool saveModified) { Application.CloseDocument(this); return true; }
		public bool Close() => Close(true);
		/// <summary>
		/// Here this only clears IsModified and writes no file, unlike Revit, where Save writes the
		/// document to its path.
		/// </summary>
		public void Save() { IsModified = false; }
		public override string ToString() => (IsFamilyDocument ? "family " : "project ") + PathName;
	}

	public partial class Element
	{
		/// <summary>True when this element cannot stand without the other one (an instance of a deleted type).</summary>
		internal virtual bool DependsOn(Element other) => false;
	}

	public class ParameterSet : IEnumerable
	{
		private readonly List<Parameter> items = new List<Parameter>();
		public bool Insert(Parameter p) { items.Add(p); return true; }
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class ElementSet : IEnumerable
	{
		private readonly List<Element> items = new List<Element>();
		public bool Insert(Element e) { items.Add(e); return true; }
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class CategorySet : IEnumerable
	{
		private readonly List<Category> items = new List<Category>();
		public bool Insert(Category c) { items.Add(c); return true; }
		public int Size => items.Count;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class FilteredElementCollector : IEnumerable<Element>
	{
		private IEnumerable<Element> items;
		/// <summary>
		/// Here elements can be enumerated with no filter applied, unlike Revit, which throws when
		/// elements are taken from a collector before at least one filter is set.
		/// </summary>
		public FilteredElementCollector(Document document) { items = document.Elements; }
		public FilteredElementCollector OfClass(Type type) { items = items.Where(type.IsInstanceOfType); return this; }
		public FilteredElementCollector OfCategory(BuiltInCategory category) { items = items.Where(e => e.Category != null && e.Category.BuiltIn == category); return this; }
		public FilteredElementCollector WhereElementIsNotElementType() { items = items.Where(e => !(e is ElementType)); return this; }
		public FilteredElementCollector WhereElementIsElementType() { items = items.Where(e => e is ElementType); return this; }
		public IList<Element> ToElements() => items.ToList();
		public ICollection<ElementId> ToElementIds() => items.Select(e => e.Id).ToList();
		public Element FirstElement() => items.FirstOrDefault();
		public IEnumerator<Element> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}

namespace Autodesk.Revit.Exceptions
{
	/// <summary>
	/// Each of these derives from its System namesake, so a catch for System.ArgumentException also
	/// catches the Revit one here, unlike Revit, where all of them derive from
	/// Autodesk.Revit.Exceptions.ApplicationException.
	/// </summary>
	public class ApplicationException : System.ApplicationException { public ApplicationException(string message) : base(message) { } }
	public class ArgumentException : System.ArgumentException { public ArgumentException(string message) : base(message) { } }
	public class InvalidOperationException : System.InvalidOperationException { public InvalidOperationException(string message) : base(message) { } }
	public class ModificationOutsideTransactionException : InvalidOperationException { public ModificationOutsideTransactionException() : base("Modification of the document is forbidden outside a transaction.") { } }
	public class OperationCanceledException : System.OperationCanceledException { public OperationCanceledException(string message) : base(message) { } }
	public class FileNotFoundException : ArgumentException { public FileNotFoundException(string message) : base(message) { } }
}
