namespace DalleVex.FenmeVio.GeneratorControls
{
    partial class MaxOutputGeneratorControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            labelLevel = new System.Windows.Forms.Label();
            settingComboBoxStopLevel = new DalleVex.Components.SettingComboBox();
            labelFrequency = new System.Windows.Forms.Label();
            settingComboBoxFrequency = new DalleVex.Components.SettingComboBox();
            labelOffset = new System.Windows.Forms.Label();
            settingComboBoxOffset = new DalleVex.Components.SettingComboBox();
            labelFrequencyB = new System.Windows.Forms.Label();
            settingComboBoxFrequencyB = new DalleVex.Components.SettingComboBox();
            labelPhaseB = new System.Windows.Forms.Label();
            settingComboBoxPhaseB = new DalleVex.Components.SettingComboBox();
            tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            panelFreqB = new System.Windows.Forms.Panel();
            panelFreq = new System.Windows.Forms.Panel();
            panelOffset = new System.Windows.Forms.Panel();
            panelMaxLevel = new System.Windows.Forms.Panel();
            labelStartLevel = new System.Windows.Forms.Label();
            panelStartLevel = new System.Windows.Forms.Panel();
            settingComboBoxStartLevel = new DalleVex.Components.SettingComboBox();
            labelSteps = new System.Windows.Forms.Label();
            settingNumericUpDownSteps = new DalleVex.Components.SettingNumericUpDown();
            analogSineModeControl = new DalleVex.FenmeVio.Controls.AnalogSineModeControl();
            tableLayoutPanel1.SuspendLayout();
            panelFreqB.SuspendLayout();
            panelFreq.SuspendLayout();
            panelOffset.SuspendLayout();
            panelMaxLevel.SuspendLayout();
            panelStartLevel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(settingNumericUpDownSteps)).BeginInit();
            SuspendLayout();
            // 
            // labelOffset
            // 
            labelOffset.AutoSize = true;
            labelOffset.Dock = System.Windows.Forms.DockStyle.Fill;
            labelOffset.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelOffset.Location = new System.Drawing.Point(3, 168);
            labelOffset.Name = "labelOffset";
            labelOffset.Size = new System.Drawing.Size(75, 29);
            labelOffset.TabIndex = 7;
            labelOffset.Text = "Offset:";
            labelOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxOffset
            // 
            settingComboBoxOffset.CustomIncFunc = null;
            settingComboBoxOffset.FormattingEnabled = true;
            settingComboBoxOffset.HideTextWhenDisabled = false;
            settingComboBoxOffset.Location = new System.Drawing.Point(3, 3);
            settingComboBoxOffset.Name = "settingComboBoxOffset";
            settingComboBoxOffset.ShowUpownButtons = true;
            settingComboBoxOffset.Size = new System.Drawing.Size(119, 23);
            settingComboBoxOffset.TabIndex = 0;
            // 
            // labelLevel
            // 
            labelLevel.AutoSize = true;
            labelLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            labelLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelLevel.Location = new System.Drawing.Point(3, 110);
            labelLevel.Name = "labelLevel";
            labelLevel.Size = new System.Drawing.Size(75, 29);
            labelLevel.TabIndex = 3;
            labelLevel.Text = "Stop Level:";
            labelLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxStopLevel
            // 
            settingComboBoxStopLevel.CustomIncFunc = null;
            settingComboBoxStopLevel.FormattingEnabled = true;
            settingComboBoxStopLevel.HideTextWhenDisabled = false;
            settingComboBoxStopLevel.Location = new System.Drawing.Point(3, 3);
            settingComboBoxStopLevel.Name = "settingComboBoxStopLevel";
            settingComboBoxStopLevel.ShowUpownButtons = true;
            settingComboBoxStopLevel.Size = new System.Drawing.Size(119, 23);
            settingComboBoxStopLevel.TabIndex = 0;
            // 
            // labelFrequency
            // 
            labelFrequency.AutoSize = true;
            labelFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            labelFrequency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelFrequency.Location = new System.Drawing.Point(3, 197);
            labelFrequency.Name = "labelFrequency";
            labelFrequency.Size = new System.Drawing.Size(75, 29);
            labelFrequency.TabIndex = 9;
            labelFrequency.Text = "Frequency:";
            labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxFrequency
            // 
            settingComboBoxFrequency.CustomIncFunc = null;
            settingComboBoxFrequency.FormattingEnabled = true;
            settingComboBoxFrequency.HideTextWhenDisabled = false;
            settingComboBoxFrequency.Location = new System.Drawing.Point(3, 3);
            settingComboBoxFrequency.Name = "settingComboBoxFrequency";
            settingComboBoxFrequency.ShowUpownButtons = true;
            settingComboBoxFrequency.Size = new System.Drawing.Size(119, 23);
            settingComboBoxFrequency.TabIndex = 0;
            // 
            // labelFrequencyB
            // 
            labelFrequencyB.AutoSize = true;
            labelFrequencyB.Dock = System.Windows.Forms.DockStyle.Fill;
            labelFrequencyB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelFrequencyB.Location = new System.Drawing.Point(3, 226);
            labelFrequencyB.Name = "labelFrequencyB";
            labelFrequencyB.Size = new System.Drawing.Size(75, 29);
            labelFrequencyB.TabIndex = 11;
            labelFrequencyB.Text = "Frequency B:";
            labelFrequencyB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxFrequencyB
            // 
            settingComboBoxFrequencyB.CustomIncFunc = null;
            settingComboBoxFrequencyB.FormattingEnabled = true;
            settingComboBoxFrequencyB.HideTextWhenDisabled = false;
            settingComboBoxFrequencyB.Location = new System.Drawing.Point(3, 3);
            settingComboBoxFrequencyB.Name = "settingComboBoxFrequencyB";
            settingComboBoxFrequencyB.ShowUpownButtons = true;
            settingComboBoxFrequencyB.Size = new System.Drawing.Size(119, 23);
            settingComboBoxFrequencyB.TabIndex = 0;
            // 
            // labelPhaseB
            // 
            labelPhaseB.AutoSize = true;
            labelPhaseB.Dock = System.Windows.Forms.DockStyle.Fill;
            labelPhaseB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelPhaseB.Location = new System.Drawing.Point(3, 255);
            labelPhaseB.Name = "labelPhaseB";
            labelPhaseB.Size = new System.Drawing.Size(75, 27);
            labelPhaseB.TabIndex = 13;
            labelPhaseB.Text = "Phase B:";
            labelPhaseB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxPhaseB
            // 
            settingComboBoxPhaseB.CustomIncFunc = null;
            settingComboBoxPhaseB.FormattingEnabled = true;
            settingComboBoxPhaseB.HideTextWhenDisabled = false;
            settingComboBoxPhaseB.Location = new System.Drawing.Point(84, 258);
            settingComboBoxPhaseB.Name = "settingComboBoxPhaseB";
            settingComboBoxPhaseB.ShowUpownButtons = false;
            settingComboBoxPhaseB.Size = new System.Drawing.Size(140, 23);
            settingComboBoxPhaseB.TabIndex = 14;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(panelFreqB, 1, 6);
            tableLayoutPanel1.Controls.Add(panelFreq, 1, 5);
            tableLayoutPanel1.Controls.Add(panelOffset, 1, 4);
            tableLayoutPanel1.Controls.Add(panelMaxLevel, 1, 2);
            tableLayoutPanel1.Controls.Add(labelLevel, 0, 2);
            tableLayoutPanel1.Controls.Add(settingComboBoxPhaseB, 1, 7);
            tableLayoutPanel1.Controls.Add(labelPhaseB, 0, 7);
            tableLayoutPanel1.Controls.Add(labelOffset, 0, 4);
            tableLayoutPanel1.Controls.Add(labelFrequency, 0, 5);
            tableLayoutPanel1.Controls.Add(labelFrequencyB, 0, 6);
            tableLayoutPanel1.Controls.Add(labelStartLevel, 0, 1);
            tableLayoutPanel1.Controls.Add(panelStartLevel, 1, 1);
            tableLayoutPanel1.Controls.Add(labelSteps, 0, 3);
            tableLayoutPanel1.Controls.Add(settingNumericUpDownSteps, 1, 3);
            tableLayoutPanel1.Controls.Add(analogSineModeControl, 1, 0);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 8;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(318, 282);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panelFreqB
            // 
            panelFreqB.AutoSize = true;
            panelFreqB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelFreqB.Controls.Add(settingComboBoxFrequencyB);
            panelFreqB.Location = new System.Drawing.Point(81, 226);
            panelFreqB.Margin = new System.Windows.Forms.Padding(0);
            panelFreqB.Name = "panelFreqB";
            panelFreqB.Size = new System.Drawing.Size(143, 29);
            panelFreqB.TabIndex = 12;
            // 
            // panelFreq
            // 
            panelFreq.AutoSize = true;
            panelFreq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelFreq.Controls.Add(settingComboBoxFrequency);
            panelFreq.Location = new System.Drawing.Point(81, 197);
            panelFreq.Margin = new System.Windows.Forms.Padding(0);
            panelFreq.Name = "panelFreq";
            panelFreq.Size = new System.Drawing.Size(143, 29);
            panelFreq.TabIndex = 10;
            // 
            // panelOffset
            // 
            panelOffset.AutoSize = true;
            panelOffset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelOffset.Controls.Add(settingComboBoxOffset);
            panelOffset.Location = new System.Drawing.Point(81, 168);
            panelOffset.Margin = new System.Windows.Forms.Padding(0);
            panelOffset.Name = "panelOffset";
            panelOffset.Size = new System.Drawing.Size(143, 29);
            panelOffset.TabIndex = 8;
            // 
            // panelMaxLevel
            // 
            panelMaxLevel.AutoSize = true;
            panelMaxLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelMaxLevel.Controls.Add(settingComboBoxStopLevel);
            panelMaxLevel.Location = new System.Drawing.Point(81, 110);
            panelMaxLevel.Margin = new System.Windows.Forms.Padding(0);
            panelMaxLevel.Name = "panelMaxLevel";
            panelMaxLevel.Size = new System.Drawing.Size(143, 29);
            panelMaxLevel.TabIndex = 4;
            // 
            // labelStartLevel
            // 
            labelStartLevel.AutoSize = true;
            labelStartLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            labelStartLevel.Location = new System.Drawing.Point(3, 81);
            labelStartLevel.Name = "labelStartLevel";
            labelStartLevel.Size = new System.Drawing.Size(75, 29);
            labelStartLevel.TabIndex = 1;
            labelStartLevel.Text = "Start Level:";
            labelStartLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelStartLevel
            // 
            panelStartLevel.AutoSize = true;
            panelStartLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panelStartLevel.Controls.Add(settingComboBoxStartLevel);
            panelStartLevel.Location = new System.Drawing.Point(81, 81);
            panelStartLevel.Margin = new System.Windows.Forms.Padding(0);
            panelStartLevel.Name = "panelStartLevel";
            panelStartLevel.Size = new System.Drawing.Size(143, 29);
            panelStartLevel.TabIndex = 2;
            // 
            // settingComboBoxStartLevel
            // 
            settingComboBoxStartLevel.CustomIncFunc = null;
            settingComboBoxStartLevel.FormattingEnabled = true;
            settingComboBoxStartLevel.HideTextWhenDisabled = false;
            settingComboBoxStartLevel.Location = new System.Drawing.Point(3, 3);
            settingComboBoxStartLevel.Name = "settingComboBoxStartLevel";
            settingComboBoxStartLevel.ShowUpownButtons = true;
            settingComboBoxStartLevel.Size = new System.Drawing.Size(119, 23);
            settingComboBoxStartLevel.TabIndex = 0;
            // 
            // labelSteps
            // 
            labelSteps.AutoSize = true;
            labelSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            labelSteps.Location = new System.Drawing.Point(3, 139);
            labelSteps.Name = "labelSteps";
            labelSteps.Size = new System.Drawing.Size(75, 29);
            labelSteps.TabIndex = 5;
            labelSteps.Text = "Initial Steps:";
            labelSteps.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingNumericUpDownSteps
            // 
            settingNumericUpDownSteps.HideTextWhenDisabled = false;
            settingNumericUpDownSteps.Location = new System.Drawing.Point(84, 142);
            settingNumericUpDownSteps.Name = "settingNumericUpDownSteps";
            settingNumericUpDownSteps.Size = new System.Drawing.Size(80, 23);
            settingNumericUpDownSteps.TabIndex = 6;
            // 
            // analogSineModeControl
            // 
            analogSineModeControl.AutoSize = true;
            analogSineModeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            analogSineModeControl.Location = new System.Drawing.Point(81, 3);
            analogSineModeControl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            analogSineModeControl.Name = "analogSineModeControl";
            analogSineModeControl.Size = new System.Drawing.Size(237, 75);
            analogSineModeControl.TabIndex = 15;
            // 
            // MaxOutputGeneratorControl
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            Name = "MaxOutputGeneratorControl";
            Size = new System.Drawing.Size(321, 285);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelFreqB.ResumeLayout(false);
            panelFreq.ResumeLayout(false);
            panelOffset.ResumeLayout(false);
            panelMaxLevel.ResumeLayout(false);
            panelStartLevel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(settingNumericUpDownSteps)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        private System.Windows.Forms.Label labelLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxStopLevel;
        protected System.Windows.Forms.Label labelFrequency;
        protected System.Windows.Forms.Label labelOffset;
        protected DalleVex.Components.SettingComboBox settingComboBoxOffset;
        protected DalleVex.Components.SettingComboBox settingComboBoxFrequency;
        protected System.Windows.Forms.Label labelFrequencyB;
        protected DalleVex.Components.SettingComboBox settingComboBoxFrequencyB;
        protected System.Windows.Forms.Label labelPhaseB;
        protected DalleVex.Components.SettingComboBox settingComboBoxPhaseB;
        private System.Windows.Forms.Panel panelFreqB;
        private System.Windows.Forms.Panel panelFreq;
        private System.Windows.Forms.Panel panelOffset;
        private System.Windows.Forms.Panel panelMaxLevel;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelStartLevel;
        private System.Windows.Forms.Panel panelStartLevel;
        private DalleVex.Components.SettingComboBox settingComboBoxStartLevel;
        private System.Windows.Forms.Label labelSteps;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownSteps;
        private Controls.AnalogSineModeControl analogSineModeControl;
        #endregion
    }
}
