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

        public override Command Clone()
        {
            return new BrowserNavigateCommand(scriptingRoot);
        }

        /// <summary>
        /// Navigates the browser pane to the CAD command's Url and opens it; without a Url it opens
        /// at its last URL. 0 when the pane is open afterwards.
        /// </summary>
        public override int Execute()
        {
            GuiManager manager = GuiManager.Instance();
            string url = GetCommandValue("Url");
            if (url != null)
            {
                manager.BrowserNavigate(url);
            }
            return manager.BrowserPaneOpen() ? 0 : 1;
        }
    }
}
