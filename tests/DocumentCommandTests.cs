/*
 * Drives the add-in's document commands end to end. Each test instance writes empty .rvt and .rfa
 * files to a temp folder, then starts the plugin loader in an API context; Dispose shuts the
 * loader down and deletes the folder. Run<T> builds a command on the plugin's scripting root,
 * clones it, and binds a CAD command made from "name=value" strings. It then calls Execute through
 * the command's helper on a second thread, while Serve pumps pending external events on the test
 * thread. Commands return 0 on success and 1 when they stop. TaskDialog.Shown records their
 * messages, and the tests read the document state afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace Rentadex.BelriTia.Revit.Tests
{
	/// <summary>
	/// The Revit-own document commands run as the CAD core runs them: a bound CAD command, Execute
	/// through the command's helper on another thread while this one serves the external event.
	/// </summary>
	public class DocumentCommandTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "DocumentCommandTests_" + Guid.NewGuid().ToString("N"));
		private readonly UIApplication ui = new UIApplication(new Application());
		private readonly UIControlledApplication app;
		private readonly RevitPluginLoaderNet loader = new RevitPluginLoaderNet();

		public DocumentCommandTests()
		{
			Directory.CreateDirectory(dir);
			// Fehlt.rfa is deliberately left out, so the missing-file test has a path that does
			// not exist.
			foreach (string name in new[] { "Projekt.rvt", "Stuhl.rfa", "Tisch.rfa" }) File.WriteAllText(Path.Combine(dir, name), string.Empty);
			app = new UIControlledApplication(ui);
			// OnStartup runs inside an API context, as Revit calls it, and the using closes that
			// context again once startup returns.
			using (UIApplication.EnterApiContext()) loader.OnStartup(app);
		}

		public void Dispose()
		{
			using (UIApplication.EnterApiContext()) loader.OnShutdown(app);
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// The trailing underscore keeps the name apart from System.IO.File, which this class also
		/// uses.
		/// </summary>
		private string File_(string name) => Path.Combine(dir, name);

		private unsafe int Run<T>(params string[] values) where T : Command
		{
			// The command that runs is the clone, and Assert.IsType checks that Clone kept the
			// concrete type T.
			Command command = Assert.IsType<T>(((Command)Activator.CreateInstance(typeof(T), RevitPluginNet.Instance().ScriptingRoot)).Clone());
			// Each value is split at its first '=': "Document=a=b" gives key Document and value
			// "a=b". A value without '=' uses the whole text as both key and value, because
			// IndexOf gives -1 and +1 gives 0. Repeated keys make ToDictionary throw.
			ZalroRioCadProxies.cadCommandC* bound = ZalroRioCadProxies.cadCommandC.Create(values.ToDictionary(v => v.Split('=')[0], v => v.Substring(v.IndexOf('=') + 1)));
			command.BindCommand(bound);
			// Execute runs on another thread; only the calls it posts through the external event
			// are served on this one.
			int result = Serve(() => command.Helper.Invoke<int>(command, "Execute"));
			ZalroRioCadProxies.cadCommandC.Delete(bound);
			return result;
		}

		private T Serve<T>(Func<T> call)
		{
			// The lambda writes result on the other thread, and this thread reads it only after
			// IsAlive turns false, once the thread has ended.
			T result = default(T);
			Thread core = new Thread(() => result = call());
			core.Start();
			// Without this loop, nothing would run the events the helper raises for the other
			// thread. Each pass serves whatever is pending, then yields for about a millisecond.
			while (core.IsAlive) { ExternalEvent.ServePending(ui); Thread.Sleep(1); }
			return result;
		}

		private Document Open(string name)
		{
			// Opening and activating the document makes it ActiveUIDocument, which the project
			// commands act on.
			using (UIApplication.EnterApiContext()) return ui.OpenAndActivateDocument(File_(name)).Document;
		}

		/// <summary>
		/// OfType also matches subclasses of T, not only exact instances of it.
		/// </summary>
		private static List<T> All<T>(Document document) => document.Elements.OfType<T>().ToList();

		[Fact]
		public void DisplayOpensAndActivatesTheNamedDocument()
		{
			Assert.Equal(0, Run<DisplayDocumentCommand>("Document=" + File_("Stuhl.rfa")));
			Document active = ui.ActiveUIDocument.Document;
			Assert.True(active.IsFamilyDocument);
			// The family's current type takes the name of the file without its extension.
			Assert.Equal("Stuhl", active.FamilyManager.CurrentType.Name);
		}

		[Fact]
		public void PlaceLoadsTheFamilyOnceAndPlacesOneInstanceEachRun()
		{
			Document project = Open("Projekt.rvt");
			Assert.Equal(0, Run<PlaceDocumentCommand>("Document=" + File_("Stuhl.rfa")));
			Assert.Equal(0, Run<PlaceDocumentCommand>("Document=" + File_("Stuhl.rfa")));
			// After two placements there is still one Family, so the second run reuses the loaded
			// family rather than loading it again.
			Family family = All<Family>(project).Single();
			Assert.Equal("Stuhl", family.Name);
			Assert.Equal(2, All<FamilyInstance>(project).Count(i => i.Symbol.Family == family && i.Symbol.IsActive));
		}

		[Fact]
		public void LoadPS3LoadsWithoutAnInstanceAndASecondLoadKeepsTheFirst()
		{
			Document project = Open("Projekt.rvt");
			Assert.Equal(0, Run<LoadPS3Command>("Document=" + File_("Tisch.rfa")));
			Family first = All<Family>(project).Single();
			// The rename between the two loads tells the outcomes apart: if the second load
			// replaced the family, the name would no longer be "Tisch 2".
			using (Transaction t = new Transaction(project)) { t.Start(); All<FamilySymbol>(project).Single().Name = "Tisch 2"; t.Commit(); }
			Assert.Equal(0, Run<LoadPS3Command>("Document=" + File_("Tisch.rfa")));
			Assert.Same(first, All<Family>(project).Single());
			Assert.Equal("Tisch 2", All<FamilySymbol>(project).Single().Name);
			Assert.Empty(All<FamilyInstance>(project));
		}

		[Fact]
		public void ReplaceComponentsGivesPickedInstancesTheNewTypeAndLeavesOthersAlone()
		{
			Document project = Open("Projekt.rvt");
			Run<PlaceDocumentCommand>("Document=" + File_("Stuhl.rfa"));
			Run<PlaceDocumentCommand>("Document=" + File_("Stuhl.rfa"));
			ReferencePlane plane;
			// An element that is not a family instance, added to check that the replacement leaves
			// it in place.
			using (Transaction t = new Transaction(project)) { t.Start(); plane = project.AddElement(new ReferencePlane()); t.Commit(); }

			Assert.Equal(0, Run<ReplaceComponentsCommand>("Document=" + File_("Tisch.rfa")));
			Assert.All(All<FamilyInstance>(project), i => Assert.Equal("Tisch", i.Symbol.Name));
			// The count stays at 2, so every instance took the new type and none was added.
			Assert.Equal(2, All<FamilyInstance>(project).Count);
			Assert.True(plane.IsValidObject);
		}

		[Fact]
		public void ReplaceAttributesAddsFamilyParametersAndSharesClassifiedOnesFromTheFile()
		{
			// A tab-separated shared parameter file with one group and two parameters, Hersteller
			// of type TEXT and Breite of type LENGTH; no other parameter is defined in it.
			File.WriteAllText(File_("shared.txt"), "*GROUP\tID\tNAME\nGROUP\t1\tBelriTia\n"
				+ "PARAM\t3f1c6a52-8d6e-4d0b-9c1e-2b7f5a0c9e11\tHersteller\tTEXT\t\t1\t1\t\t1\n"
				+ "PARAM\t9a7b0c3d-1e2f-4a5b-8c6d-7e8f9a0b1c2d\tBreite\tLENGTH\t\t1\t1\t\t1\n");
			ui.Application.SharedParametersFilename = File_("shared.txt");
			Document family = Open("Stuhl.rfa");
			FamilyManager manager = family.FamilyManager;
			// Marke exists before the command and holds the value "alt", so its removal can be
			// seen afterwards.
			using (Transaction t = new Transaction(family)) { t.Start(); manager.Set(manager.AddParameter("Marke", BuiltInParameterGroup.PG_DATA, ParameterType.Text, false), "alt"); t.Commit(); }

			// Each entry is name:value, optionally followed by :unit, with entries separated by
			// ';'. A classified entry is shared from the file, and the fourth field, as in
			// Hersteller:ACME::Marke, names an existing parameter that disappears. Unbekannt is
			// not in the file, so it is not added.
			Assert.Equal(0, Run<ReplaceInstanceAttributeValuesCommand>("Attributes=Farbe:rot;Hoehe:75:cm",
				"ClassifiedAttributes=Hersteller:ACME::Marke;Breite:1.2:m;Unbekannt:x"));
			FamilyType type = manager.CurrentType;
			Assert.Equal("rot", type.AsString(manager.get_Parameter("Farbe")));
			Assert.False(manager.get_Parameter("Farbe").IsShared);
			// Hoehe was given a unit but reads back as text "75 cm", so it was stored as text, not
			// converted.
			Assert.Equal("75 cm", type.AsString(manager.get_Parameter("Hoehe")));
			Assert.Null(manager.get_Parameter("Marke"));
			Assert.True(manager.get_Parameter("Hersteller").IsShared);
			Assert.Equal("ACME", type.AsString(manager.get_Parameter("Hersteller")));
			// 1.2 m is stored as 1.2 / 0.3048 ≈ 3.937 ft internally, and AsValueString shows it in
			// millimetres: 3.937 × 304.8 = 1200 mm.
			Assert.Equal("1200 mm", type.AsValueString(manager.get_Parameter("Breite")));
			Assert.Null(manager.get_Parameter("Unbekannt"));
		}

		[Fact]
		public void WithoutADocumentValueNothingIsOpened()
		{
			// With no Document value the command shows its message and returns 1 without opening
			// anything.
			Assert.Equal(1, Run<DisplayDocumentCommand>());
			Assert.Equal("Kein Dokument angegeben", TaskDialog.Shown.Last());
			Assert.Null(ui.ActiveUIDocument);
		}

		[Fact]
		public void AMissingFileRollsThePlacementBack()
		{
			Document project = Open("Projekt.rvt");
			Assert.Equal(1, Run<PlaceDocumentCommand>("Document=" + File_("Fehlt.rfa")));
			Assert.Contains("Fehlt.rfa", TaskDialog.Shown.Last());
			// No elements remain and the document is no longer modifiable, so the placement's
			// transaction has ended without leaving changes.
			Assert.Empty(project.Elements);
			Assert.False(project.IsModifiable);
		}

		[Fact]
		public void WithoutAnActiveDocumentTheCommandsStop()
		{
			// With no document open, each command returns 1. The attribute command asks for an
			// active family document, so its message differs from the others.
			Assert.Equal(1, Run<LoadPS3Command>("Document=" + File_("Tisch.rfa")));
			Assert.Equal("Kein aktives Dokument", TaskDialog.Shown.Last());
			Assert.Equal(1, Run<ReplaceComponentsCommand>("Document=" + File_("Tisch.rfa")));
			Assert.Equal(1, Run<ReplaceInstanceAttributeValuesCommand>("Attributes=Farbe:rot"));
			Assert.Equal("Kein aktives Familiendokument", TaskDialog.Shown.Last());
		}

		[Fact]
		public void APickWithNoComponentChangesNothing()
		{
			Document project = Open("Projekt.rvt");
			// An empty project has no component to pick, so the command returns 1 and adds
			// nothing.
			Assert.Equal(1, Run<ReplaceComponentsCommand>("Document=" + File_("Tisch.rfa")));
			Assert.Empty(project.Elements);
		}

		[Fact]
		public void LoadOptionsKeepOrLoadOverTheFamilyInTheDocument()
		{
			// KeepExisting answers false with values not overwritten and takes the project's
			// shared family; UpdateExisting answers true, overwriting values and taking the family
			// file's version.
			Assert.False(new FamilyLoadOptionsKeepExisting().OnFamilyFound(true, out bool keepValues));
			Assert.False(keepValues);
			Assert.True(new FamilyLoadOptionsUpdateExisting().OnFamilyFound(true, out bool updateValues));
			Assert.True(updateValues);
			Assert.False(new FamilyLoadOptionsKeepExisting().OnSharedFamilyFound(null, false, out FamilySource keepSource, out keepValues));
			Assert.Equal(FamilySource.Project, keepSource);
			Assert.True(new FamilyLoadOptionsUpdateExisting().OnSharedFamilyFound(null, false, out FamilySource updateSource, out updateValues));
			Assert.Equal(FamilySource.Family, updateSource);
		}

		/// <summary>
		/// An empty subclass, used to check that the filters accept the exact FamilyInstance type
		/// and reject its subclasses.
		/// </summary>
		private class Subclassed : FamilyInstance { }

		[Fact]
		public void SelectionFiltersAllowExactFamilyInstancesOnlyAndReturnThePickedIds()
		{
			ScriptingRootProxy root = RevitPluginNet.Instance().ScriptingRoot;
			SelectionModelQueryCallbackProxy proxy = new SelectionModelQueryCallbackProxy(root);
			Document project = Open("Projekt.rvt");
			// Before any placement, Execute yields an empty string.
			Assert.Equal(string.Empty, Serve(() => proxy.Helper.Invoke<string, IntPtr, IntPtr>(proxy, "Execute", IntPtr.Zero, IntPtr.Zero)));
			Run<PlaceDocumentCommand>("Document=" + File_("Stuhl.rfa"));
			// After one placement, Execute yields that single instance's id as text; both calls
			// run through Serve like the commands.
			Assert.Equal(All<FamilyInstance>(project).Single().Id.ToString(), Serve(() => proxy.Helper.Invoke<string, IntPtr, IntPtr>(proxy, "Execute", IntPtr.Zero, IntPtr.Zero)));
			foreach (Autodesk.Revit.UI.Selection.ISelectionFilter filter in new Autodesk.Revit.UI.Selection.ISelectionFilter[] { new SelectionComponentQueryCallbackProxy(root), new SelectionModelQueryCallbackProxy(root) })
			{
				Assert.True(filter.AllowElement(new FamilyInstance()));
				Assert.False(filter.AllowElement(new Subclassed()));
				Assert.False(filter.AllowElement(new FamilySymbol()));
				Assert.False(filter.AllowReference(null, XYZ.Zero));
			}
		}
	}
}
