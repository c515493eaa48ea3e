using Autodesk.Revit.DB;
using System;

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
  }
}
