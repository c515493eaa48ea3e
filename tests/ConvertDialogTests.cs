/*
 * Runs the same WinForms checks against both DirectoryConvertDialog and SessionConvertDialog, each
 * created by reflection from the theory's type argument. Properties are read and written by name
 * through reflection, and controls are found by name anywhere in the dialog's control tree. The OK
 * and Cancel tests show the dialog modally and click the button from its Shown event, so
 * ShowDialog returns without any user input. Each test instance owns a fresh temp folder: the
 * constructor creates it and Dispose deletes it with everything inside.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Rentadex.BelriTia.Revit.Tests
{
	/// <summary>
	/// Both convert dialogs share LevelOfDetail, RenderingColors and the OK/Cancel behaviour, so
	/// each rule runs against both. The refusal path (MessageBox) is not tested: it would block.
	/// </summary>
	public class ConvertDialogTests : IDisposable
	{
		/// <summary>
		/// The Guid suffix gives every test instance its own folder, so repeated or parallel runs
		/// never share one.
		/// </summary>
		private readonly string _root = Path.Combine(Path.GetTempPath(), "ConvertDialogTests_" + Guid.NewGuid().ToString("N"));

		public ConvertDialogTests()
		{
			Directory.CreateDirectory(_root);
		}

		public void Dispose()
		{
			Directory.Delete(_root, true);
		}

		[Theory]
		[InlineData(typeof(DirectoryConvertDialog))]
		[InlineData(typeof(SessionConvertDialog))]
		public void LevelOfDetail_IsBitMask(Type dialogType)
		{
			using (var dialog = (Form)Activator.CreateInstance(dialogType))
			{
				// LevelOfDetail is a bit mask: 5 is binary 101, which checks lodLow and lodHigh; 2
				// is binary 010, which checks only lodMedium.
				Set(dialog, "LevelOfDetail", 5);
				Assert.Equal("lodLow,lodHigh", CheckedLevels(dialog));
				Assert.Equal(5, Get<int>(dialog, "LevelOfDetail"));

				Set(dialog, "LevelOfDetail", 2);
				Assert.Equal("lodMedium", CheckedLevels(dialog));
				Assert.Equal(2, Get<int>(dialog, "LevelOfDetail"));

				// For 0 only the round trip through the getter is asserted, not the check boxes.
				Set(dialog, "LevelOfDetail", 0);
				Assert.Equal(0, Get<int>(dialog, "LevelOfDetail"));
			}
		}

		[Theory]
		[InlineData(typeof(DirectoryConvertDialog))]
		[InlineData(typeof(SessionConvertDialog))]
		public void RenderingColors_False_ChecksSketch(Type dialogType)
		{
			using (var dialog = (Form)Activator.CreateInstance(dialogType))
			{
				Set(dialog, "RenderingColors", true);
				Assert.True(Find<RadioButton>(dialog, "colorRender").Checked);

				Set(dialog, "RenderingColors", false);
				Assert.True(Find<RadioButton>(dialog, "colorSketch").Checked);
				Assert.False(Get<bool>(dialog, "RenderingColors"));
			}
		}

		[Theory]
		[InlineData(typeof(DirectoryConvertDialog))]
		[InlineData(typeof(SessionConvertDialog))]
		public void Ok_CreatesMissingTarget(Type dialogType)
		{
			// Two missing levels show that OK also creates the intermediate folder, not just the
			// last one.
			string target = Path.Combine(_root, "target", "nested");
			using (var dialog = CreateWithPaths(dialogType, target))
			{
				Assert.Equal(DialogResult.OK, ShowAndPress(dialog, dialog.AcceptButton));
				Assert.True(Directory.Exists(target));
			}
		}

		[Theory]
		[InlineData(typeof(DirectoryConvertDialog))]
		[InlineData(typeof(SessionConvertDialog))]
		public void Cancel_ClosesWithoutChecks(Type dialogType)
		{
			string target = Path.Combine(_root, "target");
			using (var dialog = CreateWithPaths(dialogType, target))
			{
				Assert.Equal(DialogResult.Cancel, ShowAndPress(dialog, dialog.CancelButton));
				// The folder is still absent after Cancel, which shows Cancel skips the folder
				// creation that OK performs.
				Assert.False(Directory.Exists(target));
			}
		}

		/// <summary>
		/// The source (DirectoryConvertDialog only) is the existing temp folder, so OK never reaches
		/// the blocking message.
		/// </summary>
		private Form CreateWithPaths(Type dialogType, string target)
		{
			var dialog = (Form)Activator.CreateInstance(dialogType);
			// GetProperty gives null on a dialog type without SourceDirectory, so the
			// null-conditional call skips the assignment for SessionConvertDialog.
			dialogType.GetProperty("SourceDirectory")?.SetValue(dialog, _root);
			Set(dialog, "TargetDirectory", target);
			return dialog;
		}

		/// <summary>
		/// Shows the dialog modally and presses the button as soon as it is on screen.
		/// </summary>
		private static DialogResult ShowAndPress(Form dialog, IButtonControl button)
		{
			// The handler must be attached before ShowDialog; the click then runs inside the modal
			// loop, and ShowDialog returns the form's DialogResult once the click closes it.
			dialog.Shown += (sender, e) => button.PerformClick();
			return dialog.ShowDialog();
		}

		private static string CheckedLevels(Form dialog)
		{
			// The names are tested in a fixed low, medium, high order, so the joined text does not
			// depend on the order of the controls.
			return string.Join(",", new[] { "lodLow", "lodMedium", "lodHigh" }.Where(name => Find<CheckBox>(dialog, name).Checked));
		}

		private static T Find<T>(Form dialog, string name) where T : Control
		{
			// searchAllChildren is true, so nested controls are found too; Single throws when the
			// name matches no control or more than one.
			return (T)dialog.Controls.Find(name, true).Single();
		}

		private static T Get<T>(Form dialog, string property)
		{
			// An unknown property name makes GetProperty return null and the call throw
			// NullReferenceException; a different property type fails at the cast.
			return (T)dialog.GetType().GetProperty(property).GetValue(dialog);
		}

		private static void Set(Form dialog, string property, object value)
		{
			dialog.GetType().GetProperty(property).SetValue(dialog, value);
		}
	}
}
