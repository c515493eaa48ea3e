using System.Windows;


namespace Rentadex.BelriTia.Revit
{
    #region Revit-eigene Kommandos

    /// <summary>
    /// Revit-specific command for the docked pane; it only passes the scripting root to the base
    /// class.
    /// </summary>
    public class DisplaySeamlessPaneCommand : Command
    {
        #region Konstruktor

        public DisplaySeamlessPaneCommand(ScriptingRootProxy _scriptingRoot)
            : base(_scriptingRoot)
        {
        }
        #endregion
    }
    #endregion

}
