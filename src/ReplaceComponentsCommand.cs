using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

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

		public override Command Clone()
		{
			return new ReplaceComponentsCommand(scriptingRoot);
		}

		/// <summary>
		/// The user picks components in the active document; the family the CAD command names
		/// (Document) is loaded over one that is there already, and each picked instance gets its type.
		/// </summary>
		public override int Execute()
		{
			string path;
			UIDocument uiDocument = GetActiveDocumentFor(out path);
			if (uiDocument == null)
			{
				return 1;
			}
			Document document = uiDocument.Document;
			Transaction transaction = TransactionUtils.CreateDefaultTransaction("ReplaceComponents", document, TransactionUtils.CreateFailuresDefaultPreprocessor());
			try
			{
				IList<Reference> picked = uiDocument.Selection.PickObjects(ObjectType.Element, new SelectionComponentQueryCallbackProxy(scriptingRoot));
				transaction.Start();
				Family family;
				document.LoadFamily(path, new FamilyLoadOptionsUpdateExisting(), out family);
				ElementId typeId = family.GetFamilySymbolIds().First();
				foreach (Reference reference in picked)
				{
					((FamilyInstance)document.GetElement(reference)).ChangeTypeId(typeId);
				}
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
