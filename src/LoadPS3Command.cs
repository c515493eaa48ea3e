using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public partial class LoadPS3Command : Command
	{
		/// <summary>
		/// Passes the scripting root to the base constructor and does nothing else here.
		/// </summary>
		public LoadPS3Command(ScriptingRootProxy _scriptingRoot)
			: base(_scriptingRoot)
		{
		}
	}
}
