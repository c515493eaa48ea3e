/*
 * Window proxy for the application, built on the shared scripting root.
 */
namespace Rentadex.BelriTia.Revit
{
	public class ApplicationWindowProxy : WindowProxy
	{
		public ApplicationWindowProxy(ScriptingRootProxy _scriptingRoot) : base(_scriptingRoot)
		{
		}
	}
}
