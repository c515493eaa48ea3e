/*
 * Starts the add-in as Revit does, through RevitPluginLoaderNet.OnStartup inside an API context,
 * and asserts that startup succeeds. The tests then check what startup leaves behind: the ribbon
 * panel and its generated command classes, the licence check, the registered type conversions, and
 * the helper that moves calls onto the thread serving external events. Dispose shuts the loader
 * down only while the plugin instance still exists, because the first test shuts it down itself.
 */
using System;
using System.Linq;
using System.Threading;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Xunit;

namespace Rentadex.BelriTia.Revit.Tests
{
	/// <summary>
	/// The add-in started as Revit starts it: through its loader, in an API context.
	/// </summary>
	public class StartTests : IDisposable
	{
		private readonly UIApplication ui = new UIApplication(new Application());
		private readonly UIControlledApplication app;
		private readonly RevitPluginLoaderNet loader = new RevitPluginLoaderNet();

		public StartTests()
		{
			app = new UIControlledApplication(ui);
			using (UIApplication.EnterApiContext()) Assert.Equal(Result.Succeeded, loader.OnStartup(app));
		}

		public void Dispose()
		{
			if (RevitPluginNet.Instance() != null) loader.OnShutdown(app);
		}

		[Fact]
		public void StartupMakesTheRibbonAndShutdownDropsTheInstance()
		{
			RibbonPanel panel = app.GetRibbonPanels("BelriTia").Single();
			PushButton button = (PushButton)panel.GetItems().Single(i => i.ItemText == "RevitCheckMasterLicenseCommandNet");
			// A button's position in the panel is its slot, and the generated Execute and
			// CanExecute class names end with that slot number.
			int slot = panel.GetItems().IndexOf(button);
			Assert.Equal("Rentadex.BelriTia.Revit.GuiCommandExecute" + slot, button.ClassName);
			Assert.Equal("Rentadex.BelriTia.Revit.GuiCommandCanExecute" + slot, button.AvailabilityClassName);

			// Shutdown clears the static plugin, GUI manager and UIApp instances.
			loader.OnShutdown(app);
			Assert.Null(RevitPluginNet.Instance());
			Assert.Null(GuiManager.Instance());
			Assert.Null(ApplicationContext.UIApp);
		}

		[Fact]
		public void RibbonButtonRunsTheLicenceCheckWhichRefuses()
		{
			int slot = app.GetRibbonPanels("BelriTia").Single().GetItems().ToList().FindIndex(i => i.ItemText == "RevitCheckMasterLicenseCommandNet");
			IExternalCommandAvailability availability = (IExternalCommandAvailability)Activator.CreateInstance(typeof(GuiManager).Assembly.GetType("Rentadex.BelriTia.Revit.GuiCommandCanExecute" + slot));
			IExternalCommand command = (IExternalCommand)Activator.CreateInstance(typeof(GuiManager).Assembly.GetType("Rentadex.BelriTia.Revit.GuiCommandExecute" + slot));
			Assert.True(availability.IsCommandAvailable(ui, new CategorySet()));
			int shown = TaskDialog.Shown.Count;

			string message = string.Empty;
			// Execute returns Succeeded even though the licence check refuses; the refusal shows
			// up as exactly one new dialog mentioning "Lizenz".
			Assert.Equal(Result.Succeeded, command.Execute(new ExternalCommandData(ui), ref message, new ElementSet()));
			Assert.Contains("Lizenz", TaskDialog.Shown.Last());
			Assert.Equal(shown + 1, TaskDialog.Shown.Count);
			// The UI context set for the command is cleared again once Execute returns.
			Assert.Null(ApplicationContext.UIContext);
			// Run through the manager directly, the same refusal comes back as a nonzero result.
			Assert.NotEqual(0, GuiManager.Instance().ExecuteCommand(slot));

			// A locked manager makes the button unavailable, and the lock is lifted again right
			// after.
			GuiManager.Instance().IsLocked = true;
			Assert.False(availability.IsCommandAvailable(ui, new CategorySet()));
			GuiManager.Instance().IsLocked = false;
			Assert.False(GuiManager.Instance().CanExecuteCommand(39));
		}

		[Fact]
		public void TypeConversionsAreRegisteredAtStart()
		{
			// The text is trimmed and matched without regard to case or inner spaces: " supply air
			// " gives SupplyAir.
			Assert.Equal("SupplyAir", TypeConversionUtils.Convert(typeof(string), typeof(DuctSystemType), " supply air "));
			Assert.Equal("True", TypeConversionUtils.Convert(typeof(string), typeof(bool), "Checked (1)"));
			Assert.Equal("False", TypeConversionUtils.Convert(typeof(string), typeof(bool), "unchecked(0)"));
			Assert.Equal("1.5", TypeConversionUtils.Convert(typeof(string), typeof(double), "1.5"));
			// Text matching no enum member gives an empty string, while text not valid as a number
			// throws.
			Assert.Equal(string.Empty, TypeConversionUtils.Convert(typeof(string), typeof(FlowDirectionType), "sideways"));
			// Converting between enum types maps their meanings: the supply function becomes the
			// In flow direction, and a drain designation becomes the Sanitary system type.
			Assert.Equal("In", TypeConversionUtils.Convert(typeof(PipeConnectorFunction), typeof(FlowDirectionType), "SUPPLY"));
			Assert.Equal("Sanitary", TypeConversionUtils.Convert(typeof(PipeConnectorDesignation), typeof(PipeSystemType), "DRAIN"));
			// "1,5" is not accepted as a double, and the error message starts with the
			// conversion's source and target type names.
			Exception error = Assert.Throws<Exception>(() => TypeConversionUtils.Convert(typeof(string), typeof(double), "1,5"));
			Assert.StartsWith("Type Conversion From String To Double Failed\n", error.Message);
		}

		[Fact]
		public void InvokeHelperRunsTheCallOnTheThreadThatServesTheEvent()
		{
			Command command = new RevitCheckMasterLicenseCommandNet(RevitPluginNet.Instance().ScriptingRoot);
			int result = 0;
			Thread core = new Thread(() => result = command.Helper.Invoke<int>(command, "Execute"));
			core.Start();
			int served = 0;
			// The count of served events shows that one Invoke raises exactly one external event;
			// the result 1 is Execute's refusal.
			while (core.IsAlive) { served += ExternalEvent.ServePending(ui); Thread.Sleep(1); }
			Assert.Equal(1, served);
			Assert.Equal(1, result);
			Assert.Null(ApplicationContext.UIContext);

			Exception error = null;
			// The exception from invoking a missing method is caught inside the thread, because an
			// unhandled exception on a thread ends the process.
			core = new Thread(() => { try { command.Helper.Invoke<object>(command, "Missing"); } catch (Exception e) { error = e; } });
			core.Start();
			while (core.IsAlive) { ExternalEvent.ServePending(ui); Thread.Sleep(1); }
			// Invoking a missing method surfaces on the calling thread as NullReferenceException,
			// and the UI context is still cleared afterwards.
			Assert.IsType<NullReferenceException>(error);
			Assert.Null(ApplicationContext.UIContext);
		}
	}
}
