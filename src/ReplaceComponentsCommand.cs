namespace Rentadex.BelriTia.Revit
{
	public partial class ReplaceComponentsCommand : Command
	{
		/// <summary>
		/// Passes the scripting root to the base constructor and does nothing else here.
		/// </summary>
		public ReplaceComponentsCommand(ScriptingRootProxy _scriptingRoot)
			: base(_scriptingRoot)
		{
		}
	}
}
