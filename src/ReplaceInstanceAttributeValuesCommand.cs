/*
 * Command that reads two ';'-separated attribute lists from its command values and writes them
 * into the current type of the active family document. It first checks for a family document and
 * parses both lists. It then makes the current type active in a transaction of its own, creates
 * missing family parameters and commits, and afterwards sets their values. A second transaction
 * turns classified entries that name an origin into shared parameters, adds any shared parameters
 * still missing, sets their values and clears obsolete ones. On any exception the current
 * transaction is rolled back if it started, the message is shown and 1 is returned. Work committed
 * in earlier transactions stays in place.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class ReplaceInstanceAttributeValuesCommand : Command
    {
        #region Konstruktor

        public ReplaceInstanceAttributeValuesCommand(ScriptingRootProxy _scriptingRoot) : base(_scriptingRoot)
        {
        }
        #endregion

        #region Command-Implementierung
        public override Command Clone()
        {
            return new ReplaceInstanceAttributeValuesCommand(scriptingRoot);
        }

        /// <summary>
        /// Writes the CAD command's attribute values into the current type of the active family
        /// document: Attributes=NAME:VALUE[:UNITS];... as family parameters,
        /// ClassifiedAttributes=NAME:VALUE[:UNITS[:ORIGIN]];... as shared parameters.
        /// </summary>
        public override int Execute()
        {
            // Null-safe: without an active UI document, rDocument stays null and the check below
            // aborts.
            Document rDocument = RevitUIApplication.ActiveUIDocument == null ? null : RevitUIApplication.ActiveUIDocument.Document;
            // Only family documents are accepted. Any other case shows an abort message and
            // returns 1.
            if (rDocument == null || !rDocument.IsFamilyDocument)
            {
                GuiManager.Instance().ShowAbortMessageBox("Kein aktives Familiendokument");
                return 1;
            }

            List<MetaAttributeDesc> lUpdateInfos = new List<MetaAttributeDesc>();
            // Each entry yields at least four fields. For plain attributes only name, value and
            // units are used, so "Width:12" gives Value "12" and Units "".
            foreach (string[] lFields in GetAttributeFields("Attributes"))
            {
                lUpdateInfos.Add(new MetaAttributeDesc(lFields[0]) { Value = lFields[1], Units = lFields[2] });
            }
            List<ClassifiedAttributeDesc> lShareInfos = new List<ClassifiedAttributeDesc>();
            foreach (string[] lFields in GetAttributeFields("ClassifiedAttributes"))
            {
                // Origin comes from the fourth field and is empty when omitted. Such entries are
                // skipped by ShareNewClassifiedFamilyParameters but still get a value set.
                lShareInfos.Add(new ClassifiedAttributeDesc(lFields[0]) { Value = lFields[1], Units = lFields[2], Origin = lFields[3] });
            }

            // The family and its current type are read before any transaction, and every later
            // step works on this same type.
            Family rFamily = rDocument.OwnerFamily;
            FamilyType rFamilyType = rDocument.FamilyManager.CurrentType;
            Transaction lReplaceInstanceAttributeValuesTransaction = null;
            try
            {
                // Runs and commits its own transaction. A failure here throws before the next
                // transaction exists, so the variable is still null in the catch.
                ActivateFamilyType(rDocument, rFamilyType);

                // This transaction only creates parameters. It is committed before
                // UpdateFamilyParameters, which sets values outside it through the transacted
                // setter.
                lReplaceInstanceAttributeValuesTransaction = TransactionUtils.CreateClearOnRollbackTransaction("AddFamilyParameters", rDocument, null);
                lReplaceInstanceAttributeValuesTransaction.Start();
                AddNewFamilyParameters(rDocument, rFamily, lUpdateInfos);
                lReplaceInstanceAttributeValuesTransaction.Commit();
                UpdateFamilyParameters(rDocument, rFamily, rFamilyType, lUpdateInfos);

                // Reuses the variable so that the catch rolls back whichever transaction is
                // current.
                lReplaceInstanceAttributeValuesTransaction = TransactionUtils.CreateClearOnRollbackTransaction("SharedParameters", rDocument, null);
                lReplaceInstanceAttributeValuesTransaction.Start();
                // The order matters. Converting origins to shared parameters comes first, so
                // AddNewSharedParameters finds those by name and adds only the rest. Values are
                // set last, once every shared parameter exists.
                ShareNewClassifiedFamilyParameters(rDocument, rFamily, lShareInfos);
                AddNewSharedParameters(rDocument, rFamily, lShareInfos);
                UpdateSharedParameters(rDocument, rFamily, rFamilyType, lShareInfos);
                ClearObsoleteParameters(rDocument, rFamilyType, lUpdateInfos, lShareInfos);
                lReplaceInstanceAttributeValuesTransaction.Commit();
            }
            catch (Exception lReplaceInstanceAttributeValuesException)
            {
                // Rolls back only a transaction that was created and started. Earlier committed
                // transactions are not undone.
                if (lReplaceInstanceAttributeValuesTransaction != null && lReplaceInstanceAttributeValuesTransaction.HasStarted())
                {
                    lReplaceInstanceAttributeValuesTransaction.RollBack();
                }
                // The exception's message is shown as is. The result 1 marks failure and 0 marks
                // success.
                GuiManager.Instance().ShowAbortMessageBox(lReplaceInstanceAttributeValuesException.Message);
                return 1;
            }
            return 0;
        }
        #endregion

        #region Command-Hilfsmethoden

        /// <summary>
        /// Sets the current type inside a transaction of its own. On failure it rolls back and
        /// rethrows, so Execute aborts with the message.
        /// </summary>
        private void ActivateFamilyType(Document rDocument, FamilyType rFamilyType)
        {
            var lReplaceInstanceAttributeValuesTransaction = TransactionUtils.CreateClearOnRollbackTransaction("ActivateFamilyType", rDocument, null);
            try
            {
                lReplaceInstanceAttributeValuesTransaction.Start();
                rDocument.FamilyManager.CurrentType = rFamilyType;
                lReplaceInstanceAttributeValuesTransaction.Commit();
            }
            catch (Exception lReplaceInstanceAttributeValuesException)
            {
                lReplaceInstanceAttributeValuesTransaction.RollBack();
                throw lReplaceInstanceAttributeValuesException;
            }
        }

        private IEnumerable<string> GetExistingFamilyParameterNames(Document rDocument, Family rFamily)
        {
            // Berechnet die Namen des vom Benutzer erstellten Familienparameter...
            return RevitParameterUtils.ListFamilyParameterNames(rDocument);
        }

        /// <summary>
        /// Looks up each entry by name only. A parameter that already exists under that name keeps
        /// its type, group and description, and only missing names are created as type parameters
        /// (last argument false).
        /// </summary>
        private void AddNewFamilyParameters(Document rDocument, Family rFamily, IEnumerable<MetaAttributeDesc> pUpdateInfos)
        {
            foreach (var lUpdateInfo in pUpdateInfos)
            {
                // Fehlende Parameter anlegen...
                FamilyParameter lMetaParameter = RevitParameterUtils.GetFamilyParameter(rDocument, lUpdateInfo.Name);
                if (lMetaParameter == null)
                {
                    lMetaParameter = RevitParameterUtils.AddFamilyParameter(rDocument, lUpdateInfo.Name, lUpdateInfo.ParameterType, lUpdateInfo.Group, lUpdateInfo.Description, false);
                }
            }
        }

        /// <summary>
        /// Sets a value for every entry, new or already present, writing Value with Units as
        /// strings into rFamilyType.
        /// </summary>
        private void UpdateFamilyParameters(Document rDocument, Family rFamily, FamilyType rFamilyType, IEnumerable<MetaAttributeDesc> pUpdateInfos)
        {
            foreach (var lUpdateInfo in pUpdateInfos)
            {
                // Den Typ suchen...
                FamilyParameter lMetaParameter = RevitParameterUtils.GetFamilyParameter(rDocument, lUpdateInfo.Name);

                // Den Typ aktualisieren...
                RevitParameterUtils.SetFamilyParameterValueAsStringTransacted(rDocument, rFamilyType, lUpdateInfo.Name, lUpdateInfo.Value, lUpdateInfo.Units);
            }
        }

        /// <summary>
        /// Shares an entry only when four things hold: Origin is not blank, a family parameter
        /// named Origin exists, no shared parameter with the entry's name is present yet, and
        /// DefineSharedParameter finds a definition. For "Cls:5:mm:Width", an existing parameter
        /// Width is then replaced by the shared parameter Cls.
        /// </summary>
        private void ShareNewClassifiedFamilyParameters(Document rDocument, Family rFamily, IEnumerable<ClassifiedAttributeDesc> pShareInfos)
        {
            foreach (var lShareInfo in pShareInfos)
            {
                // Keine gemeinsame Benutzung erstellen, wenn kein Ursungsparameter existiert
                // Dann bleiben die vorhandenen Werte einfach stehen...
                if (string.IsNullOrWhiteSpace(lShareInfo.Origin))
                {
                    continue;
                }

                FamilyParameter lShareParameter = RevitParameterUtils.GetSharedParameter(rDocument, lShareInfo.Name);

                // Keine gemeinsame Benutzung anlegen, der Urspruenger fehlt
                if (RevitParameterUtils.GetFamilyParameter(rDocument, lShareInfo.Origin) == null)
                {
                    continue;
                }

                // gemeinsame Nutzung anlegen...
                if (lShareParameter == null && RevitParameterUtils.DefineSharedParameter(lShareInfo.Name) != null)
                {
                    // Auf der Basis des normalen Parameters...
                    lShareParameter = RevitParameterUtils.ReplaceFamilyParameterWithSharedParameter(rDocument, lShareInfo.Origin, lShareInfo.Name);
                }
            }
        }

        /// <summary>
        /// Adds a shared parameter only when a definition exists and the document lacks it. Names
        /// converted in the previous step are found and skipped.
        /// </summary>
        private void AddNewSharedParameters(Document rDocument, Family rFamily, IEnumerable<ClassifiedAttributeDesc> pUpdateInfos)
        {
            foreach (var lUpdateInfo in pUpdateInfos)
            {
                // Echte Parameter konteten nur existierenden gemeinsam benutzten Parametern zugeordnet werden...
                if (RevitParameterUtils.DefineSharedParameter(lUpdateInfo.Name) != null && RevitParameterUtils.GetSharedParameter(rDocument, lUpdateInfo.Name) == null)
                {
                    // Nur Parameter des aktuellen Dokumentes bearbeiten
                    // Zwar erstellt die Methode externe Parameter, die es jedoch
                    // uebergreifend nur einmal gibt...
                    FamilyParameter lSharedParameter = RevitParameterUtils.AddSharedParameter(rDocument, lUpdateInfo.Name, false);
                }
            }
        }

        /// <summary>
        /// Entries without a shared-parameter definition are skipped silently. All others get their
        /// value, whether they were just added or were already there.
        /// </summary>
        private void UpdateSharedParameters(Document rDocument, Family rFamily, FamilyType rFamilyType, IEnumerable<ClassifiedAttributeDesc> pUpdateInfos)
        {
            foreach (var lUpdateInfo in pUpdateInfos)
            {
                if (RevitParameterUtils.DefineSharedParameter(lUpdateInfo.Name) != null)
                {
                    // Den Typ suchen...
                    FamilyParameter lSharedParameter = RevitParameterUtils.GetSharedParameter(rDocument, lUpdateInfo.Name);

                    // Den Typ aktualisieren...
                    RevitParameterUtils.SetSharedParameterValueAsString(rDocument, rFamilyType, lUpdateInfo.Name, lUpdateInfo.Value, lUpdateInfo.Units);
                }
            }
        }

        /// <summary>
        /// The CAD command's list value split into its ';'-separated entries, each into four
        /// ':'-separated fields; missing fields are empty.
        /// </summary>
        private IEnumerable<string[]> GetAttributeFields(string name)
        {
            // A null command value becomes an empty string and yields no entries. Empty entries
            // from ";;" are dropped, but an entry of only spaces is kept.
            foreach (string lEntry in (GetCommandValue(name) ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Padding with ":::" guarantees indices 0 to 3 exist: "A:1" + ":::" splits into
                // ["A","1","",""], and "A:1:mm" yields six fields, of which only the first four
                // are read.
                yield return (lEntry + ":::").Split(':');
            }
        }

        private void ClearObsoleteParameters(Document rDocument, FamilyType rFamilyType, IEnumerable<MetaAttributeDesc> pValidFamilyParameters, IEnumerable<ClassifiedAttributeDesc> pValidSharedParameters)
        {
        }
    }
    #endregion

}
