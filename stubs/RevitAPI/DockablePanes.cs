// Stand-in for Revit's API (RevitAPIUI.dll): dockable panes. An add-in registers its panes at start-up; the
// pane's content is WPF, which does not run under Mono, so the provider is set up (and its content made) only
// when the pane is first shown. Showing and hiding a pane is written to the console.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Autodesk.Revit.UI
{
	public enum DockPosition { Top, Left, Right, Bottom, Floating, Tabbed }
	public enum EditorInteractionType { Dismiss, HideWhileEditing, KeepAlive }

	public class DockablePaneId
	{
		public DockablePaneId(Guid guid) { Guid = guid; }
		public Guid Guid { get; }
	}

	public class EditorInteraction
	{
		public EditorInteraction(EditorInteractionType type) { InteractionType = type; }
		public EditorInteractionType InteractionType { get; set; }
	}

	public class DockablePaneState
	{
		public DockPosition DockPosition { get; set; }
		public int MinimumWidth { get; set; }
		public int MinimumHeight { get; set; }
	}

	public interface IFrameworkElementCreator
	{
		FrameworkElement CreateFrameworkElement();
	}

	public interface IDockablePaneProvider
	{
		void SetupDockablePane(DockablePaneProviderData data);
	}

	public class DockablePaneProviderData
	{
		public FrameworkElement FrameworkElement { get; set; }
		public IFrameworkElementCreator FrameworkElementCreator { get; set; }
		public EditorInteraction EditorInteraction { get; set; }
		public bool VisibleByDefault { get; set; }
		public DockablePaneState InitialState { get; set; }
	}

	public class DockablePane
	{
		private static readonly Dictionary<Guid, DockablePane> registered = new Dictionary<Guid, DockablePane>();
		private readonly IDockablePaneProvider provider;
		private DockablePaneProviderData data;
		private bool shown;

		private DockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) { Id = id; Title = title; this.provider = provider; }
		public DockablePaneId Id { get; }
		internal string Title { get; }

		/// <summary>The panes registered so far, in no particular order.</summary>
		internal static IEnumerable<DockablePane> Registered { get { lock (registered) return new List<DockablePane>(registered.Values); } }

		public static bool PaneIsRegistered(DockablePaneId id) { lock (registered) return registered.ContainsKey(id.Guid); }

		/// <summary>A pane exists once its content has been made, that is once it was shown.</summary>
		public static bool PaneExists(DockablePaneId id) { lock (registered) return registered.TryGetValue(id.Guid, out DockablePane pane) && pane.data != null; }

		internal static void Register(DockablePaneId id, string title, IDockablePaneProvider provider)
		{
			if (!UIApplication.InApiContext) throw new Autodesk.Revit.Exceptions.InvalidOperationException("Dockable panes can only be registered at start-up.");
			lock (registered)
			{
				if (registered.ContainsKey(id.Guid)) throw new Autodesk.Revit.Exceptions.ArgumentException("The dockable pane " + id.Guid + " is already registered.");
				registered[id.Guid] = new DockablePane(id, title, provider);
			}
		}

		internal static DockablePane Get(DockablePaneId id)
		{
			lock (registered)
				if (registered.TryGetValue(id.Guid, out DockablePane pane)) return pane;
			throw new Autodesk.Revit.Exceptions.InvalidOperationException("The dockable pane " + id.Guid + " is not registered.");
		}

		public void Show()
		{
			if (data == null)
			{
				DockablePaneProviderData setup = new DockablePaneProviderData();
				provider.SetupDockablePane(setup);
				if (setup.FrameworkElement == null && setup.FrameworkElementCreator != null) setup.FrameworkElement = setup.FrameworkElementCreator.CreateFrameworkElement();
				data = setup;
			}
			shown = true;
			Console.WriteLine("[DockablePane] " + Title + " shown");
		}

		public void Hide()
		{
			if (shown) Console.WriteLine("[DockablePane] " + Title + " hidden");
			shown = false;
		}

		public bool IsShown() => shown;
	}

	public partial class UIControlledApplication
	{
		public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => DockablePane.Register(id, title, provider);
		public DockablePane GetDockablePane(DockablePaneId id) => DockablePane.Get(id);
	}
}
