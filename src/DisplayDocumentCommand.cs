/*
 * Command that opens the file named by its bound CAD command's Document value in Revit and
 * activates it, returning 0 on success; a missing name or an exception while opening shows an
 * abort message and returns 1.
 */
using System;

namespace Rentadex.BelriTia.Revit
{
	public partial class DisplayDocumentCommand : Command
	{
		public DisplayDocumentCommand(ScriptingRootProxy _scriptingRoot)
			: base(_scriptingRoot)
		{
		}

		public override Command Clone()
		{
			return new DisplayDocumentCommand(scriptingRoot);
		}

		/// <summary>
		/// Opens and activates the document the CAD command names (Document).
		/// </summary>
		public override int Execute()
		{
			string path = GetCommandValue("Document");
			if (string.IsNullOrEmpty(path))
			{
				GuiManager.Instance().ShowAbortMessageBox("Kein Dokument angegeben");
				return 1;
			}
			try
			{
				RevitUIApplication.OpenAndActivateDocument(path);
			}
			catch (Exception ex)
			{
				GuiManager.Instance().ShowAbortMessageBox(ex.Message);
				return 1;
			}
			return 0;
		}
	}
}
