namespace DalleVex.FenmeVio.AnalysisControls
{
	partial class BandpassAnalysisControl
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				Disconnect();
				if(components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxDynamic2 = new DalleVex.Components.SettingComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.settingComboBoxDynamic1 = new DalleVex.Components.SettingComboBox();
			this.labelDynamic2 = new System.Windows.Forms.Label();
			this.settingComboBoxSelectivity = new DalleVex.Components.SettingComboBox();
			this.labelDynamic1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxDynamic2, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxDynamic1, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelDynamic2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSelectivity, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelDynamic1, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(268, 81);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// settingComboBoxDynamic2
			// 
			this.settingComboBoxDynamic2.CustomIncFunc = null;
			this.settingComboBoxDynamic2.FormattingEnabled = true;
			this.settingComboBoxDynamic2.HideTextWhenDisabled = false;
			this.settingComboBoxDynamic2.Location = new System.Drawing.Point(120, 57);
			this.settingComboBoxDynamic2.Name = "settingComboBoxDynamic2";
			this.settingComboBoxDynamic2.ShowUpownButtons = false;
			this.settingComboBoxDynamic2.Size = new System.Drawing.Size(145, 23);
			this.settingComboBoxDynamic2.TabIndex = 13;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(111, 27);
			this.label1.TabIndex = 8;
			this.label1.Text = "BP Selectivity:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingComboBoxDynamic1
			// 
			this.settingComboBoxDynamic1.CustomIncFunc = null;
			this.settingComboBoxDynamic1.FormattingEnabled = true;
			this.settingComboBoxDynamic1.HideTextWhenDisabled = false;
			this.settingComboBoxDynamic1.Location = new System.Drawing.Point(120, 30);
			this.settingComboBoxDynamic1.Name = "settingComboBoxDynamic1";
			this.settingComboBoxDynamic1.ShowUpownButtons = false;
			this.settingComboBoxDynamic1.Size = new System.Drawing.Size(145, 23);
			this.settingComboBoxDynamic1.TabIndex = 11;
			// 
			// labelDynamic2
			// 
			this.labelDynamic2.AutoSize = true;
			this.labelDynamic2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDynamic2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDynamic2.Location = new System.Drawing.Point(3, 54);
			this.labelDynamic2.Name = "labelDynamic2";
			this.labelDynamic2.Size = new System.Drawing.Size(111, 27);
			this.labelDynamic2.TabIndex = 12;
			this.labelDynamic2.Text = "BP Filter Frequency:";
			this.labelDynamic2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingComboBoxSelectivity
			// 
			this.settingComboBoxSelectivity.CustomIncFunc = null;
			this.settingComboBoxSelectivity.FormattingEnabled = true;
			this.settingComboBoxSelectivity.HideTextWhenDisabled = false;
			this.settingComboBoxSelectivity.Location = new System.Drawing.Point(120, 3);
			this.settingComboBoxSelectivity.Name = "settingComboBoxSelectivity";
			this.settingComboBoxSelectivity.ShowUpownButtons = false;
			this.settingComboBoxSelectivity.Size = new System.Drawing.Size(145, 23);
			this.settingComboBoxSelectivity.TabIndex = 9;
			// 
			// labelDynamic1
			// 
			this.labelDynamic1.AutoSize = true;
			this.labelDynamic1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDynamic1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDynamic1.Location = new System.Drawing.Point(3, 27);
			this.labelDynamic1.Name = "labelDynamic1";
			this.labelDynamic1.Size = new System.Drawing.Size(111, 27);
			this.labelDynamic1.TabIndex = 10;
			this.labelDynamic1.Text = "BP Tuning Mode:";
			this.labelDynamic1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// BandpassAnalysisControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.Name = "BandpassAnalysisControl";
			this.Size = new System.Drawing.Size(274, 87);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DalleVex.Components.SettingComboBox settingComboBoxDynamic2;
		private System.Windows.Forms.Label label1;
		private DalleVex.Components.SettingComboBox settingComboBoxDynamic1;
		private System.Windows.Forms.Label labelDynamic2;
		private DalleVex.Components.SettingComboBox settingComboBoxSelectivity;
		private System.Windows.Forms.Label labelDynamic1;
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
	}
}
