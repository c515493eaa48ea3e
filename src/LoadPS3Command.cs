using System;
using Autodesk.Revit.DB;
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

		public override Command Clone()
		{
			return new LoadPS3Command(scriptingRoot);
		}

		/// <summary>
		/// Loads the family the CAD command names (Document) into the active document without
		/// placing it; one that is there already is kept.
		/// </summary>
		public override int Execute()
		{
			string path;
			UIDocument uiDocument = GetActiveDocumentFor(out path);
			if (uiDocument == null)
			{
				return 1;
			}
			Transaction transaction = TransactionUtils.CreateDefaultTransaction("LoadPS3", uiDocument.Document, TransactionUtils.CreateFailuresDefaultPreprocessor());
			try
			{
				transaction.Start();
				Family family;
				uiDocument.Document.LoadFamily(path, new FamilyLoadOptionsKeepExisting(), out family);
				transaction.Commit();
			}
			catch (Exception ex)
			{
				return Abort(transaction, ex);
			}
			return 0;
		}
	}
}
