namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class BandpassLevelSweepAnalysisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.settingComboBoxTuningFreq = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxSelectivity = new DalleVex.Components.SettingComboBox();
            this.labelTuneFreq = new System.Windows.Forms.Label();
            this.labelMinFreq = new System.Windows.Forms.Label();
            this.settingComboBoxMinFreq = new DalleVex.Components.SettingComboBox();
            this.labelTuneMode = new System.Windows.Forms.Label();
            this.labelMaxFreq = new System.Windows.Forms.Label();
            this.settingComboBoxMaxFreq = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxTuningMode = new DalleVex.Components.SettingComboBox();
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
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTuningFreq, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSelectivity, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelTuneFreq, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelMinFreq, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMinFreq, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTuneMode, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMaxFreq, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMaxFreq, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxTuningMode, 1, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(268, 135);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 27);
            this.label2.TabIndex = 2;
            this.label2.Text = "BP Selectivity:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxTuningFreq
            // 
            this.settingComboBoxTuningFreq.CustomIncFunc = null;
            this.settingComboBoxTuningFreq.FormattingEnabled = true;
            this.settingComboBoxTuningFreq.HideTextWhenDisabled = false;
            this.settingComboBoxTuningFreq.Location = new System.Drawing.Point(120, 111);
            this.settingComboBoxTuningFreq.Name = "settingComboBoxTuningFreq";
            this.settingComboBoxTuningFreq.ShowUpownButtons = false;
            this.settingComboBoxTuningFreq.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxTuningFreq.TabIndex = 15;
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
            this.settingComboBoxSelectivity.TabIndex = 3;
            // 
            // labelTuneFreq
            // 
            this.labelTuneFreq.AutoSize = true;
            this.labelTuneFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTuneFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTuneFreq.Location = new System.Drawing.Point(3, 108);
            this.labelTuneFreq.Name = "labelTuneFreq";
            this.labelTuneFreq.Size = new System.Drawing.Size(111, 27);
            this.labelTuneFreq.TabIndex = 14;
            this.labelTuneFreq.Text = "BP Filter Frequency:";
            this.labelTuneFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMinFreq
            // 
            this.labelMinFreq.AutoSize = true;
            this.labelMinFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMinFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMinFreq.Location = new System.Drawing.Point(3, 27);
            this.labelMinFreq.Name = "labelMinFreq";
            this.labelMinFreq.Size = new System.Drawing.Size(111, 27);
            this.labelMinFreq.TabIndex = 8;
            this.labelMinFreq.Text = "BP Min Frequency:";
            this.labelMinFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxMinFreq
            // 
            this.settingComboBoxMinFreq.CustomIncFunc = null;
            this.settingComboBoxMinFreq.FormattingEnabled = true;
            this.settingComboBoxMinFreq.HideTextWhenDisabled = false;
            this.settingComboBoxMinFreq.Location = new System.Drawing.Point(120, 30);
            this.settingComboBoxMinFreq.Name = "settingComboBoxMinFreq";
            this.settingComboBoxMinFreq.ShowUpownButtons = false;
            this.settingComboBoxMinFreq.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxMinFreq.TabIndex = 9;
            // 
            // labelTuneMode
            // 
            this.labelTuneMode.AutoSize = true;
            this.labelTuneMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTuneMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTuneMode.Location = new System.Drawing.Point(3, 81);
            this.labelTuneMode.Name = "labelTuneMode";
            this.labelTuneMode.Size = new System.Drawing.Size(111, 27);
            this.labelTuneMode.TabIndex = 12;
            this.labelTuneMode.Text = "BP Tuning Mode:";
            this.labelTuneMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelMaxFreq
            // 
            this.labelMaxFreq.AutoSize = true;
            this.labelMaxFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMaxFreq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMaxFreq.Location = new System.Drawing.Point(3, 54);
            this.labelMaxFreq.Name = "labelMaxFreq";
            this.labelMaxFreq.Size = new System.Drawing.Size(111, 27);
            this.labelMaxFreq.TabIndex = 10;
            this.labelMaxFreq.Text = "BP Max Frequency:";
            this.labelMaxFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxMaxFreq
            // 
            this.settingComboBoxMaxFreq.CustomIncFunc = null;
            this.settingComboBoxMaxFreq.FormattingEnabled = true;
            this.settingComboBoxMaxFreq.HideTextWhenDisabled = false;
            this.settingComboBoxMaxFreq.Location = new System.Drawing.Point(120, 57);
            this.settingComboBoxMaxFreq.Name = "settingComboBoxMaxFreq";
            this.settingComboBoxMaxFreq.ShowUpownButtons = false;
            this.settingComboBoxMaxFreq.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxMaxFreq.TabIndex = 11;
            // 
            // settingComboBoxTuningMode
            // 
            this.settingComboBoxTuningMode.CustomIncFunc = null;
            this.settingComboBoxTuningMode.FormattingEnabled = true;
            this.settingComboBoxTuningMode.HideTextWhenDisabled = false;
            this.settingComboBoxTuningMode.Location = new System.Drawing.Point(120, 84);
            this.settingComboBoxTuningMode.Name = "settingComboBoxTuningMode";
            this.settingComboBoxTuningMode.ShowUpownButtons = false;
            this.settingComboBoxTuningMode.Size = new System.Drawing.Size(145, 23);
            this.settingComboBoxTuningMode.TabIndex = 13;
            // 
            // BandpassLevelSweepAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "BandpassLevelSweepAnalysisControl";
            this.Size = new System.Drawing.Size(274, 141);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private Components.SettingComboBox settingComboBoxTuningFreq;
        private Components.SettingComboBox settingComboBoxSelectivity;
        private System.Windows.Forms.Label labelTuneFreq;
        private System.Windows.Forms.Label labelMinFreq;
        private Components.SettingComboBox settingComboBoxMinFreq;
        private System.Windows.Forms.Label labelTuneMode;
        private System.Windows.Forms.Label labelMaxFreq;
        private Components.SettingComboBox settingComboBoxMaxFreq;
        private Components.SettingComboBox settingComboBoxTuningMode;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
    }
}
