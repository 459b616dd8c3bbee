namespace DalleVex.FenmeVio.AnalysisControls {
    partial class PolqaAverageAnalysisControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelOlReference = new System.Windows.Forms.Label();
            this.pesqPolqaAverageControl1 = new DalleVex.FenmeVio.AnalysisControls.PesqPolqaAverageControl();
            this.settingComboBoxOlReference = new DalleVex.Components.SettingComboBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.settingComboBoxMode = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxExtendAcqTime = new DalleVex.Components.SettingComboBox();
            this.labelExtendAcqTime = new System.Windows.Forms.Label();
            this.autoLevelAlignmentCheckBoxConformance = new DalleVex.Components.SettingCheckBox();
            this.labelItuVersion = new System.Windows.Forms.Label();
            this.settingComboBoxItuVersion = new DalleVex.Components.SettingComboBox();
            this.autoSamplingRateCheckBoxConformance = new DalleVex.Components.SettingCheckBox();
            this.settingCheckBoxHighAccuracy = new DalleVex.Components.SettingCheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelOlReference, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.pesqPolqaAverageControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxOlReference, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelMode, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMode, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxExtendAcqTime, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelExtendAcqTime, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.autoLevelAlignmentCheckBoxConformance, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelItuVersion, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxItuVersion, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.autoSamplingRateCheckBoxConformance, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxHighAccuracy, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(298, 407);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelOlReference
            // 
            this.labelOlReference.AutoSize = true;
            this.labelOlReference.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelOlReference.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelOlReference.Location = new System.Drawing.Point(3, 303);
            this.labelOlReference.Name = "labelOlReference";
            this.labelOlReference.Size = new System.Drawing.Size(99, 29);
            this.labelOlReference.TabIndex = 7;
            this.labelOlReference.Text = "Overload Ref:";
            this.labelOlReference.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pesqPolqaAverageControl1
            // 
            this.pesqPolqaAverageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pesqPolqaAverageControl1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tableLayoutPanel1.SetColumnSpan(this.pesqPolqaAverageControl1, 2);
            this.pesqPolqaAverageControl1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pesqPolqaAverageControl1.Location = new System.Drawing.Point(3, 3);
            this.pesqPolqaAverageControl1.MinimumSize = new System.Drawing.Size(292, 173);
            this.pesqPolqaAverageControl1.Name = "pesqPolqaAverageControl1";
            this.pesqPolqaAverageControl1.Padding = new System.Windows.Forms.Padding(1);
            this.pesqPolqaAverageControl1.Size = new System.Drawing.Size(292, 210);
            this.pesqPolqaAverageControl1.TabIndex = 0;
            // 
            // settingComboBoxOlReference
            // 
            this.settingComboBoxOlReference.CustomIncFunc = null;
            this.settingComboBoxOlReference.FormattingEnabled = true;
            this.settingComboBoxOlReference.HideTextWhenDisabled = false;
            this.settingComboBoxOlReference.Location = new System.Drawing.Point(108, 306);
            this.settingComboBoxOlReference.Name = "settingComboBoxOlReference";
            this.settingComboBoxOlReference.ShowUpownButtons = false;
            this.settingComboBoxOlReference.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxOlReference.TabIndex = 8;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMode.Location = new System.Drawing.Point(3, 245);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(99, 29);
            this.labelMode.TabIndex = 3;
            this.labelMode.Text = "Mode:";
            this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxMode
            // 
            this.settingComboBoxMode.CustomIncFunc = null;
            this.settingComboBoxMode.FormattingEnabled = true;
            this.settingComboBoxMode.HideTextWhenDisabled = false;
            this.settingComboBoxMode.Location = new System.Drawing.Point(108, 248);
            this.settingComboBoxMode.Name = "settingComboBoxMode";
            this.settingComboBoxMode.SelectionChangeCommitted += Mode_SelectionChangeCommitted;
            this.settingComboBoxMode.ShowUpownButtons = false;
            this.settingComboBoxMode.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxMode.TabIndex = 4;
            // 
            // settingComboBoxExtendAcqTime
            // 
            this.settingComboBoxExtendAcqTime.CustomIncFunc = null;
            this.settingComboBoxExtendAcqTime.FormattingEnabled = true;
            this.settingComboBoxExtendAcqTime.HideTextWhenDisabled = false;
            this.settingComboBoxExtendAcqTime.Location = new System.Drawing.Point(108, 277);
            this.settingComboBoxExtendAcqTime.Name = "settingComboBoxExtendAcqTime";
            this.settingComboBoxExtendAcqTime.ShowUpownButtons = false;
            this.settingComboBoxExtendAcqTime.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxExtendAcqTime.TabIndex = 6;
            // 
            // labelExtendAcqTime
            // 
            this.labelExtendAcqTime.AutoSize = true;
            this.labelExtendAcqTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExtendAcqTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelExtendAcqTime.Location = new System.Drawing.Point(3, 274);
            this.labelExtendAcqTime.Name = "labelExtendAcqTime";
            this.labelExtendAcqTime.Size = new System.Drawing.Size(99, 29);
            this.labelExtendAcqTime.TabIndex = 5;
            this.labelExtendAcqTime.Text = "Extend Acq Time:";
            this.labelExtendAcqTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // autoLevelAlignmentCheckBoxConformance
            // 
            this.autoLevelAlignmentCheckBoxConformance.AutoSize = true;
            this.autoLevelAlignmentCheckBoxConformance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.autoLevelAlignmentCheckBoxConformance.Location = new System.Drawing.Point(108, 335);
            this.autoLevelAlignmentCheckBoxConformance.Name = "autoLevelAlignmentCheckBoxConformance";
            this.autoLevelAlignmentCheckBoxConformance.Size = new System.Drawing.Size(136, 19);
            this.autoLevelAlignmentCheckBoxConformance.TabIndex = 9;
            this.autoLevelAlignmentCheckBoxConformance.Text = "Auto level alignment";
            this.autoLevelAlignmentCheckBoxConformance.UseVisualStyleBackColor = true;
            // 
            // labelItuVersion
            // 
            this.labelItuVersion.AutoSize = true;
            this.labelItuVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelItuVersion.Location = new System.Drawing.Point(3, 216);
            this.labelItuVersion.Name = "labelItuVersion";
            this.labelItuVersion.Size = new System.Drawing.Size(99, 29);
            this.labelItuVersion.TabIndex = 1;
            this.labelItuVersion.Text = "ITU Version:";
            this.labelItuVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxItuVersion
            // 
            this.settingComboBoxItuVersion.CustomIncFunc = null;
            this.settingComboBoxItuVersion.FormattingEnabled = true;
            this.settingComboBoxItuVersion.HideTextWhenDisabled = false;
            this.settingComboBoxItuVersion.Location = new System.Drawing.Point(108, 219);
            this.settingComboBoxItuVersion.Name = "settingComboBoxItuVersion";
            this.settingComboBoxItuVersion.ShowUpownButtons = false;
            this.settingComboBoxItuVersion.Size = new System.Drawing.Size(140, 23);
            this.settingComboBoxItuVersion.TabIndex = 2;
            // 
            // autoSamplingRateCheckBoxConformance
            // 
            this.autoSamplingRateCheckBoxConformance.AutoSize = true;
            this.autoSamplingRateCheckBoxConformance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.autoSamplingRateCheckBoxConformance.Location = new System.Drawing.Point(108, 360);
            this.autoSamplingRateCheckBoxConformance.Name = "autoSamplingRateCheckBoxConformance";
            this.autoSamplingRateCheckBoxConformance.Size = new System.Drawing.Size(114, 19);
            this.autoSamplingRateCheckBoxConformance.TabIndex = 10;
            this.autoSamplingRateCheckBoxConformance.Text = "Auto resampling";
            this.autoSamplingRateCheckBoxConformance.UseVisualStyleBackColor = true;
            // 
            // settingCheckBoxHighAccuracy
            // 
            this.settingCheckBoxHighAccuracy.AutoSize = true;
            this.settingCheckBoxHighAccuracy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxHighAccuracy.Location = new System.Drawing.Point(108, 385);
            this.settingCheckBoxHighAccuracy.Name = "settingCheckBoxHighAccuracy";
            this.settingCheckBoxHighAccuracy.Size = new System.Drawing.Size(136, 19);
            this.settingCheckBoxHighAccuracy.TabIndex = 11;
            this.settingCheckBoxHighAccuracy.Text = "High accuracy mode";
            this.settingCheckBoxHighAccuracy.UseVisualStyleBackColor = true;
            // 
            // PolqaAverageAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "PolqaAverageAnalysisControl";
            this.Size = new System.Drawing.Size(304, 413);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelMode;
        private DalleVex.Components.SettingComboBox settingComboBoxMode;
        private DalleVex.Components.SettingComboBox settingComboBoxExtendAcqTime;
        private System.Windows.Forms.Label labelExtendAcqTime;
        private DalleVex.Components.SettingCheckBox autoLevelAlignmentCheckBoxConformance;
        private DalleVex.FenmeVio.AnalysisControls.PesqPolqaAverageControl pesqPolqaAverageControl1;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.Components.SettingComboBox settingComboBoxOlReference;
        private System.Windows.Forms.Label labelOlReference;
        private System.Windows.Forms.Label labelItuVersion;
        private DalleVex.Components.SettingComboBox settingComboBoxItuVersion;
        private DalleVex.Components.SettingCheckBox autoSamplingRateCheckBoxConformance;
        private DalleVex.Components.SettingCheckBox settingCheckBoxHighAccuracy;
    }
}
