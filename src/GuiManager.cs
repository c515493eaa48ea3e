/*
 * Wires a Revit add-in's ribbon to commands found by reflection, and holds helpers for materials,
 * console progress and failure handling. GuiManager is a process-wide singleton. InitInstance must
 * run first: its constructor allocates a native adapter, fills one ribbon panel with Command
 * subclasses that Injector finds, sorted by type name, and starts a browser pane. Each numbered
 * GuiCommandExecute/GuiCommandCanExecute pair passes its fixed slot number to that singleton, so
 * the button at sorted position i runs the class numbered i. The material classes carry
 * descriptors read from the MatClass configuration section and wrap model edits in transactions,
 * and Teardown disposes the singleton.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
    /// <summary>
    /// Revit asks this through the button's AvailabilityClassName to enable or grey out the button.
    /// It is false while the GUI is locked, or when fewer than 25 commands were loaded and slot 24
    /// is empty.
    /// </summary>
    public class GuiCommandCanExecute24 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(24);
        }
    }

    /// <summary>
    /// With TransactionMode.Manual, Revit opens no transaction around Execute, so any model change
    /// made by the slot's command must run in transactions it opens itself, as MaterialUtils does.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute25 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            // The Revit application is bound to ApplicationContext only for the length of the call
            // and unbound right after, so no application stays bound between commands.
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(25);
            ApplicationContext.BindContext(null);
            // Succeeded is reported whatever ExecuteCommand returned, including -1 for an
            // unavailable slot, because its int result is discarded.
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute25 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(25);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute26 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(26);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute26 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(26);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute27 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(27);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute27 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(27);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute28 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(28);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute28 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(28);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute29 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(29);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute29 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(29);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute30 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(30);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute30 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(30);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute31 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(31);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute31 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(31);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute32 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(32);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute32 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(32);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute33 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(33);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute33 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(33);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute34 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(34);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute34 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(34);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute35 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(35);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute35 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(35);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute36 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(36);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute36 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(36);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute37 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(37);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute37 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(37);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute38 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(38);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    public class GuiCommandCanExecute38 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(38);
        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class GuiCommandExecute39 : IExternalCommand
    {
        public virtual Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ApplicationContext.BindContext(commandData.Application);
            GuiManager.Instance().ExecuteCommand(39);
            ApplicationContext.BindContext(null);
            return Result.Succeeded;
        }
    }

    /// <summary>
    /// Slot 39 is the last of the CommandSlots (40) slots, and it has a command only when at least
    /// 40 Command subclasses were found.
    /// </summary>
    public class GuiCommandCanExecute39 : IExternalCommandAvailability
    {
        public virtual bool IsCommandAvailable(UIApplication applicationData, Autodesk.Revit.DB.CategorySet selectedCategories)
        {
            return GuiManager.Instance().CanExecuteCommand(39);
        }
    }

	public partial class GuiManager : IDisposable
	{
		/// <summary>
		/// Creates the singleton on the first call only. Later calls return the existing instance
		/// and ignore the app passed in, so the ribbon is built once per instance.
		/// </summary>
		public static GuiManager InitInstance(UIControlledApplication app)
		{
			if(instance == null)
			{
				instance = new GuiManager(app);
			}
			return instance;
		}

		/// <summary>
		/// Returns null before InitInstance and after Teardown. The command and availability
		/// classes dereference the result directly, so they rely on InitInstance having run at
		/// start-up.
		/// </summary>
		public static GuiManager Instance()
		{
			return instance;
		}

        /// <summary>
        /// Disposes the singleton and clears it, so a later InitInstance builds a fresh manager,
        /// tab and pane. With no instance, it only leaves the field null.
        /// </summary>
        public static void Teardown()
        {
            if(instance != null)
            {
                instance.Dispose();
            }
            instance = null;
        }

		/// <summary>
		/// app must be set and both dictionaries created before CreateRibbonTab, because that
		/// method creates the tab on app and fills the dictionaries.
		/// </summary>
		private unsafe GuiManager(UIControlledApplication _app)
		{
			app = _app;

			panels = new Dictionary<string, RibbonPanel>();
			buttons = new Dictionary<string, PushButton>();

			// Construction is in two steps: Module1.@new supplies 72 raw bytes, then
			// CreateCommAdapter builds the adapter in that memory. If that call throws,
			// constructed stays false and the finally block frees the bytes before the exception
			// leaves the constructor.
			GuiZalroRioCadCommAdapter* memory = (GuiZalroRioCadCommAdapter*)Module1.@new(72ul);
			bool constructed = false;
			GuiZalroRioCadCommAdapter* created;
			try
			{
				// A null allocation skips construction and leaves adapter null, which
				// ReleaseNativeResources later treats as nothing to free.
				created = memory != null ? Module1.CreateCommAdapter(memory) : null;
				constructed = true;
			}
			finally
			{
				if(!constructed)
				{
					Module1.@delete(memory, 72ul);
				}
			}
			adapter = (GuiAdapter*)created;
			// Runs after the adapter exists. If it throws, the exception leaves the constructor,
			// so InitInstance stores no instance.
			CreateRibbonTab();

			// The browser pane registers only here, at start-up. A pane whose helper could not start
			// stays unregistered and reports itself unavailable when opened; the add-in still starts.
			browserPane = new GuiBrowserPane(app, Guid.NewGuid(), ApplicationContext.PluginName + " Browser");
			try
			{
				browserPane.Initialize();
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Managed disposal takes the same path as the finalizer, so Dispose(true) and
		/// Dispose(false) both end in ReleaseNativeResources.
		/// </summary>
		private void DisposeManaged()
        {
            ReleaseNativeResources();
        }

		/// <summary>
		/// The tab and its one panel; the Revit-own commands, ordered by class name, fill the
		/// command slots, button i running GuiCommandExecute{i}.
		/// </summary>
		private void CreateRibbonTab()
		{
			// The plugin name is both the tab name and the panel name, and it also keys the panel
			// in panels.
			string tabName = ApplicationContext.PluginName;
			app.CreateRibbonTab(tabName);
			RibbonPanel panel = app.CreateRibbonPanel(tabName, tabName);
			panels[tabName] = panel;

			// Every non-abstract Command subclass with a public constructor taking the scripting
			// root is created, and the rest are skipped. Injector returns them in assembly type
			// order, which is not fixed, so the list is sorted before it is cut.
			List<Command> found = new List<Command>(Injector.InstantiateDerivers<Command, ScriptingRootProxy>(RevitPluginNet.Instance().ScriptingRoot));
			// Ordinal comparison orders by character code, so a type named Zeta sorts before alpha
			// and the order never depends on culture. The sorted position becomes the slot number.
			found.Sort((left, right) => string.CompareOrdinal(left.GetType().Name, right.GetType().Name));
			// Keeps at most CommandSlots commands. With 45 found, slots 0 to 39 hold the first 40
			// names and the other 5 get no button; with 3 found, commands has 3 entries.
			commands = found.GetRange(0, Math.Min(found.Count, CommandSlots));

			// Buttons point at the executing assembly because the numbered command and
			// availability classes live there, under this class's namespace.
			string assemblyPath = Assembly.GetExecutingAssembly().Location;
			string prefix = typeof(GuiManager).Namespace;
			for(int i = 0; i < commands.Count; ++i)
			{
				string name = commands[i].GetType().Name;
				// The button's internal name and its text are both the command's type name. Its
				// class is chosen by slot number: for i = 24 the class is
				// Rentadex.BelriTia.Revit.GuiCommandExecute24.
				PushButtonData data = new PushButtonData(name, name, assemblyPath, prefix + ".GuiCommandExecute" + i);
				data.AvailabilityClassName = prefix + ".GuiCommandCanExecute" + i;
				// buttons is keyed by type name, so two commands from different namespaces with
				// the same Name share one key, and the later button replaces the earlier one in
				// the dictionary.
				buttons[name] = (PushButton)panel.AddItem(data);
			}
		}

		/// <summary>
		/// Runs a clone of the command in the slot, so each run starts fresh.
		/// </summary>
		public int ExecuteCommand(int index)
		{
			// Applies the same gate the availability classes use, checked again here because the
			// lock can change between Revit's availability query and the click, and because an
			// index outside commands would otherwise throw.
			if(!CanExecuteCommand(index))
			{
				// -1 means nothing ran. Otherwise the command's own Execute result is returned
				// unchanged, so a caller cannot tell this -1 from a command that itself returns
				// -1.
				return -1;
			}
			return commands[index].Clone().Execute();
		}

		public bool CanExecuteCommand(int index)
		{
			// The checks run left to right: the lock, then whether CreateRibbonTab has filled
			// commands, then the range. With 30 commands loaded, indices 0 to 29 pass and 35 gives
			// false.
			return !guiLocked && commands != null && index >= 0 && index < commands.Count;
		}

		/// <summary>
		/// Opens the browser pane; true when it is open afterwards.
		/// </summary>
		public bool BrowserPaneOpen()
		{
			// Success is read back with IsOpen after Open rather than assumed, since opening can
			// leave the pane closed.
			browserPane.Open();
			return browserPane.IsOpen();
		}

		public void BrowserPaneClose()
		{
			browserPane.Close();
		}

		public void BrowserNavigate(string url)
		{
			browserPane.Navigate(url);
		}

		/// <summary>
		/// Ends the browser pane and frees the 72-byte adapter once; a second call finds null.
		/// </summary>
		private unsafe void ReleaseNativeResources()
		{
			GuiBrowserPane pane = browserPane;
			browserPane = null;
			if(pane != null)
			{
				pane.Deinitialize();
			}
			GuiAdapter* released = adapter;
			adapter = null;
			if(released != null)
			{
				// The size matches the 72 bytes passed to Module1.@new in the constructor.
				Module1.@delete(released, 72ul);
			}
		}

		/// <summary>
		/// Show blocks until the user presses OK. The title is the plugin name, and the message is
		/// the main instruction under a warning icon.
		/// </summary>
		public void ShowAbortMessageBox(string message)
		{
			TaskDialog dialog = new TaskDialog(ApplicationContext.PluginName);
			dialog.MainIcon = TaskDialogIcon.TaskDialogIconWarning;
			dialog.MainInstruction = message;
			dialog.CommonButtons = TaskDialogCommonButtons.Ok;
			dialog.Show();
		}

		/// <summary>
		/// While this is true, CanExecuteCommand is false for every slot, so every button reports
		/// unavailable and ExecuteCommand returns -1 without running anything.
		/// </summary>
		public bool IsLocked
		{
			get { return guiLocked; }
			set { guiLocked = value; }
		}

		/// <summary>
		/// The finalizer runs only if Dispose() was never called, because Dispose suppresses
		/// finalization.
		/// </summary>
		~GuiManager() { Dispose(false); }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				DisposeManaged();
			}
			else
			{
				ReleaseNativeResources();
			}
		}

		/// <summary>
		/// Public entry of the dispose pattern, which Teardown calls on the singleton.
		/// </summary>
		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The process-wide singleton, set by InitInstance and cleared by Teardown.
		/// </summary>
		private static GuiManager instance = null;

		private UIControlledApplication app;
		/// <summary>
		/// Ribbon panels keyed by name; CreateRibbonTab adds one, under the plugin name.
		/// </summary>
		private IDictionary<string, RibbonPanel> panels;
		/// <summary>
		/// Buttons keyed by their command's type name.
		/// </summary>
		private IDictionary<string, PushButton> buttons;
		/// <summary>
		/// The gate read by CanExecuteCommand; it stays false until IsLocked is set.
		/// </summary>
		private bool guiLocked;
		/// <summary>
		/// The native adapter this manager owns: 72 bytes from Module1, freed in
		/// ReleaseNativeResources.
		/// </summary>
		private unsafe GuiAdapter* adapter;
		private GuiBrowserPane browserPane;
		/// <summary>
		/// The sorted commands, where the list index is the slot number the numbered command
		/// classes pass in. It is null until CreateRibbonTab runs.
		/// </summary>
		private List<Command> commands;
		/// <summary>
		/// Upper bound on slots, so CanExecuteCommand never sees more than this many commands.
		/// </summary>
		private const int CommandSlots = 40;
	} // class GuiManager

	/// <summary>
	/// Creates an object of each type in the executing assembly that matches a base class or
	/// interface. A matching type without a fitting public constructor, or whose constructor
	/// throws, is left out without notice.
	/// </summary>
	public static class Injector
	{
		/// <summary>
		/// The assembly's types; where some cannot load on this runtime, the ones that did.
		/// </summary>
		private static Type[] LoadableTypes()
		{
			try
			{
				return Assembly.GetExecutingAssembly().GetTypes();
			}
			catch(ReflectionTypeLoadException ex)
			{
				// Types that failed to load appear as null in ex.Types and are filtered out here.
				return Array.FindAll(ex.Types, t => t != null);
			}
		}

		/// <summary>
		/// GetInterfaces also lists interfaces inherited through base classes and other interfaces,
		/// so a subclass of an implementor matches too. An interface deriving from TInterfaceType
		/// also matches, but it has no constructor and the catch skips it.
		/// </summary>
		public static IList<TInterfaceType> InstantiateImplementors<TInterfaceType>()
		{
			IList<TInterfaceType> result = new List<TInterfaceType>();
			Type interfaceType = typeof(TInterfaceType);

			Type[] allTypes = LoadableTypes();
			for(int i = 0; i < allTypes.Length; ++i)
			{
				Type t = allTypes[i];
				Type[] interfaces = t.GetInterfaces();
				for(int j = 0; j < interfaces.Length; ++j)
				{
					if(interfaces[j] == interfaceType)
					{
						try
						{
							// GetConstructor(Type.EmptyTypes) looks only at public instance
							// constructors. A null result throws on Invoke, and an exception
							// inside the constructor arrives wrapped in TargetInvocationException;
							// the catch swallows both.
							TInterfaceType instance = (TInterfaceType)t.GetConstructor(Type.EmptyTypes).Invoke(null);
							result.Add(instance);
						}
						catch(Exception)
						{
						} // nothing to do if we didn't find a base-less constructor
					} // if we found an interface implementation
				} // for each interface of type t
			} // for each type in current assembly

			return result;
		}

		/// <summary>
		/// IsSubclassOf is strict and ignores interfaces, so TBaseType itself is never created and
		/// only classes deriving from it count. Abstract classes are skipped before any constructor
		/// lookup.
		/// </summary>
		public static IList<TBaseType> InstantiateDerivers<TBaseType, TParam1Type>(TParam1Type param1)
		{
			IList<TBaseType> result = new List<TBaseType>();
			Type baseType = typeof(TBaseType);

			Type[] allTypes = LoadableTypes();
			for(int i = 0; i < allTypes.Length; ++i)
			{
				Type t = allTypes[i];
				if(!t.IsAbstract && t.IsSubclassOf(baseType))
				{
					try
					{
						// The result follows the assembly's type order, which callers such as
						// CreateRibbonTab sort themselves.
						TBaseType instance = (TBaseType)t.GetConstructor(new Type[]{typeof(TParam1Type)}).Invoke(new object[]{param1});
						result.Add(instance);
					}
					catch(Exception)
					{
					} // nothing to do if we didn't find the right single-parameter constructor
				} // if we found a derivation
			} // for each type in current assembly

			return result;
		}

		/// <summary>
		/// The same search, but needing a public parameterless constructor.
		/// </summary>
		public static IList<TBaseType> InstantiateDerivers<TBaseType>()
		{
			IList<TBaseType> result = new List<TBaseType>();
			Type baseType = typeof(TBaseType);

			Type[] allTypes = LoadableTypes();
			for(int i = 0; i < allTypes.Length; ++i)
			{
				Type t = allTypes[i];
				if(!t.IsAbstract && t.IsSubclassOf(baseType))
				{
					try
					{
						TBaseType instance = (TBaseType)t.GetConstructor(Type.EmptyTypes).Invoke(null);
						result.Add(instance);
					}
					catch(Exception)
					{
					} // nothing to do if we didn't find a simple constructor
				} // if we found a derivation
			} // for each type in current assembly

			return result;
		}
	} // class Injector

	/// <summary>
	/// Reports progress by writing messages and percentages to the console, and owns one native
	/// ProgressAdapter that either dispose path releases.
	/// </summary>
	public unsafe class InteractiveProgressItem : ProgressItem
	{
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
		{
			// Both branches release the adapter first, then call the base Dispose with the same
			// flag in a finally block, so the base class is disposed even when the release throws.
			if(disposing)
			{
				try
				{
                    ReleaseAdapter();
				}
				finally
				{
					base.Dispose(true);
				} // try
			}
			else
			{
				try
				{
                    ReleaseAdapter();
				}
				finally
				{
					base.Dispose(false);
				} // try
			} // if
		}

		private unsafe void ReleaseAdapter()
        {
            // The field is cleared before the native calls, so any later call finds null and
            // nothing is freed twice.
            ProgressAdapter* current = adapter;
			if (current != null)
			{
				adapter = null;
				// The release comes before the delete; reversing them would pass freed memory to
				// ReleaseProgressAdapter.
				Module1.ReleaseProgressAdapter(current);
				Module1.@delete(current, 8ul);
			}
        }

		private void DisposeManaged()
        {
            ReleaseAdapter();
        }

		/// <summary>
		/// The progress shows on the console, as the host has no progress bar.
		/// </summary>
		public override void SetMessage(string message)
		{
			Console.WriteLine(message);
		}

		public override void SetRange(double minValue, double maxValue)
		{
			// Only stored; nothing is printed until SetRange(double) reports a value against this
			// range.
			this.minValue = minValue;
			this.maxValue = maxValue;
		}

		public override void SetRange(double value)
		{
			// Prints the percentage of the range, rounded to a whole number by the 0 format. With
			// min 0 and max 200, value 50 prints 25% and value 250 prints 125%. An empty or
			// reversed range, including the initial 0 to 0, prints 100%.
			Console.WriteLine("{0:0}%", maxValue > minValue ? 100.0 * (value - minValue) / (maxValue - minValue) : 100.0);
		}

		private double minValue;
		private double maxValue;
		private unsafe ProgressAdapter* adapter;
	} // class InteractiveProgressItem

	/// <summary>
	/// Bundles a material with its optional structural and thermal property-set elements, so a
	/// MaterialValueSetter receives all three together.
	/// </summary>
	public class MaterialContext
	{
		public MaterialContext(Material _material, PropertySetElement _structural, PropertySetElement _thermal)
		{
			material = _material;
			structural = _structural;
			thermal = _thermal;
		}

		/// <summary>
		/// Material only: both assets stay null, so HasStructuralAsset and HasThermalAsset are
		/// false.
		/// </summary>
		public MaterialContext(Material _material)
		{
			material = _material;
			structural = null;
			thermal = null;
		}

		public bool HasStructuralAsset
		{
			get { return structural != null; }
		}

		public bool HasThermalAsset
		{
			get { return thermal != null; }
		}

		/// <summary>
		/// The document comes from the material, so a context built with a null material throws
		/// here.
		/// </summary>
		public Document Context { get { return material.Document; } }
		public Material Common { get { return material; } }
		public PropertySetElement StructuralAsset { get { return structural; } }
		public PropertySetElement ThermalAsset { get { return thermal; } }

		private Material material;
		private PropertySetElement structural;
		private PropertySetElement thermal;
	} // class MaterialContext

	public abstract class MaterialValueConverter
	{
		public abstract string Convert(Document document, string orgValue);
	} // class MaterialValueConverter

	public static class MaterialUtils
	{
		public static PropertySetElement CreateThermalAssetElement(Document document, string name, string templateName)
		{
			// Everything from Start to Commit is one transaction, and any failure, such as an
			// unknown template name, rolls it back. The finally block disposes the transaction on
			// every path.
			Transaction t = TransactionUtils.CreateDefaultTransaction("CreateThermalAssetElement", document, null);
			try
			{
				t.Start();

				// Enum.Parse is case-sensitive here and also accepts a numeric string, so
				// templateName must be a ThermalMaterialType member name as spelled, or its
				// number.
				ThermalMaterialType type = (ThermalMaterialType)Enum.Parse(typeof(ThermalMaterialType), templateName);
				ThermalAsset asset = new ThermalAsset(name, type);
				PropertySetElement result = PropertySetElement.Create(document, asset);
				// The element also gets the asset's name, set inside the same transaction.
				result.Name = name;

				t.Commit();

				return result;
			}
			catch(Exception ex)
			{
				t.RollBack();
				// The new exception carries only message text. For example, name Brick and
				// template Foo give "Thermal Asset Brick Creation From Template Foo Failed", then
				// a newline and the original message; the original exception's type is not kept.
				throw new Exception(string.Format("Thermal Asset {0} Creation From Template {1} Failed\n{2}", name, templateName, ex.Message));
			}
			finally
			{
				t.Dispose();
			}
		}

		/// <summary>
		/// Paints the face of the element with the material in a transaction of its own; a failure
		/// rolls it back.
		/// </summary>
		public static void SetMaterial(Document document, Element element, Face face, Material material)
		{
			Transaction t = TransactionUtils.CreateDefaultTransaction("SetMaterial", document, null);
			try
			{
				t.Start();
				document.Paint(element.Id, face, material.Id);
				t.Commit();
			}
			catch(Exception)
			{
				t.RollBack();
				// throw; passes the original exception on, with its stack trace, after the
				// rollback.
				throw;
			}
		}

		private static Asset templateAsset = null;
	} // class MaterialUtils

	/// <summary>
	/// A named material description whose parameter list callers fill. The list object never
	/// changes, but its contents can be changed through Parameters.
	/// </summary>
	public class MaterialDesc
	{
		public MaterialDesc(string name)
		{
			this.name = name;
			noExtInfo = false;
			parameters = new List<MaterialParameterValue>();
		}

		public string Name { get { return name; } }
		public bool SkipExtendedInfo { get { return noExtInfo; } set { noExtInfo = value; } }
		public IList<MaterialParameterValue> Parameters { get { return parameters; } }

		private string name;
		private bool noExtInfo;
		private IList<MaterialParameterValue> parameters;
	} // class MaterialDesc

	/// <summary>
	/// A name/value pair from a material description. Units starts empty and is the only part
	/// settable after construction.
	/// </summary>
	public class MaterialParameterValue
	{
		public MaterialParameterValue(string _name, string _value)
		{
			name = _name;
			value = _value;
			units = string.Empty;
		}

		public string Name { get { return name; } }
		public string Value { get { return value; } }
		public string Units { get { return units; } set { units = value; } }

		private string name;
		private string value;
		private string units;

	} // class MaterialParameterValue

	/// <summary>
	/// Maps one configured parameter to a system name and setter, and names by full type name the
	/// converter class for its value.
	/// </summary>
	public class MaterialParameterDesc
	{
		public MaterialParameterDesc(string _name, string _systemName, string _setter)
		{
			name = _name;
			systemName = _systemName;
			setter = _setter;

			// The default converter for entries whose MatClass value has fewer than three parts;
			// CreateParameter replaces it when a third part is present.
			converter = "Rentadex.BelriTia.Revit.MaterialIdentityValueConverter";
			converterArg = string.Empty;
		}

		public string Name { get { return name; } }
		public string SystemName { get { return systemName; } }
		public string Setter { get { return setter; } }
		public string Converter { get { return converter; } set { converter = value; } }
		public string ConverterArgument { get { return converterArg; } set { converterArg = value; } }

		private string name;
		private string systemName;
		private string setter;
		private string converter;
		private string converterArg;
	} // class MaterialParameterDesc

	public static partial class MaterialParameters
	{
		/// <summary>
		/// Runs once, on first use of the class, and builds one descriptor per key of the MatClass
		/// section, in the order GetGlobalOptionKeys returns them. An exception here leaves the
		/// class unusable for the rest of the process.
		/// </summary>
		static MaterialParameters()
		{
			parameters = null;

			parameters = new List<MaterialParameterDesc>();
			foreach(var category in ConfigurationUtils.GetGlobalOptionKeys("MatClass", string.Empty))
			{
				parameters.Add(CreateParameter(category));
			}
		}

		/// <summary>
		/// The MatClass value reads "SystemName;Setter[;Converter[;ConverterArgument]]".
		/// </summary>
		private static MaterialParameterDesc CreateParameter(string name)
		{
			// "Density;SetDensity" gives SystemName Density, Setter SetDensity and the default
			// converter, and "Density;SetDensity;X;kg" also sets Converter X and argument kg.
			// Parts beyond the fourth are ignored, and a value without ';' leaves Setter empty.
			string[] parts = ConfigurationUtils.GetGlobalOption("MatClass", name, string.Empty).Split(';');
			MaterialParameterDesc result = new MaterialParameterDesc(name, parts[0], parts.Length > 1 ? parts[1] : string.Empty);
			if(parts.Length > 2)
			{
				result.Converter = parts[2];
			}
			if(parts.Length > 3)
			{
				result.ConverterArgument = parts[3];
			}
			return result;
		}

		private static IList<MaterialParameterDesc> parameters;
	} // class MaterialParameters

	/// <summary>
	/// Base for setters that write a converted string into a MaterialContext.
	/// </summary>
	public abstract class MaterialValueSetter
	{
		public abstract void SetValue(MaterialContext context, string value);

		/// <summary>
		/// Sets the named property of the target to the value, converted to the property's type
		/// (invariant culture).
		/// </summary>
		protected static void SetNamedValue(object target, string name, string value)
		{
			// name must match a public property of the target's runtime type; the lookup uses that
			// type, not the declared one.
			PropertyInfo property = target.GetType().GetProperty(name);
			// ChangeType turns "2.5" into 2.5 for a double property on any locale. A value that
			// cannot convert throws FormatException or InvalidCastException.
			property.SetValue(target, Convert.ChangeType(value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture));
		}
	} // class MaterialValueSetter

	/// <summary>
	/// Only the name is fixed at construction. Every other part is settable, so an attribute left
	/// unset is a String-stored Text value in group PG_DATA with empty value, description and
	/// units.
	/// </summary>
	public class MetaAttributeDesc
	{
		public MetaAttributeDesc(string _name)
		{
			name = _name;
			value = string.Empty;
			description = string.Empty;
			group = "PG_DATA";
			parameterType = "Text";
			storageType = "String";
			units = string.Empty;
		}

		public string Name { get { return name; } }
		public string Value { get { return value; } set { this.value = value; } }
		public string Description { get { return description; } set { description = value; } }
		public string Group { get { return group; } set { group = value; } }
		public string ParameterType { get { return parameterType; } set { parameterType = value; } }
		public string StorageType { get { return storageType; } set { storageType = value; } }
		public string Units { get { return units; } set { units = value; } }

		private string name;
		private string value;
		private string description;
		private string group;
		private string parameterType;
		private string storageType;
		private string units;
	} // class MetaAttributeDesc

	/// <summary>
	/// Base for executors that receive raw reader, node and data pointers. A derived class sets the
	/// protected adapter, Adapter returns it as it is, and Addin fetches the RevitPluginNet
	/// singleton on each access.
	/// </summary>
	public unsafe abstract class MetaComExecutor
	{
		public abstract void Execute(metaReaderC* reader, metaTreePtrT* node, void* data);
		public unsafe MetaComAdapter* Adapter { get { return adapter; } }
		public RevitPluginNet Addin { get { return RevitPluginNet.Instance(); } }

		protected unsafe MetaComAdapter* adapter;
	} // class MetaComExecutor

    public class DrawingFailuresPreprocessor : IFailuresPreprocessor
    {
        public DrawingFailuresPreprocessor(DrawingContext _target)
        {
            target = _target;
        }

        /// <summary>
        /// Warnings are dropped; any failure left rolls the drawing's transaction back.
        /// </summary>
        public virtual FailureProcessingResult PreprocessFailures(FailuresAccessor accessor)
        {
            // Each call builds a new default preprocessor from TransactionUtils and returns its
            // decision unchanged.
            return TransactionUtils.CreateFailuresDefaultPreprocessor().PreprocessFailures(accessor);
        }

        private DrawingContext target;
    }
} // namespace Rentadex.BelriTia.Revit
