/*
 * Abstract base for named attributes tied to a scripting root and a Revit document. Subclasses
 * supply the name, validity, nested attributes, type and class codes, value reading and writing,
 * and read-only state, while this class fixes how instances are ordered.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
  public abstract class AttributeProxy : ContextObject, IComparable<AttributeProxy>
  {
    protected ScriptingRootProxy scriptingRoot;
    protected Document document;

    public enum AttributeTypes
    {
      Other
    }

    public enum AttributeClasses
    {
      Constant
    }

    protected AttributeProxy(ScriptingRootProxy _scriptingRoot, Document _document) : base(_scriptingRoot.Helper)
    {
      scriptingRoot = _scriptingRoot;
      document = _document;
    }

    /// <summary>
    /// Attributes sort by name, ordinal.
    /// </summary>
    public int CompareTo(AttributeProxy other)
    {
      // Ordinal comparison compares code units, so "Zeta" sorts before "alpha" because 'Z' (90) is
      // below 'a' (97).
      return String.CompareOrdinal(GetName(), other.GetName());
    }

    public abstract bool IsValid();
    public abstract String GetName();
    public abstract IList<AttributeProxy> GetAttributes();
    public abstract int GetAttributeType();
    public abstract int GetAttributeClass();
    public abstract object GetValue();
    public abstract int SetValue(object value);
    public abstract bool IsReadOnly();
  }
}
