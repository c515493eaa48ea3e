namespace Rentadex.BelriTia.Revit
{
	public partial class PlaceDocumentCommand : Command
	{
		/// <summary>
		/// Passes the scripting root to the base constructor and does nothing else here.
		/// </summary>
		public PlaceDocumentCommand(ScriptingRootProxy _scriptingRoot)
			: base(_scriptingRoot)
		{
		}
	}
}
