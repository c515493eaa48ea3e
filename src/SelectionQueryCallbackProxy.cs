using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System;
using System.Linq;

namespace Rentadex.BelriTia.Revit
{
  public abstract class SelectionQueryCallbackProxy : ContextObject
  {
    protected ScriptingRootProxy scriptingRoot;

    protected SelectionQueryCallbackProxy(ScriptingRootProxy root) : base(root.Helper)
    {
      scriptingRoot = root;
    }

    /// <summary>
    /// Both arguments arrive as raw pointers; the implementation must interpret them itself.
    /// </summary>
    public abstract String Execute(IntPtr queryPtr, IntPtr userDataPtr);

    /// <summary>
    /// The user picks elements in the active document with the filter; their ids come back
    /// separated by ';', an empty text when the pick is cancelled.
    /// </summary>
    protected String PickElementIds(ISelectionFilter filter)
    {
      try
      {
        return String.Join(";", RevitUIApplication.ActiveUIDocument.Selection.PickObjects(ObjectType.Element, filter).Select(r => r.ElementId.IntegerValue));
      }
      catch (Autodesk.Revit.Exceptions.OperationCanceledException)
      {
        return String.Empty;
      }
    }
  }
}
