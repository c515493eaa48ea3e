// Stand-in for Revit as a program: reads an add-in manifest, loads the add-in, calls OnStartup, prints the
// ribbon, performs the actions on its command line, serves raised external events on its main loop, and
// calls OnShutdown. After each action it prints what changed in the active document. `dialog CLASS` shows one of
// the add-in's dialogs modally, as the CAD core does, and prints its result and the properties the class declares.
//   RevitHost [--shared-parameters FILE] MANIFEST.addin [open FILE | click N | run CLASS [NAME=VALUE ...] | dialog CLASS]...
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

internal static class Program
{
	private static Assembly addin;
	private static UIApplication ui;

	private static int Main(string[] args)
	{
		List<string> rest = args.ToList();
		Application application = new Application();
		if (rest.Count > 1 && rest[0] == "--shared-parameters") { application.SharedParametersFilename = Path.GetFullPath(rest[1]); rest.RemoveRange(0, 2); }
		if (rest.Count == 0) { Console.Error.WriteLine("usage: RevitHost [--shared-parameters FILE] MANIFEST.addin [open FILE | click N | run CLASS [NAME=VALUE ...] | dialog CLASS]..."); return 2; }

		XElement entry = XDocument.Load(rest[0]).Root.Element("AddIn");
		string assemblyPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(rest[0])), (string)entry.Element("Assembly"));
		addin = Assembly.LoadFrom(assemblyPath);
		IExternalApplication external = (IExternalApplication)Activator.CreateInstance(addin.GetType((string)entry.Element("FullClassName"), true));
		ui = new UIApplication(application);
		UIControlledApplication controlled = new UIControlledApplication(ui);

		using (UIApplication.EnterApiContext()) Console.WriteLine("OnStartup: " + external.OnStartup(controlled));
		foreach (string tab in controlled.RibbonTabs)
			foreach (RibbonPanel panel in controlled.GetRibbonPanels(tab))
			{
				Console.WriteLine("Ribbon tab '" + tab + "', panel '" + panel.Name + "'");
				IList<RibbonItem> items = panel.GetItems();
				for (int i = 0; i < items.Count; ++i) Console.WriteLine("  [" + i + "] " + items[i].ItemText + " -> " + ((PushButton)items[i]).ClassName);
			}
		foreach (DockablePane pane in DockablePane.Registered) Console.WriteLine("Dockable pane '" + pane.Title + "' registered");

		int result = 0;
		for (int i = 1; i < rest.Count; ++i)
		{
			string action = rest[i];
			string[] before = Describe();
			try
			{
				if (action == "open") Open(rest[++i]);
				else if (action == "click") Click(controlled, int.Parse(rest[++i]));
				else if (action == "run")
				{
					string className = rest[++i];
					Dictionary<string, string> values = new Dictionary<string, string>();
					while (i + 1 < rest.Count && rest[i + 1].Contains("=")) { string[] kv = rest[++i].Split(new[] { '=' }, 2); values[kv[0]] = kv[1]; }
					Run(className, values);
				}
				else if (action == "dialog") Dialog(rest[++i]);
				else throw new ArgumentException("unknown action " + action);
			}
			catch (Exception ex) { Console.WriteLine("  failed: " + (ex.InnerException ?? ex).Message); result = 1; }
			string[] after = Describe();
			foreach (string line in before.Except(after)) Console.WriteLine("  - " + line);
			foreach (string line in after.Except(before)) Console.WriteLine("  + " + line);
		}

		using (UIApplication.EnterApiContext()) Console.WriteLine("OnShutdown: " + external.OnShutdown(controlled));
		return result;
	}

	private static void Open(string file)
	{
		Console.WriteLine("open " + file);
		using (UIApplication.EnterApiContext()) ui.OpenAndActivateDocument(Path.GetFullPath(file));
	}

	/// <summary>Asks the button's availability class, then runs its command class, as Revit does on a click.</summary>
	private static void Click(UIControlledApplication controlled, int index)
	{
		PushButton button = (PushButton)controlled.RibbonTabs.SelectMany(controlled.GetRibbonPanels).SelectMany(p => p.GetItems()).ElementAt(index);
		Console.WriteLine("click " + index + " (" + button.ItemText + ")");
		IExternalCommandAvailability availability = (IExternalCommandAvailability)Activator.CreateInstance(addin.GetType(button.AvailabilityClassName, true));
		if (!availability.IsCommandAvailable(ui, new CategorySet())) { Console.WriteLine("  not available"); return; }
		IExternalCommand command = (IExternalCommand)Activator.CreateInstance(addin.GetType(button.ClassName, true));
		string message = string.Empty;
		using (UIApplication.EnterApiContext()) Console.WriteLine("  result: " + command.Execute(new ExternalCommandData(ui), ref message, new ElementSet()));
	}

	/// <summary>
	/// The CAD core's part: on a thread of its own it creates the command with the scripting root, binds a CAD
	/// command carrying the values and invokes Execute through the command's helper, while this thread serves
	/// the external event.
	/// </summary>
	private static unsafe void Run(string className, Dictionary<string, string> values)
	{
		Console.WriteLine("run " + className + " " + string.Join(" ", values.Select(kv => kv.Key + "=" + kv.Value)));
		Type pluginType = addin.GetType("Rentadex.BelriTia.Revit.RevitPluginNet", true);
		object root = pluginType.GetProperty("ScriptingRoot").GetValue(pluginType.GetMethod("Instance").Invoke(null, null));
		Type commandType = addin.GetType(className.Contains(".") ? className : "Rentadex.BelriTia.Revit." + className, true);
		Type cadCommand = addin.GetType("ZalroRioCadProxies.cadCommandC", true);
		object result = null;
		Exception failure = null;
		Thread core = new Thread(() =>
		{
			try
			{
				object command = Activator.CreateInstance(commandType, root);
				object bound = new IntPtr(Pointer.Unbox(cadCommand.GetMethod("Create").Invoke(null, new object[] { values })));
				commandType.GetMethod("BindCommand").Invoke(command, new[] { bound });
				object helper = commandType.GetProperty("Helper").GetValue(command);
				MethodInfo invoke = helper.GetType().GetMethods().First(m => m.Name == "Invoke" && m.GetGenericArguments().Length == 1).MakeGenericMethod(typeof(int));
				result = invoke.Invoke(helper, new[] { command, "Execute" });
				cadCommand.GetMethod("Delete").Invoke(null, new[] { bound });
			}
			catch (Exception ex) { failure = ex; }
		});
		core.Start();
		while (core.IsAlive) { ExternalEvent.ServePending(ui); Thread.Sleep(2); }
		if (failure != null) throw failure;
		Console.WriteLine("  result: " + result);
	}

	/// <summary>Shows the dialog modally, then prints its result and each public property its class declares.</summary>
	private static void Dialog(string className)
	{
		Console.WriteLine("dialog " + className);
		Type dialogType = addin.GetType(className.Contains(".") ? className : "Rentadex.BelriTia.Revit." + className, true);
		using (IDisposable dialog = (IDisposable)Activator.CreateInstance(dialogType))
		{
			Console.WriteLine("  " + dialogType.GetMethod("ShowDialog", Type.EmptyTypes).Invoke(dialog, null));
			foreach (PropertyInfo property in dialogType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				Console.WriteLine("  " + property.Name + " = " + property.GetValue(dialog));
		}
	}

	/// <summary>The active document as lines: its name, its elements, and a family's parameters with the current type's values.</summary>
	private static string[] Describe()
	{
		Document document = ui.ActiveUIDocument?.Document;
		if (document == null) return new string[0];
		List<string> lines = new List<string> { "active: " + document };
		foreach (Element e in document.Elements)
			lines.Add(e is FamilyInstance fi ? e + " of type " + fi.Symbol?.Name : e.ToString());
		FamilyManager manager = document.FamilyManager;
		if (manager != null)
			foreach (FamilyParameter p in manager.Parameters)
				lines.Add("parameter " + p.Definition.Name + (p.IsShared ? " (shared)" : string.Empty) + " = " + manager.CurrentType?.AsValueString(p));
		return lines.ToArray();
	}
}
