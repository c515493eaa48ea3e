/*
 * Checks the add-in's panes after a real start through the loader, with the browser pane unable to
 * start. Each test instance starts the loader in an API context and asserts success. Dispose shuts
 * the loader down only while the plugin instance still exists, since a test may already have done
 * that, and always clears the static Services.WebApplication and CadApplication so no helper
 * carries into the next test. Commands run either as a ribbon click, which Click maps to the
 * generated GuiCommandExecute class for the button's slot, or as the CAD core runs them, through
 * Run. PaneState reads private fields by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using IfRevitShared;
using Xunit;

namespace Rentadex.BelriTia.Revit.Tests
{
	/// <summary>
	/// The panes with the shipped settings (EmbeddedSeamless=0): the seamless pane is the top-level one.
	/// Under Mono the browser pane cannot start (its server channel needs the Windows account), so it
	/// is the unavailable pane here.
	/// </summary>
	public class PaneTests : IDisposable
	{
		private const string Unavailable = "Der eingebettete Browser ist im Moment nicht verfügbar";
		private readonly UIApplication ui = new UIApplication(new Application());
		private readonly UIControlledApplication app;
		private readonly RevitPluginLoaderNet loader = new RevitPluginLoaderNet();

		public PaneTests()
		{
			app = new UIControlledApplication(ui);
			using (UIApplication.EnterApiContext()) Assert.Equal(Result.Succeeded, loader.OnStartup(app));
		}

		public void Dispose()
		{
			if (RevitPluginNet.Instance() != null) loader.OnShutdown(app);
			Services.WebApplication = null;
			Services.CadApplication = null;
		}

		[Fact]
		public void DisplaySeamlessPaneCommandOpensTheTopLevelPaneAndShutdownReleasesTheProcessOnce()
		{
			// These counters are static and shared across tests, so the assertions compare against
			// the values read here rather than against fixed numbers.
			int running = ZalroRioCadProxies.SeamlessProcessAdapter.Running;
			int shown = TopLevelSeamlessPaneAdapter.Shown;

			Assert.Equal(Result.Succeeded, Click("DisplaySeamlessPaneCommand"));
			Assert.Equal(shown + 1, TopLevelSeamlessPaneAdapter.Shown);

			SeamlessManager.Instance().Dispose();
			// The second Dispose has no further effect: the pane count returns to its starting
			// value and the process count drops by exactly one.
			SeamlessManager.Instance().Dispose();
			Assert.Equal(shown, TopLevelSeamlessPaneAdapter.Shown);
			Assert.Equal(running - 1, ZalroRioCadProxies.SeamlessProcessAdapter.Running);

			// Shutdown after the manual disposal clears the manager instance without releasing the
			// process a second time.
			loader.OnShutdown(app);
			Assert.Null(SeamlessManager.Instance());
			Assert.Equal(running - 1, ZalroRioCadProxies.SeamlessProcessAdapter.Running);
		}

		[Fact]
		public void UnavailableBrowserPaneLetsTheAddInStartAndNavigateKeepsTheUrl()
		{
			Assert.NotNull(GuiManager.Instance());
			int dialogs = TaskDialog.Shown.Count;

			// The command returns 1 and shows the unavailable message, yet the URL is still stored
			// on the pane state, lower-cased.
			Assert.Equal(1, Run(new BrowserNavigateCommand(RevitPluginNet.Instance().ScriptingRoot), "Url", "HTTP://Example.COM/Page"));
			Assert.Equal(Unavailable, TaskDialog.Shown.Last());
			Assert.Equal("http://example.com/page", PaneState().Url);

			Assert.Equal(Result.Succeeded, Click("BrowserNavigateCommand"));
			Assert.Equal("http://example.com/page", PaneState().Url);
			// The ribbon click returns Succeeded but shows the message again, for two dialogs in
			// all.
			Assert.Equal(dialogs + 2, TaskDialog.Shown.Count);

			new GuiCloseBrowserPaneTask().Execute();
			new GuiOpenBrowserPaneTask().Execute();
			// Closing and reopening the pane shows the message once more, since the pane still
			// cannot start.
			Assert.Equal(dialogs + 3, TaskDialog.Shown.Count);
		}

		[Fact]
		public void BrowserPaneStateKeepsTheUrlInLowerCase()
		{
			GuiBrowserPaneState state = new GuiBrowserPaneState();
			Assert.Equal(string.Empty, state.Url);
			state.Url = "File:///C:/Temp/A.HTML";
			Assert.Equal("file:///c:/temp/a.html", state.Url);
			// The setter does not accept null and throws NullReferenceException.
			Assert.Throws<NullReferenceException>(() => state.Url = null);
		}

		[Fact]
		public void HelperCallsReachTheApplication()
		{
			GuiBrowserPaneApplication application = new GuiBrowserPaneApplication();
			// ProcessDownload returns true with no subscriber as well; with one, the handler gets
			// the path as the event's Url.
			Assert.True(application.ProcessDownload(@"C:\Downloads\part.rfa"));

			List<string> downloads = new List<string>();
			application.DownloadReady += (sender, e) => downloads.Add(e.Url);
			Assert.True(application.ProcessDownload(@"C:\Downloads\part.rfa"));
			Assert.Equal(new[] { @"C:\Downloads\part.rfa" }, downloads);

			Services.WebApplication = null;
			// Navigate returns true even with no web application set.
			Assert.True(application.Navigate("http://example.com"));
		}

		[Fact]
		public void TerminateClearsTheHelperEvenWhenItFails()
		{
			GuiBrowserPaneApplication application = new GuiBrowserPaneApplication();
			Services.CadApplication = application;
			Services.WebApplication = new FailingHelper();

			// The helper's Terminate throws, yet both services are cleared and no exception leaves
			// Terminate.
			application.Terminate();
			Assert.Null(Services.WebApplication);
			Assert.Null(Services.CadApplication);
		}

		private Result Click(string commandName)
		{
			// The slot is the button's position in the panel. If no button has the text, FindIndex
			// gives -1, GetType finds no class, and CreateInstance throws.
			int slot = app.GetRibbonPanels("BelriTia").Single().GetItems().ToList().FindIndex(i => i.ItemText == commandName);
			IExternalCommand command = (IExternalCommand)Activator.CreateInstance(typeof(GuiManager).Assembly.GetType("Rentadex.BelriTia.Revit.GuiCommandExecute" + slot));
			string message = string.Empty;
			using (UIApplication.EnterApiContext()) return command.Execute(new ExternalCommandData(ui), ref message, new ElementSet());
		}

		/// <summary>
		/// As the CAD core runs a command: on its own thread, with a bound CAD command, through the
		/// command's helper, while this thread serves the event.
		/// </summary>
		private unsafe int Run(Command command, string name, string value)
		{
			// Unlike the Run in DocumentCommandTests, this binds a single name and value pair.
			ZalroRioCadProxies.cadCommandC* bound = ZalroRioCadProxies.cadCommandC.Create(new Dictionary<string, string> { { name, value } });
			command.BindCommand(bound);
			int result = 0;
			Thread core = new Thread(() => result = command.Helper.Invoke<int>(command, "Execute"));
			core.Start();
			// This thread serves the external events the other thread raises until that thread
			// ends.
			while (core.IsAlive) { ExternalEvent.ServePending(ui); Thread.Sleep(1); }
			ZalroRioCadProxies.cadCommandC.Delete(bound);
			return result;
		}

		private static GuiBrowserPaneState PaneState()
		{
			object pane = typeof(GuiManager).GetField("browserPane", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(GuiManager.Instance());
			return (GuiBrowserPaneState)typeof(GuiBrowserPane).GetField("paneState", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane);
		}

		/// <summary>
		/// A helper whose Terminate always throws, used to check that cleanup still runs.
		/// </summary>
		private sealed class FailingHelper : IWebApplication
		{
			public bool Navigate(string url) { return true; }
			public IntPtr CreateWebView() { return IntPtr.Zero; }
			public void Terminate() { throw new InvalidOperationException("helper gone"); }
		}
	}
}
