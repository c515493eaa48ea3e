/*
 * Form for a conversion's settings: target folder, any mix of three detail levels, sketch or
 * rendering colours, and hidden lines, each property read and written straight through its
 * controls. Closing with OK makes sure the target folder exists, creating it when needed and
 * keeping the form open if that fails.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using System.Windows.Forms;
namespace Rentadex.BelriTia.Revit
{
	public partial class SessionConvertDialog : Form
	{
		private FlowLayoutPanel mainLayout;
		private GroupBox dataGroup;
		private TableLayoutPanel dataLayout;
		private Label targetLabel;
		private TextBox targetPath;
		private Button targetSelect;
		private FolderBrowserDialog folderSelect;
		private GroupBox lodGroup;
		private FlowLayoutPanel lodLayout;
		private CheckBox lodLow;
		private CheckBox lodMedium;
		private CheckBox lodHigh;
		private GroupBox colorGroup;
		private FlowLayoutPanel colorLayout;
		private RadioButton colorSketch;
		private RadioButton colorRender;
		private GroupBox optionsGroup;
		private FlowLayoutPanel optionsLayout;
		private CheckBox hiddenLinesOption;
		private FlowLayoutPanel controlLayout;
		private Button cancelButton;
		private Button okButton;
		private Container components;

		public SessionConvertDialog()
		{
			// If InitializeComponent throws, the partly built form is disposed before the
			// exception leaves the constructor.
			bool initialized = false;
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		private void targetSelect_Click(object sender, EventArgs e)
		{
			// The folder dialog starts at the current text and shows the label as its prompt;
			// cancelling it leaves the box unchanged.
			folderSelect.Description = targetLabel.Text;
			folderSelect.SelectedPath = targetPath.Text;
			folderSelect.ShowNewFolderButton = true;
			if (folderSelect.ShowDialog() == DialogResult.OK)
			{
				targetPath.Text = folderSelect.SelectedPath;
			}
		}

		public string TargetDirectory
		{
			get
			{
				return targetPath.Text;
			}
			set
			{
				targetPath.Text = value;
			}
		}
		public int LevelOfDetail
		{
			// Bit mask: low 1, medium 2, high 4; low and high checked gives 1 + 4 = 5.
			get
			{
				int value = 0;
				value += lodLow.Checked ? 1 : 0;
				value += lodMedium.Checked ? 2 : 0;
				value += lodHigh.Checked ? 4 : 0;
				return value;
			}
			// Each box follows its bit, so setting 0 clears all three.
			set
			{
				// Bits above 4 are ignored, so 8 clears all boxes and 13 checks low and high.
				lodLow.Checked = (value & 1) != 0;
				lodMedium.Checked = (value & 2) != 0;
				lodHigh.Checked = (value & 4) != 0;
			}
		}
		public bool HiddenLines
		{
			get
			{
				return hiddenLinesOption.Checked;
			}
			set
			{
				hiddenLinesOption.Checked = value;
			}
		}
		public bool RenderingColors
		{
			get
			{
				return colorRender.Checked;
			}
			// The getter reads only the rendering button, so false is stored by checking the
			// sketch button instead.
			set
			{
				if (value)
					colorRender.Checked = true;
				else
					colorSketch.Checked = true;
			}
		}

		private void SessionConvertDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only an OK close is checked; any other result creates nothing.
			if (DialogResult == DialogResult.OK && !System.IO.Directory.Exists(TargetDirectory))
			{
				try
				{
					System.IO.Directory.CreateDirectory(TargetDirectory);
				}
				catch (Exception exception)
				{
					// Cancelling the close keeps the form open so the path can be corrected.
					MessageBox.Show("Bitte Verzeichnisangaben prüfen.", "BelriTia");
					e.Cancel = true;
				}
			}
		}
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// base.Dispose(true) runs even if freeing the components throws.
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
