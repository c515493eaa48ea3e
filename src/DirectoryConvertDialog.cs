/*
 * Collects the settings for a batch conversion: a source and a target directory, a level-of-detail
 * bit mask, a color mode, hidden lines and directory naming, all read and written through
 * properties that map straight onto the controls. Both browse buttons share one
 * FolderBrowserDialog and retitle it for each use. When the dialog closes with OK, the closing
 * handler checks that the source folder exists and creates the target folder if needed. If either
 * step fails, it shows a message and keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Rentadex.BelriTia.Revit {
	/// <summary>
	/// Dialog to display parameters for batch test TransferToRevit
	/// </summary>
	public partial class DirectoryConvertDialog : Form {
		#region Controls
		private System.Windows.Forms.FlowLayoutPanel mainLayout;
		private System.Windows.Forms.GroupBox dataGroup;
			private System.Windows.Forms.TableLayoutPanel dataLayout;
				private System.Windows.Forms.Label  sourceLabel;
				private System.Windows.Forms.Label  targetLabel;
				private System.Windows.Forms.TextBox sourcePath;
				private System.Windows.Forms.TextBox targetPath;
				private System.Windows.Forms.Button sourceSelect;
				private System.Windows.Forms.Button targetSelect;
				private System.Windows.Forms.FolderBrowserDialog folderSelect;
		private System.Windows.Forms.GroupBox lodGroup;
			private System.Windows.Forms.FlowLayoutPanel lodLayout;
				private System.Windows.Forms.CheckBox lodLow;
				private System.Windows.Forms.CheckBox lodMedium;
				private System.Windows.Forms.CheckBox lodHigh;
		private System.Windows.Forms.GroupBox colorGroup;
			private System.Windows.Forms.FlowLayoutPanel colorLayout;
				private System.Windows.Forms.RadioButton colorSketch;
				private System.Windows.Forms.RadioButton colorRender;
		private System.Windows.Forms.GroupBox optionsGroup;
			private System.Windows.Forms.FlowLayoutPanel optionsLayout;
				private System.Windows.Forms.CheckBox  hiddenLinesOption;
		private System.Windows.Forms.FlowLayoutPanel controlLayout;
			private System.Windows.Forms.Button cancelButton;
			private System.Windows.Forms.Button okButton;
		#endregion
		private System.Windows.Forms.GroupBox dirGroup;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.RadioButton withExt;
		private System.Windows.Forms.RadioButton withoutExt;

		// Standard designer container for managed components
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Standard constructor
		/// </summary>
		public DirectoryConvertDialog() {
			// If building the controls throws, the partly built form is disposed through the base
			// Dispose before the exception is passed on.
			try {
				InitializeComponent();
			} catch {
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Standard dispose method, remove all packed controls
		/// </summary>
		/// <param name="disposing"></param>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// The base Dispose runs in finally, so the form's own controls are released even
				// when disposing the components container throws.
				try {
					# region Components
					if (components != null)
						components.Dispose();
					#endregion
				} finally {
					base.Dispose(true);
				}
			} else {
				// On the finalizer path only base cleanup runs, and the components container is
				// not touched.
				base.Dispose(false);
			}
		}

		#region private event handlers
		private void sourceSelect_Click(object sender, System.EventArgs e) {
			// The label text becomes the browser's description and the current path its start
			// folder. A cancelled browse leaves the text box unchanged.
			folderSelect.Description = sourceLabel.Text;
			folderSelect.SelectedPath = sourcePath.Text;
			// The source folder must already exist, so the new-folder button is off here but on
			// when browsing for the target.
			folderSelect.ShowNewFolderButton = false;
			if (folderSelect.ShowDialog()==DialogResult.OK)
				sourcePath.Text = folderSelect.SelectedPath;
		}
		private void targetSelect_Click(object sender, System.EventArgs e) {
			folderSelect.Description = targetLabel.Text;
			folderSelect.SelectedPath = targetPath.Text;
			folderSelect.ShowNewFolderButton = true;
			if (folderSelect.ShowDialog()==DialogResult.OK)
				targetPath.Text = folderSelect.SelectedPath;
		}
		#endregion
		#region public properties
		/// <summary>
		/// Input directory, for scanning part documents
		/// </summary>
		public string SourceDirectory {
			get { return sourcePath.Text; }
			set { sourcePath.Text = value; }
		}
		/// <summary>
		/// Target directory, to store revit family files.
		/// </summary>
		public string TargetDirectory {
			get { return targetPath.Text; }
			set { targetPath.Text = value; }
		}
		/// <summary>
		/// Level of detail of exported family documents.
		/// </summary>
		public int LevelOfDetail {
			get {
				// Each checked box adds one bit (Low 1, Medium 2, High 4), so Medium plus High
				// returns 6 and no checked box returns 0.
				int lod = 0;
				if (lodLow.Checked)		lod |= 1;
				if (lodMedium.Checked)	lod |= 2;
				if (lodHigh.Checked)	lod |= 4;
				return lod;
			}
			set {
				// Each box follows its bit, so 5 checks Low and High and clears Medium.
				lodLow.Checked    = (value&1) != 0;
				lodMedium.Checked = (value&2) != 0;
				lodHigh.Checked   = (value&4) != 0;
			}
		}
		public bool DirectoryWithExtension {
			get { return withExt.Checked; }
			set { withExt.Checked = value; }
		}
		public bool HiddenLines {
			get { return hiddenLinesOption.Checked; }
			set { hiddenLinesOption.Checked = value; }
		}
		public bool RenderingColors {
			get { return colorRender.Checked; }
			// Setting false checks the sketch button instead of just clearing colorRender, so one
			// of the two color buttons is checked afterwards.
			set { if (value) colorRender.Checked = true;
				  else colorSketch.Checked = true; }
		}
		#endregion
		private void DirectoryConvertDialog_FormClosing(object sender, FormClosingEventArgs e) {
			bool retry = false;
			// The checks run only when the result is OK; any other result closes without them.
			if (DialogResult == DialogResult.OK) {
				if (!Directory.Exists(SourceDirectory)) {
					retry = true;
				}
				if (!Directory.Exists(TargetDirectory)) {
					// A missing target folder is created here even when the source check has
					// already failed, so an OK can leave a new folder behind.
					try {
						Directory.CreateDirectory(TargetDirectory);
					} catch (Exception) {
						retry = true;
					}
				}
				if (retry) {
					MessageBox.Show("Bitte Verzeichnisangaben prüfen.", "BelriTia");
					// Cancelling the close keeps the dialog open with the entered paths so they
					// can be corrected.
					e.Cancel = true;
				}
			}
		}
	}
} // namespace
