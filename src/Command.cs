namespace Rentadex.BelriTia.Revit
{
	public abstract partial class Command : ContextObject
	{
		protected ScriptingRootProxy scriptingRoot;
		protected unsafe ZalroRioCadProxies.cadCommandC* command;

		protected Command(ScriptingRootProxy scriptingRoot) : base(scriptingRoot.Helper)
		{
			this.scriptingRoot = scriptingRoot;
		}

		/// <summary>
		/// The named value of the bound CAD command, or null when none is bound or it lacks the value.
		/// </summary>
		protected unsafe string GetCommandValue(string name)
		{
			return command == null ? null : ZalroRioCadProxies.cadCommandC.GetValue(command, name);
		}

		/// <summary>
		/// The active document for a command that works with the file its CAD command names
		/// (Document); null after saying which of the two is missing.
		/// </summary>
		protected Autodesk.Revit.UI.UIDocument GetActiveDocumentFor(out string path)
		{
			path = GetCommandValue("Document");
			Autodesk.Revit.UI.UIDocument uiDocument = RevitUIApplication.ActiveUIDocument;
			if (string.IsNullOrEmpty(path) || uiDocument == null)
			{
				GuiManager.Instance().ShowAbortMessageBox(uiDocument == null ? "Kein aktives Dokument" : "Kein Dokument angegeben");
				return null;
			}
			return uiDocument;
		}

		/// <summary>
		/// A document command's failure: rolls back its transaction where it was started, shows the
		/// message and gives 1.
		/// </summary>
		protected int Abort(Autodesk.Revit.DB.Transaction transaction, System.Exception ex)
		{
			if (transaction.HasStarted())
			{
				transaction.RollBack();
			}
			GuiManager.Instance().ShowAbortMessageBox(ex.Message);
			return 1;
		}

		public abstract Command Clone();
		public abstract int Execute();

		/// <summary>
		/// Virtual so subclasses can react to binding. The base only stores the pointer.
		/// </summary>
		public virtual unsafe void BindCommand(ZalroRioCadProxies.cadCommandC* command)
		{
			this.command = command;
		}
	}
}
