using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    /// <summary>
    /// Adds no behavior beyond the base command constructor.
    /// </summary>
    public class BrowserNavigateCommand : Command
    {
        public BrowserNavigateCommand(ScriptingRootProxy _scriptingRoot)
            : base(_scriptingRoot)
        {
        }
    }
}
