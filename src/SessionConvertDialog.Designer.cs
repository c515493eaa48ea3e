namespace Rentadex.BelriTia.Revit
{
	partial class SessionConvertDialog
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.dataGroup = new System.Windows.Forms.GroupBox();
			this.dataLayout = new System.Windows.Forms.TableLayoutPanel();
			this.targetLabel = new System.Windows.Forms.Label();
			this.targetPath = new System.Windows.Forms.TextBox();
			this.targetSelect = new System.Windows.Forms.Button();
			this.lodGroup = new System.Windows.Forms.GroupBox();
			this.lodLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.lodLow = new System.Windows.Forms.CheckBox();
			this.lodMedium = new System.Windows.Forms.CheckBox();
			this.lodHigh = new System.Windows.Forms.CheckBox();
			this.colorGroup = new System.Windows.Forms.GroupBox();
			this.colorLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.colorSketch = new System.Windows.Forms.RadioButton();
			this.colorRender = new System.Windows.Forms.RadioButton();
			this.optionsGroup = new System.Windows.Forms.GroupBox();
			this.optionsLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.hiddenLinesOption = new System.Windows.Forms.CheckBox();
			this.controlLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.folderSelect = new System.Windows.Forms.FolderBrowserDialog();
			this.mainLayout.SuspendLayout();
			this.dataGroup.SuspendLayout();
			this.dataLayout.SuspendLayout();
			this.lodGroup.SuspendLayout();
			this.lodLayout.SuspendLayout();
			this.colorGroup.SuspendLayout();
			this.colorLayout.SuspendLayout();
			this.optionsGroup.SuspendLayout();
			this.optionsLayout.SuspendLayout();
			this.controlLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainLayout
			// 
			this.mainLayout.Controls.Add(this.dataGroup);
			this.mainLayout.Controls.Add(this.lodGroup);
			this.mainLayout.Controls.Add(this.colorGroup);
			this.mainLayout.Controls.Add(this.optionsGroup);
			this.mainLayout.Controls.Add(this.controlLayout);
			this.mainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mainLayout.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.mainLayout.Location = new System.Drawing.Point(0, 0);
			this.mainLayout.Name = "mainLayout";
			this.mainLayout.Padding = new System.Windows.Forms.Padding(6);
			this.mainLayout.Size = new System.Drawing.Size(508, 278);
			this.mainLayout.TabIndex = 0;
			this.mainLayout.WrapContents = false;
			// 
			// dataGroup
			// 
			this.dataGroup.Controls.Add(this.dataLayout);
			this.dataGroup.Location = new System.Drawing.Point(9, 9);
			this.dataGroup.Name = "dataGroup";
			this.dataGroup.Size = new System.Drawing.Size(490, 51);
			this.dataGroup.TabIndex = 0;
			this.dataGroup.TabStop = false;
			this.dataGroup.Text = "Verzeichnis";
			// 
			// dataLayout
			// 
			this.dataLayout.ColumnCount = 3;
			this.dataLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
			this.dataLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.dataLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
			this.dataLayout.Controls.Add(this.targetLabel, 0, 0);
			this.dataLayout.Controls.Add(this.targetPath, 1, 0);
			this.dataLayout.Controls.Add(this.targetSelect, 2, 0);
			this.dataLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataLayout.Location = new System.Drawing.Point(3, 16);
			this.dataLayout.Name = "dataLayout";
			this.dataLayout.RowCount = 1;
			this.dataLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			this.dataLayout.Size = new System.Drawing.Size(484, 29);
			this.dataLayout.TabIndex = 0;
			// 
			// targetLabel
			// 
			this.targetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.targetLabel.AutoSize = true;
			this.targetLabel.Location = new System.Drawing.Point(3, 8);
			this.targetLabel.Name = "targetLabel";
			this.targetLabel.Size = new System.Drawing.Size(80, 13);
			this.targetLabel.TabIndex = 0;
			this.targetLabel.Text = "Zielverzeichnis";
			// 
			// targetPath
			// 
			this.targetPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.targetPath.Location = new System.Drawing.Point(113, 4);
			this.targetPath.Name = "targetPath";
			this.targetPath.Size = new System.Drawing.Size(328, 20);
			this.targetPath.TabIndex = 1;
			// 
			// targetSelect
			// 
			this.targetSelect.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.targetSelect.Location = new System.Drawing.Point(447, 3);
			this.targetSelect.Name = "targetSelect";
			this.targetSelect.Size = new System.Drawing.Size(30, 23);
			this.targetSelect.TabIndex = 2;
			this.targetSelect.Text = "...";
			this.targetSelect.UseVisualStyleBackColor = true;
			this.targetSelect.Click += new System.EventHandler(this.targetSelect_Click);
			// 
			// lodGroup
			// 
			this.lodGroup.Controls.Add(this.lodLayout);
			this.lodGroup.Location = new System.Drawing.Point(9, 66);
			this.lodGroup.Name = "lodGroup";
			this.lodGroup.Size = new System.Drawing.Size(490, 52);
			this.lodGroup.TabIndex = 1;
			this.lodGroup.TabStop = false;
			this.lodGroup.Text = "Detaillierungsgrad";
			// 
			// lodLayout
			// 
			this.lodLayout.Controls.Add(this.lodLow);
			this.lodLayout.Controls.Add(this.lodMedium);
			this.lodLayout.Controls.Add(this.lodHigh);
			this.lodLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lodLayout.Location = new System.Drawing.Point(3, 16);
			this.lodLayout.Name = "lodLayout";
			this.lodLayout.Size = new System.Drawing.Size(484, 33);
			this.lodLayout.TabIndex = 0;
			// 
			// lodLow
			// 
			this.lodLow.AutoSize = true;
			this.lodLow.Location = new System.Drawing.Point(3, 3);
			this.lodLow.Name = "lodLow";
			this.lodLow.Size = new System.Drawing.Size(60, 17);
			this.lodLow.TabIndex = 0;
			this.lodLow.Text = "Niedrig";
			this.lodLow.UseVisualStyleBackColor = true;
			// 
			// lodMedium
			// 
			this.lodMedium.AutoSize = true;
			this.lodMedium.Location = new System.Drawing.Point(69, 3);
			this.lodMedium.Name = "lodMedium";
			this.lodMedium.Size = new System.Drawing.Size(52, 17);
			this.lodMedium.TabIndex = 1;
			this.lodMedium.Text = "Mittel";
			this.lodMedium.UseVisualStyleBackColor = true;
			// 
			// lodHigh
			// 
			this.lodHigh.AutoSize = true;
			this.lodHigh.Location = new System.Drawing.Point(127, 3);
			this.lodHigh.Name = "lodHigh";
			this.lodHigh.Size = new System.Drawing.Size(51, 17);
			this.lodHigh.TabIndex = 2;
			this.lodHigh.Text = "Hoch";
			this.lodHigh.UseVisualStyleBackColor = true;
			// 
			// colorGroup
			// 
			this.colorGroup.Controls.Add(this.colorLayout);
			this.colorGroup.Location = new System.Drawing.Point(9, 124);
			this.colorGroup.Name = "colorGroup";
			this.colorGroup.Size = new System.Drawing.Size(490, 52);
			this.colorGroup.TabIndex = 2;
			this.colorGroup.TabStop = false;
			this.colorGroup.Text = "Farben";
			// 
			// colorLayout
			// 
			this.colorLayout.Controls.Add(this.colorSketch);
			this.colorLayout.Controls.Add(this.colorRender);
			this.colorLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.colorLayout.Location = new System.Drawing.Point(3, 16);
			this.colorLayout.Name = "colorLayout";
			this.colorLayout.Size = new System.Drawing.Size(484, 33);
			this.colorLayout.TabIndex = 0;
			// 
			// colorSketch
			// 
			this.colorSketch.AutoSize = true;
			this.colorSketch.Checked = true;
			this.colorSketch.Location = new System.Drawing.Point(3, 3);
			this.colorSketch.Name = "colorSketch";
			this.colorSketch.Size = new System.Drawing.Size(92, 17);
			this.colorSketch.TabIndex = 0;
			this.colorSketch.TabStop = true;
			this.colorSketch.Text = "Skizzenfarben";
			this.colorSketch.UseVisualStyleBackColor = true;
			// 
			// colorRender
			// 
			this.colorRender.AutoSize = true;
			this.colorRender.Location = new System.Drawing.Point(101, 3);
			this.colorRender.Name = "colorRender";
			this.colorRender.Size = new System.Drawing.Size(89, 17);
			this.colorRender.TabIndex = 1;
			this.colorRender.Text = "Renderfarben";
			this.colorRender.UseVisualStyleBackColor = true;
			// 
			// optionsGroup
			// 
			this.optionsGroup.Controls.Add(this.optionsLayout);
			this.optionsGroup.Location = new System.Drawing.Point(9, 182);
			this.optionsGroup.Name = "optionsGroup";
			this.optionsGroup.Size = new System.Drawing.Size(490, 52);
			this.optionsGroup.TabIndex = 3;
			this.optionsGroup.TabStop = false;
			this.optionsGroup.Text = "Optionen";
			// 
			// optionsLayout
			// 
			this.optionsLayout.Controls.Add(this.hiddenLinesOption);
			this.optionsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.optionsLayout.Location = new System.Drawing.Point(3, 16);
			this.optionsLayout.Name = "optionsLayout";
			this.optionsLayout.Size = new System.Drawing.Size(484, 33);
			this.optionsLayout.TabIndex = 0;
			// 
			// hiddenLinesOption
			// 
			this.hiddenLinesOption.AutoSize = true;
			this.hiddenLinesOption.Location = new System.Drawing.Point(3, 3);
			this.hiddenLinesOption.Name = "hiddenLinesOption";
			this.hiddenLinesOption.Size = new System.Drawing.Size(105, 17);
			this.hiddenLinesOption.TabIndex = 0;
			this.hiddenLinesOption.Text = "Verdeckte Linien";
			this.hiddenLinesOption.UseVisualStyleBackColor = true;
			// 
			// controlLayout
			// 
			this.controlLayout.Controls.Add(this.cancelButton);
			this.controlLayout.Controls.Add(this.okButton);
			this.controlLayout.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.controlLayout.Location = new System.Drawing.Point(9, 240);
			this.controlLayout.Name = "controlLayout";
			this.controlLayout.Size = new System.Drawing.Size(490, 29);
			this.controlLayout.TabIndex = 4;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(412, 3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Abbrechen";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(331, 3);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// SessionConvertDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(508, 278);
			this.Controls.Add(this.mainLayout);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SessionConvertDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sitzung konvertieren";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SessionConvertDialog_FormClosing);
			this.mainLayout.ResumeLayout(false);
			this.dataGroup.ResumeLayout(false);
			this.dataLayout.ResumeLayout(false);
			this.dataLayout.PerformLayout();
			this.lodGroup.ResumeLayout(false);
			this.lodLayout.ResumeLayout(false);
			this.lodLayout.PerformLayout();
			this.colorGroup.ResumeLayout(false);
			this.colorLayout.ResumeLayout(false);
			this.colorLayout.PerformLayout();
			this.optionsGroup.ResumeLayout(false);
			this.optionsLayout.ResumeLayout(false);
			this.optionsLayout.PerformLayout();
			this.controlLayout.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
