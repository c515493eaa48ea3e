/*
 * Abstract base for a window bound to a scripting root; subclasses close or raise it and report
 * its position and size as integers.
 */
namespace Rentadex.BelriTia.Revit
{
  public abstract class WindowProxy : ContextObject
  {
    protected ScriptingRootProxy scriptingRoot;

    protected WindowProxy(ScriptingRootProxy _scriptingRoot) : base(_scriptingRoot.Helper)
    {
      scriptingRoot = _scriptingRoot;
    }

    public abstract int Close();
    public abstract int Raise();
    public abstract int GetX();
    public abstract int GetY();
    public abstract int GetWidth();
    public abstract int GetHeight();
  }
}
