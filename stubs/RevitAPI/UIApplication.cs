// Stand-in for Revit's API (RevitAPIUI.dll): the two UI application objects, the ribbon, the active
// document and element picking. Revit is the only one that creates them; the host stand-in does here.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
	public partial class UIControlledApplication
	{
		private readonly UIApplication ui;
		internal readonly List<string> tabs = new List<string>();
		internal readonly List<Tuple<string, RibbonPanel>> panels = new List<Tuple<string, RibbonPanel>>();
		public UIControlledApplication(UIApplication ui) { this.ui = ui; }
		public ControlledApplication ControlledApplication => ui.Application.ControlledApplication;
		public IEnumerable<string> RibbonTabs => tabs;

		public void CreateRibbonTab(string tabName)
		{
			if (tabs.Contains(tabName)) throw new Autodesk.Revit.Exceptions.ArgumentException("A tab with the name " + tabName + " already exists.");
			tabs.Add(tabName);
		}

		public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
		{
			if (!tabs.Contains(tabName)) throw new Autodesk.Revit.Exceptions.ArgumentException("The tab " + tabName + " does not exist.");
			RibbonPanel panel = new RibbonPanel(panelName);
			panels.Add(Tuple.Create(tabName, panel));
			return panel;
		}

		/// <summary>
		/// This overload needs an Add-Ins tab to have been created with CreateRibbonTab first. The
		/// tab list starts empty, so otherwise it throws, whereas Revit always has the built-in
		/// Add-Ins tab.
		/// </summary>
		public RibbonPanel CreateRibbonPanel(string panelName) => CreateRibbonPanel("Add-Ins", panelName);
		public List<RibbonPanel> GetRibbonPanels(string tabName) => panels.Where(p => p.Item1 == tabName).Select(p => p.Item2).ToList();
	}

	public partial class UIApplication
	{
		[ThreadStatic] private static int apiContext;
		public UIApplication(Application application) { Application = application; }
		public Application Application { get; }
		public UIDocument ActiveUIDocument { get; private set; }

		/// <summary>True on a thread inside one of Revit's calls into the add-in.</summary>
		public static bool InApiContext => apiContext > 0;
		public static IDisposable EnterApiContext() { ++apiContext; return new Leave(); }
		private sealed class Leave : IDisposable { public void Dispose() { --apiContext; } }

		public UIDocument OpenAndActivateDocument(string fileName)
		{
			Document document = Application.OpenDocumentFile(fileName);
			ActiveUIDocument = new UIDocument(document);
			return ActiveUIDocument;
		}

		/// <summary>Closing the active document leaves none active.</summary>
		internal void DocumentClosed(Document document) { if (ActiveUIDocument?.Document == document) ActiveUIDocument = null; }
	}

	public partial class UIDocument
	{
		public UIDocument(Document document) { Document = document; Selection = new Autodesk.Revit.UI.Selection.Selection(this); }
		public Document Document { get; }
		public Autodesk.Revit.UI.Selection.Selection Selection { get; }
		public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
		public void RefreshActiveView() { }
	}

	public abstract class RibbonItem
	{
		public string Name { get; protected set; }
		public string ItemText { get; set; }
		public string ToolTip { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
	}

	public abstract class RibbonItemData
	{
		public string Name { get; protected set; }
		public string Text { get; set; }
		public string ToolTip { get; set; }
	}

	public class ButtonData : RibbonItemData { }

	public class PushButtonData : ButtonData
	{
		public PushButtonData(string name, string text, string assemblyName, string className) { Name = name; Text = text; AssemblyName = assemblyName; ClassName = className; }
		public string AssemblyName { get; set; }
		public string ClassName { get; set; }
		public string AvailabilityClassName { get; set; }
	}

	public class PushButton : RibbonItem
	{
		internal PushButton(PushButtonData data) { Name = data.Name; ItemText = data.Text; ToolTip = data.ToolTip; AssemblyName = data.AssemblyName; ClassName = data.ClassName; AvailabilityClassName = data.AvailabilityClassName; }
		public string AssemblyName { get; }
		public string ClassName { get; }
		public string AvailabilityClassName { get; set; }
	}

	public class RibbonPanel
	{
		private readonly List<RibbonItem> items = new List<RibbonItem>();
		internal RibbonPanel(string name) { Name = name; }
		public string Name { get; }
		public string Title { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		/// <summary>
		/// Every item becomes a PushButton, and data of any other RibbonItemData type fails the
		/// cast with InvalidCastException. Revit builds the kind of item that matches the data.
		/// </summary>
		public RibbonItem AddItem(RibbonItemData data) { RibbonItem item = new PushButton((PushButtonData)data); items.Add(item); return item; }
		public void AddSeparator() { }
		public IList<RibbonItem> GetItems() => items.ToList();
	}
}

namespace Autodesk.Revit.UI.Selection
{
	public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }

	public interface ISelectionFilter
	{
		bool AllowElement(Element elem);
		bool AllowReference(Reference reference, XYZ position);
	}

	/// <summary>The stand-in's pick offers every element of the document to the filter and picks what it allows.</summary>
	public class Selection
	{
		private readonly UIDocument owner;
		private ICollection<ElementId> selected = new List<ElementId>();
		internal Selection(UIDocument d) { owner = d; }
		public ICollection<ElementId> GetElementIds() => selected.ToList();
		public void SetElementIds(ICollection<ElementId> ids) { selected = ids.ToList(); }

		public IList<Reference> PickObjects(ObjectType type, ISelectionFilter filter, string statusPrompt)
		{
			// ObjectType and the prompt are ignored, and each allowed element becomes a
			// whole-element Reference. When the filter allows nothing, this counts as a user
			// cancel, whereas in Revit the user decides what is picked.
			List<Reference> picked = owner.Document.Elements.Where(e => filter == null || filter.AllowElement(e)).Select(e => new Reference(e)).ToList();
			if (picked.Count == 0) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
			return picked;
		}

		public IList<Reference> PickObjects(ObjectType type, ISelectionFilter filter) => PickObjects(type, filter, string.Empty);
		public IList<Reference> PickObjects(ObjectType type) => PickObjects(type, null, string.Empty);
		/// <summary>
		/// Picks the first element the filter allows, in document order, where Revit lets the user
		/// click one.
		/// </summary>
		public Reference PickObject(ObjectType type, ISelectionFilter filter, string statusPrompt) => PickObjects(type, filter, statusPrompt)[0];
		public Reference PickObject(ObjectType type, ISelectionFilter filter) => PickObject(type, filter, string.Empty);
		public IList<Element> PickElementsByRectangle(ISelectionFilter filter, string statusPrompt) => PickObjects(ObjectType.Element, filter, statusPrompt).Select(r => owner.Document.GetElement(r)).ToList();
	}
}
