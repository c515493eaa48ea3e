/*
 * Keeps the single plugin instance and ties its lifetime to Revit startup and shutdown.
 * InitInstance binds the controlled application into ApplicationContext before creating the
 * instance, because Initialize reads UIApp from there to build the scripting root and start the
 * GUI, seamless and dialog prompt managers. Teardown stops them in reverse order and unbinds the
 * application. DestroyInstance instead drops the instance and disposes it without running
 * Deinitialize.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit {
	/// <summary>
	/// This is the SDK plugin class. Using this class should BelriTia
	/// be easily able to customize Revit on startup and shutdown.
	/// </summary>
	public partial class RevitPluginNet : IDisposable {
		unsafe AppProxy* m_nativeHandle;
		unsafe AppProxyCallbackImpl* m_callback;
		private static RevitPluginNet m_instance = null;

        public static RevitPluginNet InitInstance(UIControlledApplication application) {
			ApplicationContext.BindApplication(application);
			// A later call only rebinds the application and returns the existing instance, without
			// initializing again.
			if (m_instance == null) {
				m_instance = new RevitPluginNet();
				m_instance.Initialize();
			}
			return m_instance;
		}
		public static RevitPluginNet Instance() {
			return m_instance;
		}
		public static void Teardown() {
			if (m_instance != null) {
				m_instance.Deinitialize();
				m_instance = null;
			}
			ApplicationContext.BindApplication(null);
		}

		/// <summary>
		/// Drops the instance without running Deinitialize; the scripting root calls it when disposed.
		/// </summary>
		public static void DestroyInstance() {
			// The static field is cleared before Dispose runs, so Instance() already returns null
			// while the object is being disposed.
			RevitPluginNet instance = m_instance;
			m_instance = null;
			if (instance != null) {
				instance.Dispose();
			}
		}

		public ScriptingRootProxy ScriptingRoot {
			get {
				return m_scriptingRoot;
			}
		}

		private void Initialize() {
			TypeConversionUtils.AddTypeConversions(Injector.InstantiateImplementors<TypeConversion>());
			m_scriptingRoot = new ScriptingRootProxy(ApplicationContext.UIApp);
			GuiManager.InitInstance(ApplicationContext.UIApp);
			SeamlessManager.InitInstance(ApplicationContext.UIApp, ApplicationContext.PluginGuid, ApplicationContext.PluginName);
			DialogPromptManager.InitInstance(ApplicationContext.UIApp, ApplicationContext.PluginGuid, ApplicationContext.PluginName);
		}

		private void Deinitialize() {
			// Managers stop in the reverse of their start order, and the scripting root created
			// first is released last.
			DialogPromptManager.Teardown();
			SeamlessManager.Teardown();
			GuiManager.Teardown();
			// The field is cleared before Dispose, so ScriptingRoot returns null rather than an
			// object that is being released.
			ScriptingRootProxy root = m_scriptingRoot;
			m_scriptingRoot = null;
			if (root != null) {
				root.Dispose();
			}
		}

		private ScriptingRootProxy m_scriptingRoot;

		unsafe private RevitPluginNet() {
			m_nativeHandle = null;
			m_callback = null;
		}

		unsafe private void Destruct() {
			m_nativeHandle = null;
		}

		unsafe private void RelDestruct() {
			m_nativeHandle = null;
		}

		public string Language {
			get {
				return ApplicationContext.App.Language.ToString();
			}
		}

		#region IDisposable Members
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose(bool disposing) {
			if (disposing) {
				Destruct();
			} else { // if !disposing
				RelDestruct();
			} // if (disposing) ... else
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion
	}
} // namespace
