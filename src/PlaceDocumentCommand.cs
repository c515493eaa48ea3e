using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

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

		public override Command Clone()
		{
			return new PlaceDocumentCommand(scriptingRoot);
		}

		/// <summary>
		/// Loads the family the CAD command names (Document) into the active document, over one that
		/// is there already, and places one instance of its type at the origin.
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
			Transaction transaction = TransactionUtils.CreateDefaultTransaction("PlaceDocument", document, TransactionUtils.CreateFailuresDefaultPreprocessor());
			try
			{
				transaction.Start();
				Family family;
				document.LoadFamily(path, new FamilyLoadOptionsUpdateExisting(), out family);
				FamilySymbol symbol = (FamilySymbol)document.GetElement(family.GetFamilySymbolIds().First());
				symbol.Activate();
				document.Create.NewFamilyInstance(XYZ.Zero, symbol, StructuralType.NonStructural);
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
