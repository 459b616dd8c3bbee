namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class PesqAnalysisControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();

                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingCheckBoxConformance = new DalleVex.Components.SettingCheckBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.settingComboBoxMode = new DalleVex.Components.SettingComboBox();
            this.signalSelectorComboBoxReference = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.labelReferenceSignal = new System.Windows.Forms.Label();
            this.settingComboBoxExtendAcqTime = new DalleVex.Components.SettingComboBox();
            this.labelExtendAcqTime = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.fileRecordSettingsControl = new DalleVex.FenmeVio.Controls.FileRecordSettingsControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxConformance, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.signalSelectorComboBoxReference, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelReferenceSignal, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxExtendAcqTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelExtendAcqTime, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(321, 112);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // settingCheckBoxConformance
            // 
            this.settingCheckBoxConformance.AutoSize = true;
            this.settingCheckBoxConformance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxConformance.Location = new System.Drawing.Point(108, 90);
            this.settingCheckBoxConformance.Name = "settingCheckBoxConformance";
            this.settingCheckBoxConformance.Size = new System.Drawing.Size(210, 19);
            this.settingCheckBoxConformance.TabIndex = 6;
            this.settingCheckBoxConformance.Text = "Auto adjust leading/trailing silence";
            this.settingCheckBoxConformance.UseVisualStyleBackColor = true;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMode.Location = new System.Drawing.Point(3, 29);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(99, 29);
            this.labelMode.TabIndex = 2;
            this.labelMode.Text = "Mode:";
            this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxMode
            // 
            this.settingComboBoxMode.CustomIncFunc = null;
            this.settingComboBoxMode.FormattingEnabled = true;
            this.settingComboBoxMode.HideTextWhenDisabled = false;
            this.settingComboBoxMode.Location = new System.Drawing.Point(108, 32);
            this.settingComboBoxMode.Name = "settingComboBoxMode";
            this.settingComboBoxMode.ShowUpownButtons = false;
            this.settingComboBoxMode.SelectionChangeCommitted += new System.EventHandler(this.settingComboBoxMode_SelectionChangeCommitted);
            this.settingComboBoxMode.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxMode.TabIndex = 3;
            // 
            // signalSelectorComboBoxReference
            // 
            this.signalSelectorComboBoxReference.FormattingEnabled = true;
            this.signalSelectorComboBoxReference.Location = new System.Drawing.Point(108, 3);
            this.signalSelectorComboBoxReference.Name = "signalSelectorComboBoxReference";
            this.signalSelectorComboBoxReference.Size = new System.Drawing.Size(138, 23);
            this.signalSelectorComboBoxReference.TabIndex = 1;
            // 
            // labelReferenceSignal
            // 
            this.labelReferenceSignal.AutoSize = true;
            this.labelReferenceSignal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelReferenceSignal.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelReferenceSignal.Location = new System.Drawing.Point(3, 0);
            this.labelReferenceSignal.Name = "labelReferenceSignal";
            this.labelReferenceSignal.Size = new System.Drawing.Size(99, 29);
            this.labelReferenceSignal.TabIndex = 0;
            this.labelReferenceSignal.Text = "Reference Signal:";
            this.labelReferenceSignal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxExtendAcqTime
            // 
            this.settingComboBoxExtendAcqTime.CustomIncFunc = null;
            this.settingComboBoxExtendAcqTime.FormattingEnabled = true;
            this.settingComboBoxExtendAcqTime.HideTextWhenDisabled = false;
            this.settingComboBoxExtendAcqTime.Location = new System.Drawing.Point(108, 61);
            this.settingComboBoxExtendAcqTime.Name = "settingComboBoxExtendAcqTime";
            this.settingComboBoxExtendAcqTime.ShowUpownButtons = false;
            this.settingComboBoxExtendAcqTime.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxExtendAcqTime.TabIndex = 5;
            // 
            // labelExtendAcqTime
            // 
            this.labelExtendAcqTime.AutoSize = true;
            this.labelExtendAcqTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExtendAcqTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelExtendAcqTime.Location = new System.Drawing.Point(3, 58);
            this.labelExtendAcqTime.Name = "labelExtendAcqTime";
            this.labelExtendAcqTime.Size = new System.Drawing.Size(99, 29);
            this.labelExtendAcqTime.TabIndex = 4;
            this.labelExtendAcqTime.Text = "Extend Acq Time:";
            this.labelExtendAcqTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "wav";
            this.openFileDialog1.Filter = "WAV Files (*.wav)|*.wav";
            this.openFileDialog1.Title = "Choose WAV File";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // fileRecordSettingsControl
            // 
            this.fileRecordSettingsControl.AutoSize = true;
            this.fileRecordSettingsControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.fileRecordSettingsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fileRecordSettingsControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileRecordSettingsControl.Location = new System.Drawing.Point(0, 112);
            this.fileRecordSettingsControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.fileRecordSettingsControl.Name = "fileRecordSettingsControl";
            this.fileRecordSettingsControl.Size = new System.Drawing.Size(321, 114);
            this.fileRecordSettingsControl.TabIndex = 2;
            // 
            // PesqAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.fileRecordSettingsControl);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "PesqAnalysisControl";
            this.Size = new System.Drawing.Size(321, 226);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelMode;
        private DalleVex.Components.SettingComboBox settingComboBoxMode;
        private DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox signalSelectorComboBoxReference;
        private System.Windows.Forms.Label labelReferenceSignal;
        private DalleVex.Components.SettingComboBox settingComboBoxExtendAcqTime;
        private System.Windows.Forms.Label labelExtendAcqTime;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DalleVex.FenmeVio.Controls.FileRecordSettingsControl fileRecordSettingsControl;
        private DalleVex.Components.SettingCheckBox settingCheckBoxConformance;
    }
}
