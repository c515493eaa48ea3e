using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	public partial class RevitCheckMasterLicenseCommandNet : Command
	{
		/// <summary>
		/// Passes the scripting root to the base constructor and does nothing else here.
		/// </summary>
		public RevitCheckMasterLicenseCommandNet(ScriptingRootProxy scriptingRoot) : base(scriptingRoot)
		{
		}
	}
}
