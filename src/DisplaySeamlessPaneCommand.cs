/*
 * Command that opens the seamless pane through the SeamlessManager singleton and returns 0.
 */
using System.Windows;


namespace Rentadex.BelriTia.Revit
{
    #region Revit-eigene Kommandos

    public class DisplaySeamlessPaneCommand : Command
    {
        #region Konstruktor

        public DisplaySeamlessPaneCommand(ScriptingRootProxy _scriptingRoot)
            : base(_scriptingRoot)
        {
        }
        #endregion

        /// <summary>
        /// The command holds no state besides the scripting root, so a clone is just a new command
        /// on that root.
        /// </summary>
        public override Command Clone()
        {
            return new DisplaySeamlessPaneCommand(scriptingRoot);
        }

        /// <summary>
        /// Opens the seamless pane.
        /// </summary>
        public override int Execute()
        {
            SeamlessManager.Instance().OpenSeamless();
            return 0;
        }
    }
    #endregion

}
