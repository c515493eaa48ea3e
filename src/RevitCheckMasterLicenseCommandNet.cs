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

		public override Command Clone()
		{
			return new RevitCheckMasterLicenseCommandNet(scriptingRoot);
		}

		/// <summary>
		/// 0 when the licence service grants the master licence; otherwise its refusal is shown.
		/// </summary>
		public override int Execute()
		{
			string reason;
			if (Module1.CheckMasterLicense(out reason))
			{
				return 0;
			}
			GuiManager.Instance().ShowAbortMessageBox(reason);
			return 1;
		}
	}
}
