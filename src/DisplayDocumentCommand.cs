namespace Rentadex.BelriTia.Revit
{
	public partial class DisplayDocumentCommand : Command
	{
		/// <summary>
		/// Passes the scripting root to the base constructor and does nothing else here.
		/// </summary>
		public DisplayDocumentCommand(ScriptingRootProxy _scriptingRoot)
			: base(_scriptingRoot)
		{
		}
	}
}
