using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Diagnostics = System.Diagnostics;

namespace Rentadex.BelriTia.Revit {

	/// <summary>
	/// Static property/method carrier class for the API application
	/// This is a singleton-oid class which holds a pointer to the *single*
	/// application context.
	/// You should not hold a pointer to the singleton object.
	/// </summary>
	public static class ApplicationContext {
		/// <summary>
		/// The plugin or application name.
		/// </summary>
		static string name = null;
		/// <summary>
		/// The GUID of the current AppDomain.
		/// </summary>
		static Guid guid;
		/// <summary>
		/// Static pointer to the currently active UIControlledApplication of Revit.
		/// </summary>
		static UIControlledApplication app = null;
		/// <summary>
		/// Static pointer to the currently active UIApplication of Revit.
		/// </summary>
		static UIApplication context = null;
		/// <summary>
		/// Ctor initializes static members and environment for the Plugin.
		/// </summary>
		static ApplicationContext() {
			// Runs once per AppDomain, before the first member access, and sets up the name and
			// debug tracing.
			name			 = "BelriTia";
			// A new GUID on every load, so PluginGuid differs between sessions.
			guid			 = Guid.NewGuid();
			// Until an application is bound, App and Context dereference null and throw
			// NullReferenceException. UIApp and UIContext just return null.
			app = null;
			context = null;
			// Setup trace environment:
			Diagnostics.Debug.Listeners.Add( new Diagnostics.TextWriterTraceListener(Console.Out) );
			// AutoFlush writes each Debug line at once to the console listener added above. Indent
			// shifts all later debug output one level.
			Diagnostics.Debug.AutoFlush			= true;
			Diagnostics.Debug.Indent();
		}
		/// <summary>
		/// Revit controlled UI application. You can access UIConrolledApplication from this property.
		/// This property is accessible only from IExternalApplication classes.
		/// </summary>
		public static UIControlledApplication UIApp { get { return app; } }
		/// <summary>
		/// Current Revit controlled application. You can access Application interface 
		/// from this property. This property is accessible only from IExternalApplication classes.
		/// </summary>
		public static Autodesk.Revit.ApplicationServices.ControlledApplication App { get { return app.ControlledApplication; } }
		/// <summary>
		/// Current Revit UI application. You can access UIApplication interface 
		/// from this property. This property is accessible only from IExternalCommand instances. 
		/// </summary>
		public static UIApplication UIContext { get { return context; } }
		/// <summary>
		/// Current Revit application. You can access Application interface 
		/// from this property. This property is accessible only from IExternalCommand instances. 
		/// </summary>
		public static Autodesk.Revit.ApplicationServices.Application Context { get { return context.Application; } }
		/// <summary>
		/// The current name of application domain/Revit API plugin assembly.
		/// </summary>
		public static string PluginName { get { return name; } }
		/// <summary>
		/// The current GUID of application domain/Revit API plugin assembly.
		/// </summary>
		public static Guid PluginGuid { get { return guid; } }
		/// <summary>
		/// Binds the application Revit hands to OnStartup/OnShutdown; null unbinds it.
		/// </summary>
		public static void BindApplication(UIControlledApplication application) { app = application; }
		/// <summary>
		/// Binds the application of the current Revit call; null unbinds it.
		/// </summary>
		public static void BindContext(UIApplication application) { context = application; }
	}
} // namespace
