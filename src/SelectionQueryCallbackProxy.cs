using Autodesk.Revit.DB;
using System;

namespace Rentadex.BelriTia.Revit
{
  public abstract class SelectionQueryCallbackProxy : ContextObject
  {
    protected ScriptingRootProxy scriptingRoot;

    /// <summary>
    /// Both arguments arrive as raw pointers; the implementation must interpret them itself.
    /// </summary>
    public abstract String Execute(IntPtr queryPtr, IntPtr userDataPtr);
  }
}
