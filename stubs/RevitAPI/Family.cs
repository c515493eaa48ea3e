// Stand-in for Revit's API: parameters, families, family types and instances, kept in memory. Values are
// stored in Revit's internal units; text values go through the plain unit table in Units.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum StorageType { None, Integer, Double, String, ElementId }

	public abstract class Definition
	{
		public string Name { get; protected set; }
		public ParameterType ParameterType { get; protected set; } = ParameterType.Text;
		public BuiltInParameterGroup ParameterGroup { get; set; } = BuiltInParameterGroup.PG_DATA;
		internal StorageType StorageType => UnitTable.StorageOf(ParameterType);
	}

	public class InternalDefinition : Definition
	{
		public InternalDefinition(string name, ParameterType type) { Name = name; ParameterType = type; }
		public BuiltInParameter BuiltInParameter { get; internal set; } = BuiltInParameter.INVALID;
	}

	public partial class Parameter
	{
		private object value;
		internal Parameter(Element owner, Definition definition) { Element = owner; Definition = definition; value = UnitTable.DefaultOf(definition.StorageType); }
		public Element Element { get; }
		public Definition Definition { get; }
		/// <summary>
		/// Here IsReadOnly is settable, unlike Revit, where it has only a getter and follows from
		/// the parameter itself.
		/// </summary>
		public bool IsReadOnly { get; set; }
		public bool IsShared => Definition is ExternalDefinition;
		public Guid GUID => Definition is ExternalDefinition d ? d.GUID : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is not shared.");
		public StorageType StorageType => Definition.StorageType;
		internal BuiltInParameter BuiltIn => Definition is InternalDefinition d ? d.BuiltInParameter : BuiltInParameter.INVALID;
		public bool HasValue => value != null;
		public string AsString() => value as string;
		public int AsInteger() => value is int i ? i : 0;
		public double AsDouble() => value is double d ? d : 0.0;
		public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;
		public string AsValueString() => UnitTable.Format(Definition.ParameterType, value);
		public bool Set(string v) { return Store(StorageType == StorageType.String ? v : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter does not store text.")); }
		public bool Set(int v) { return Store(StorageType == StorageType.Integer ? v : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter does not store an integer.")); }
		public bool Set(double v) { return Store(StorageType == StorageType.Double ? v : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter does not store a number.")); }
		public bool Set(ElementId v) { return Store(StorageType == StorageType.ElementId ? v : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter does not store an element id.")); }
		/// <summary>Text with its units, as the user would type it.</summary>
		public bool SetValueString(string text) { return Store(UnitTable.Parse(Definition.ParameterType, text)); }
		private bool Store(object v)
		{
			if (IsReadOnly) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is read-only.");
			Element.Document?.RequireTransaction();
			object old = value;
			Element.Document?.RecordUndo(() => value = old);
			value = v;
			return true;
		}
	}

	public class Family : Element
	{
		internal readonly List<FamilySymbol> symbols = new List<FamilySymbol>();
		public Category FamilyCategory { get; set; }
		internal string PathName { get; set; }
		public ISet<ElementId> GetFamilySymbolIds() => new HashSet<ElementId>(symbols.Where(s => s.IsValidObject).Select(s => s.Id));
		/// <summary>
		/// These are fixed values here, unlike Revit, where they depend on the family; an in-place
		/// family reports IsInPlace as true.
		/// </summary>
		public bool IsEditable => true;
		public bool IsInPlace => false;
	}

	public class FamilySymbol : ElementType
	{
		public Family Family { get; internal set; }
		public string FamilyName => Family?.Name ?? string.Empty;
		public bool IsActive { get; private set; }
		public void Activate() { if (!IsActive) { Document.RequireTransaction(); IsActive = true; Document.RecordUndo(() => IsActive = false); } }
		internal override bool DependsOn(Element other) => other == Family;
	}

	public class FamilyInstance : Element
	{
		private FamilySymbol symbol;
		public FamilySymbol Symbol { get => symbol; set { Document.RequireTransaction(); FamilySymbol old = symbol; Document.RecordUndo(() => symbol = old); symbol = value; } }
		internal void SetInitialSymbol(FamilySymbol s) { symbol = s; }
		public XYZ Location { get; internal set; } = XYZ.Zero;
		public Element Host { get; internal set; }
		public override ElementId GetTypeId() => symbol?.Id ?? ElementId.InvalidElementId;
		public Element ChangeTypeId(ElementId typeId) { Symbol = (FamilySymbol)Document.GetElement(typeId); return this; }
		internal override bool DependsOn(Element other) => other == symbol;
	}

	public class FamilyType
	{
		internal readonly Dictionary<FamilyParameter, object> values = new Dictionary<FamilyParameter, object>();
		internal FamilyType(string name) { Name = name; }
		public string Name { get; internal set; }
		public bool HasValue(FamilyParameter p) => values.TryGetValue(p, out object v) && v != null;
		public string AsString(FamilyParameter p) => values.TryGetValue(p, out object v) ? v as string : null;
		public int? AsInteger(FamilyParameter p) => values.TryGetValue(p, out object v) && v is int i ? i : (int?)null;
		public double? AsDouble(FamilyParameter p) => values.TryGetValue(p, out object v) && v is double d ? d : (double?)null;
		public ElementId AsElementId(FamilyParameter p) => values.TryGetValue(p, out object v) ? v as ElementId : null;
		public string AsValueString(FamilyParameter p) => values.TryGetValue(p, out object v) ? UnitTable.Format(p.Definition.ParameterType, v) : null;
	}

	public class FamilyTypeSet : IEnumerable
	{
		private readonly List<FamilyType> items;
		internal FamilyTypeSet(IEnumerable<FamilyType> types) { items = types.ToList(); }
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class FamilyParameter
	{
		internal FamilyParameter(Definition definition, bool isInstance) { Definition = definition; IsInstance = isInstance; }
		public Definition Definition { get; internal set; }
		public bool IsInstance { get; internal set; }
		public bool IsShared => Definition is ExternalDefinition;
		public Guid GUID => Definition is ExternalDefinition d ? d.GUID : throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is not shared.");
		public bool IsReadOnly => false;
		public bool IsDeterminedByFormula => !string.IsNullOrEmpty(Formula);
		public string Formula { get; internal set; }
		public StorageType StorageType => Definition.StorageType;
		public ElementId Id { get; internal set; }
	}

	public class FamilyParameterSet : IEnumerable
	{
		private readonly List<FamilyParameter> items;
		internal FamilyParameterSet(IEnumerable<FamilyParameter> p) { items = p.ToList(); }
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	/// <summary>The family document's parameters and types; the current type's values change through Set.</summary>
	public partial class FamilyManager
	{
		private readonly Document document;
		private readonly List<FamilyParameter> parameters = new List<FamilyParameter>();
		private readonly List<FamilyType> types = new List<FamilyType>();
		private FamilyType current;
		private int nextId = -2000;
		internal FamilyManager(Document d) { document = d; }

		public FamilyParameterSet Parameters => new FamilyParameterSet(parameters);
		public IList<FamilyParameter> GetParameters() => parameters.ToList();
		public FamilyTypeSet Types => new FamilyTypeSet(types);
		public FamilyType CurrentType { get => current; set { document.RequireTransaction(); FamilyType old = current; document.RecordUndo(() => current = old); current = value; } }
		public FamilyParameter get_Parameter(string name) => parameters.FirstOrDefault(p => p.Definition.Name == name);
		public FamilyParameter get_Parameter(Definition definition) => parameters.FirstOrDefault(p => p.Definition == definition || p.Definition.Name == definition.Name);
		public FamilyParameter get_Parameter(Guid guid) => parameters.FirstOrDefault(p => p.IsShared && p.GUID == guid);

		public FamilyType NewType(string typeName)
		{
			document.RequireTransaction();
			if (types.Any(t => t.Name == typeName)) throw new Autodesk.Revit.Exceptions.ArgumentException("The type name " + typeName + " is already in use.");
			FamilyType type = new FamilyType(typeName);
			if (current != null) foreach (var kv in current.values) type.values[kv.Key] = kv.Value;
			types.Add(type);
			FamilyType old = current;
			document.RecordUndo(() => { types.Remove(type); current = old; });
			current = type;
			return type;
		}

		public FamilyParameter AddParameter(string name, BuiltInParameterGroup group, ParameterType type, bool isInstance)
		{
			return Add(new InternalDefinition(name, type) { ParameterGroup = group }, isInstance);
		}

		public FamilyParameter AddParameter(ExternalDefinition definition, BuiltInParameterGroup group, bool isInstance)
		{
			if (definition == null) throw new Autodesk.Revit.Exceptions.ArgumentException("The definition is null.");
			definition.ParameterGroup = group;
			return Add(definition, isInstance);
		}

		private FamilyParameter Add(Definition definition, bool isInstance)
		{
			document.RequireTransaction();
			if (get_Parameter(definition.Name) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("A parameter named " + definition.Name + " already exists.");
			FamilyParameter p = new FamilyParameter(definition, isInstance) { Id = new ElementId(nextId--) };
			parameters.Add(p);
			document.RecordUndo(() => parameters.Remove(p));
			return p;
		}

		/// <summary>Turns a family parameter into the shared one, keeping its values.</summary>
		public FamilyParameter ReplaceParameter(FamilyParameter currentParameter, ExternalDefinition definition, BuiltInParameterGroup group, bool isInstance)
		{
			document.RequireTransaction();
			if (get_Parameter(definition.Name) is FamilyParameter clash && clash != currentParameter) throw new Autodesk.Revit.Exceptions.ArgumentException("A parameter named " + definition.Name + " already exists.");
			Definition oldDefinition = currentParameter.Definition;
			bool oldInstance = currentParameter.IsInstance;
			document.RecordUndo(() => { currentParameter.Definition = oldDefinition; currentParameter.IsInstance = oldInstance; });
			definition.ParameterGroup = group;
			currentParameter.Definition = definition;
			currentParameter.IsInstance = isInstance;
			return currentParameter;
		}

		public void Set(FamilyParameter p, string v) => Store(p, v, StorageType.String);
		public void Set(FamilyParameter p, int v) => Store(p, v, StorageType.Integer);
		public void Set(FamilyParameter p, double v) => Store(p, v, StorageType.Double);
		public void Set(FamilyParameter p, ElementId v) => Store(p, v, StorageType.ElementId);
		public void SetValueString(FamilyParameter p, string text) => Store(p, UnitTable.Parse(p.Definition.ParameterType, text), p.StorageType);
		/// <summary>
		/// Here the formula is stored as given without parsing, unlike Revit, which throws an
		/// ArgumentException for a formula it cannot evaluate.
		/// </summary>
		public void SetFormula(FamilyParameter p, string formula) { document.RequireTransaction(); string old = p.Formula; document.RecordUndo(() => p.Formula = old); p.Formula = formula; }

		/// <summary>
		/// Here a parameter with a formula still takes a stored value, unlike Revit, which throws
		/// an InvalidOperationException when setting a parameter that is determined by a formula.
		/// </summary>
		private void Store(FamilyParameter p, object v, StorageType storage)
		{
			document.RequireTransaction();
			if (current == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The family has no current type.");
			if (p.StorageType != storage) throw new Autodesk.Revit.Exceptions.ArgumentException("The value does not fit the storage type of " + p.Definition.Name + ".");
			FamilyType type = current;
			bool had = type.values.TryGetValue(p, out object old);
			document.RecordUndo(() => { if (had) type.values[p] = old; else type.values.Remove(p); });
			type.values[p] = v;
		}
	}
}
