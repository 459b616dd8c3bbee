namespace DalleVex.FenmeVio.GeneratorControls
{
    partial class ImdFrequencySweepGeneratorControl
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImdFrequencySweepGeneratorControl));
            this.settingComboBoxAmplitudeRatio = new DalleVex.Components.SettingComboBox();
            this.labelRatio = new System.Windows.Forms.Label();
            this.settingComboBoxStopFreq = new DalleVex.Components.SettingComboBox();
            this.labelStopFreq = new System.Windows.Forms.Label();
            this.settingComboBoxStartFreq = new DalleVex.Components.SettingComboBox();
            this.labelStartFreq = new System.Windows.Forms.Label();
            this.labelSweepFreq = new System.Windows.Forms.Label();
            this.settingComboBoxSweepFreq = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxFreq2 = new DalleVex.Components.SettingComboBox();
            this.labelFreq2 = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.settingComboBoxSweepType = new DalleVex.Components.SettingComboBox();
            this.labelSweepType = new System.Windows.Forms.Label();
            this.settingTextBoxStepSize = new DalleVex.Components.SettingTextBox();
            this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
            this.labelStepSize = new System.Windows.Forms.Label();
            this.labelPoints = new System.Windows.Forms.Label();
            this.buttonEditPoints = new System.Windows.Forms.Button();
            this.settingComboBoxLevel = new DalleVex.Components.SettingComboBox();
            this.labelLevel = new System.Windows.Forms.Label();
            this.settingCheckBoxSplit = new DalleVex.Components.SettingCheckBox();
            this.labelOffset = new System.Windows.Forms.Label();
            this.settingComboBoxOffset = new DalleVex.Components.SettingComboBox();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.flowLayoutPanelPoints = new System.Windows.Forms.FlowLayoutPanel();
            this.panelOffset = new System.Windows.Forms.Panel();
            this.flowLayoutPanelRatio = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLevel = new System.Windows.Forms.Panel();
            this.panelFreq2 = new System.Windows.Forms.Panel();
            this.panelStopFreq = new System.Windows.Forms.Panel();
            this.panelStartFreq = new System.Windows.Forms.Panel();
            this.labelIsoSpacing = new System.Windows.Forms.Label();
            this.settingComboBoxIsoSpacing = new DalleVex.Components.SettingComboBox();
            this.labelStartFreq2 = new System.Windows.Forms.Label();
            this.labelStopFreq2 = new System.Windows.Forms.Label();
            this.readingTextBoxStartFreq2 = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.readingTextBoxStopFreq2 = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanelPoints.SuspendLayout();
            this.panelOffset.SuspendLayout();
            this.flowLayoutPanelRatio.SuspendLayout();
            this.panelLevel.SuspendLayout();
            this.panelFreq2.SuspendLayout();
            this.panelStopFreq.SuspendLayout();
            this.panelStartFreq.SuspendLayout();
            this.SuspendLayout();
            // 
            // settingComboBoxAmplitudeRatio
            // 
            this.settingComboBoxAmplitudeRatio.CustomIncFunc = null;
            this.settingComboBoxAmplitudeRatio.FormattingEnabled = true;
            this.settingComboBoxAmplitudeRatio.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxAmplitudeRatio, "settingComboBoxAmplitudeRatio");
            this.settingComboBoxAmplitudeRatio.Name = "settingComboBoxAmplitudeRatio";
            this.settingComboBoxAmplitudeRatio.ShowUpownButtons = false;
            // 
            // labelRatio
            // 
            resources.ApplyResources(this.labelRatio, "labelRatio");
            this.labelRatio.Name = "labelRatio";
            // 
            // settingComboBoxStopFreq
            // 
            this.settingComboBoxStopFreq.CustomIncFunc = null;
            this.settingComboBoxStopFreq.FormattingEnabled = true;
            this.settingComboBoxStopFreq.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStopFreq, "settingComboBoxStopFreq");
            this.settingComboBoxStopFreq.Name = "settingComboBoxStopFreq";
            this.settingComboBoxStopFreq.ShowUpownButtons = true;
            // 
            // labelStopFreq
            // 
            resources.ApplyResources(this.labelStopFreq, "labelStopFreq");
            this.labelStopFreq.Name = "labelStopFreq";
            // 
            // settingComboBoxStartFreq
            // 
            this.settingComboBoxStartFreq.CustomIncFunc = null;
            this.settingComboBoxStartFreq.FormattingEnabled = true;
            this.settingComboBoxStartFreq.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxStartFreq, "settingComboBoxStartFreq");
            this.settingComboBoxStartFreq.Name = "settingComboBoxStartFreq";
            this.settingComboBoxStartFreq.ShowUpownButtons = true;
            // 
            // labelStartFreq
            // 
            resources.ApplyResources(this.labelStartFreq, "labelStartFreq");
            this.labelStartFreq.Name = "labelStartFreq";
            // 
            // labelSweepFreq
            // 
            resources.ApplyResources(this.labelSweepFreq, "labelSweepFreq");
            this.labelSweepFreq.Name = "labelSweepFreq";
            // 
            // settingComboBoxSweepFreq
            // 
            this.settingComboBoxSweepFreq.CustomIncFunc = null;
            this.settingComboBoxSweepFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxSweepFreq.FormattingEnabled = true;
            this.settingComboBoxSweepFreq.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSweepFreq, "settingComboBoxSweepFreq");
            this.settingComboBoxSweepFreq.Name = "settingComboBoxSweepFreq";
            this.settingComboBoxSweepFreq.ShowUpownButtons = false;
            // 
            // settingComboBoxFreq2
            // 
            this.settingComboBoxFreq2.CustomIncFunc = null;
            this.settingComboBoxFreq2.FormattingEnabled = true;
            this.settingComboBoxFreq2.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxFreq2, "settingComboBoxFreq2");
            this.settingComboBoxFreq2.Name = "settingComboBoxFreq2";
            this.settingComboBoxFreq2.ShowUpownButtons = true;
            // 
            // labelFreq2
            // 
            resources.ApplyResources(this.labelFreq2, "labelFreq2");
            this.labelFreq2.Name = "labelFreq2";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // settingComboBoxSweepType
            // 
            this.settingComboBoxSweepType.CustomIncFunc = null;
            this.settingComboBoxSweepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxSweepType.FormattingEnabled = true;
            this.settingComboBoxSweepType.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxSweepType, "settingComboBoxSweepType");
            this.settingComboBoxSweepType.Name = "settingComboBoxSweepType";
            this.settingComboBoxSweepType.ShowUpownButtons = false;
            // 
            // labelSweepType
            // 
            resources.ApplyResources(this.labelSweepType, "labelSweepType");
            this.labelSweepType.Name = "labelSweepType";
            // 
            // settingTextBoxStepSize
            // 
            this.settingTextBoxStepSize.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxStepSize, "settingTextBoxStepSize");
            this.settingTextBoxStepSize.Name = "settingTextBoxStepSize";
            this.settingTextBoxStepSize.UseDefaultWindowEditingRules = false;
            // 
            // settingNumericUpDownPoints
            // 
            this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingNumericUpDownPoints, "settingNumericUpDownPoints");
            this.settingNumericUpDownPoints.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
            // 
            // labelStepSize
            // 
            resources.ApplyResources(this.labelStepSize, "labelStepSize");
            this.labelStepSize.Name = "labelStepSize";
            // 
            // labelPoints
            // 
            resources.ApplyResources(this.labelPoints, "labelPoints");
            this.labelPoints.Name = "labelPoints";
            // 
            // buttonEditPoints
            // 
            resources.ApplyResources(this.buttonEditPoints, "buttonEditPoints");
            this.buttonEditPoints.Name = "buttonEditPoints";
            this.buttonEditPoints.UseVisualStyleBackColor = true;
            this.buttonEditPoints.Click += new System.EventHandler(this.buttonEditPoints_Click);
            // 
            // settingComboBoxLevel
            // 
            this.settingComboBoxLevel.CustomIncFunc = null;
            this.settingComboBoxLevel.FormattingEnabled = true;
            this.settingComboBoxLevel.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxLevel, "settingComboBoxLevel");
            this.settingComboBoxLevel.Name = "settingComboBoxLevel";
            this.settingComboBoxLevel.ShowUpownButtons = true;
            // 
            // labelLevel
            // 
            resources.ApplyResources(this.labelLevel, "labelLevel");
            this.labelLevel.Name = "labelLevel";
            // 
            // settingCheckBoxSplit
            // 
            resources.ApplyResources(this.settingCheckBoxSplit, "settingCheckBoxSplit");
            this.settingCheckBoxSplit.Name = "settingCheckBoxSplit";
            this.settingCheckBoxSplit.UseVisualStyleBackColor = true;
            // 
            // labelOffset
            // 
            resources.ApplyResources(this.labelOffset, "labelOffset");
            this.labelOffset.Name = "labelOffset";
            // 
            // settingComboBoxOffset
            // 
            this.settingComboBoxOffset.CustomIncFunc = null;
            this.settingComboBoxOffset.FormattingEnabled = true;
            this.settingComboBoxOffset.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOffset, "settingComboBoxOffset");
            this.settingComboBoxOffset.Name = "settingComboBoxOffset";
            this.settingComboBoxOffset.ShowUpownButtons = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelPoints, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxStepSize, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.panelOffset, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelStepSize, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSweepType, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanelRatio, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelSweepType, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelPoints, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.labelOffset, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.panelLevel, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.panelFreq2, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panelStopFreq, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelStartFreq, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelSweepFreq, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxSweepFreq, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelStartFreq, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelStopFreq, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelFreq2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelLevel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelRatio, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.labelIsoSpacing, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxIsoSpacing, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.labelStartFreq2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelStopFreq2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxStartFreq2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.readingTextBoxStopFreq2, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanelPoints
            // 
            resources.ApplyResources(this.flowLayoutPanelPoints, "flowLayoutPanelPoints");
            this.flowLayoutPanelPoints.Controls.Add(this.settingNumericUpDownPoints);
            this.flowLayoutPanelPoints.Controls.Add(this.buttonEditPoints);
            this.flowLayoutPanelPoints.Name = "flowLayoutPanelPoints";
            // 
            // panelOffset
            // 
            resources.ApplyResources(this.panelOffset, "panelOffset");
            this.panelOffset.Controls.Add(this.settingComboBoxOffset);
            this.panelOffset.Name = "panelOffset";
            // 
            // flowLayoutPanelRatio
            // 
            resources.ApplyResources(this.flowLayoutPanelRatio, "flowLayoutPanelRatio");
            this.flowLayoutPanelRatio.Controls.Add(this.settingComboBoxAmplitudeRatio);
            this.flowLayoutPanelRatio.Controls.Add(this.settingCheckBoxSplit);
            this.flowLayoutPanelRatio.Name = "flowLayoutPanelRatio";
            // 
            // panelLevel
            // 
            resources.ApplyResources(this.panelLevel, "panelLevel");
            this.panelLevel.Controls.Add(this.settingComboBoxLevel);
            this.panelLevel.Name = "panelLevel";
            // 
            // panelFreq2
            // 
            resources.ApplyResources(this.panelFreq2, "panelFreq2");
            this.panelFreq2.Controls.Add(this.settingComboBoxFreq2);
            this.panelFreq2.Name = "panelFreq2";
            // 
            // panelStopFreq
            // 
            resources.ApplyResources(this.panelStopFreq, "panelStopFreq");
            this.panelStopFreq.Controls.Add(this.settingComboBoxStopFreq);
            this.panelStopFreq.Name = "panelStopFreq";
            // 
            // panelStartFreq
            // 
            resources.ApplyResources(this.panelStartFreq, "panelStartFreq");
            this.panelStartFreq.Controls.Add(this.settingComboBoxStartFreq);
            this.panelStartFreq.Name = "panelStartFreq";
            // 
            // labelIsoSpacing
            // 
            resources.ApplyResources(this.labelIsoSpacing, "labelIsoSpacing");
            this.labelIsoSpacing.Name = "labelIsoSpacing";
            // 
            // settingComboBoxIsoSpacing
            // 
            this.settingComboBoxIsoSpacing.CustomIncFunc = null;
            this.settingComboBoxIsoSpacing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.settingComboBoxIsoSpacing.FormattingEnabled = true;
            this.settingComboBoxIsoSpacing.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxIsoSpacing, "settingComboBoxIsoSpacing");
            this.settingComboBoxIsoSpacing.Name = "settingComboBoxIsoSpacing";
            this.settingComboBoxIsoSpacing.ShowUpownButtons = false;
            // 
            // labelStartFreq2
            // 
            resources.ApplyResources(this.labelStartFreq2, "labelStartFreq2");
            this.labelStartFreq2.Name = "labelStartFreq2";
            // 
            // labelStopFreq2
            // 
            resources.ApplyResources(this.labelStopFreq2, "labelStopFreq2");
            this.labelStopFreq2.Name = "labelStopFreq2";
            // 
            // readingTextBoxStartFreq2
            // 
            this.readingTextBoxStartFreq2.BackColor = System.Drawing.Color.Black;
            this.readingTextBoxStartFreq2.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxStartFreq2, "readingTextBoxStartFreq2");
            this.readingTextBoxStartFreq2.Name = "readingTextBoxStartFreq2";
            this.readingTextBoxStartFreq2.ReadOnly = true;
            this.readingTextBoxStartFreq2.ShowDisabled = false;
            // 
            // readingTextBoxStopFreq2
            // 
            this.readingTextBoxStopFreq2.BackColor = System.Drawing.Color.Black;
            this.readingTextBoxStopFreq2.ForeColor = System.Drawing.Color.Lime;
            resources.ApplyResources(this.readingTextBoxStopFreq2, "readingTextBoxStopFreq2");
            this.readingTextBoxStopFreq2.Name = "readingTextBoxStopFreq2";
            this.readingTextBoxStopFreq2.ReadOnly = true;
            this.readingTextBoxStopFreq2.ShowDisabled = false;
            // 
            // ImdFrequencySweepGeneratorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ImdFrequencySweepGeneratorControl";
            ((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanelPoints.ResumeLayout(false);
            this.panelOffset.ResumeLayout(false);
            this.flowLayoutPanelRatio.ResumeLayout(false);
            this.flowLayoutPanelRatio.PerformLayout();
            this.panelLevel.ResumeLayout(false);
            this.panelFreq2.ResumeLayout(false);
            this.panelStopFreq.ResumeLayout(false);
            this.panelStartFreq.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DalleVex.Components.SettingComboBox settingComboBoxAmplitudeRatio;
        private System.Windows.Forms.Label labelRatio;
        protected DalleVex.Components.SettingComboBox settingComboBoxStopFreq;
        protected System.Windows.Forms.Label labelStopFreq;
        protected DalleVex.Components.SettingComboBox settingComboBoxStartFreq;
        protected System.Windows.Forms.Label labelStartFreq;
        private System.Windows.Forms.Label labelSweepFreq;
        private DalleVex.Components.SettingComboBox settingComboBoxSweepFreq;
        protected DalleVex.Components.SettingComboBox settingComboBoxFreq2;
        protected System.Windows.Forms.Label labelFreq2;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        protected DalleVex.Components.SettingComboBox settingComboBoxSweepType;
        protected System.Windows.Forms.Label labelSweepType;
        protected DalleVex.Components.SettingTextBox settingTextBoxStepSize;
        protected DalleVex.Components.SettingNumericUpDown settingNumericUpDownPoints;
        protected System.Windows.Forms.Label labelStepSize;
        protected System.Windows.Forms.Label labelPoints;
        protected System.Windows.Forms.Button buttonEditPoints;
        protected DalleVex.Components.SettingComboBox settingComboBoxLevel;
        protected System.Windows.Forms.Label labelLevel;
        private DalleVex.Components.SettingCheckBox settingCheckBoxSplit;
        protected System.Windows.Forms.Label labelOffset;
        protected DalleVex.Components.SettingComboBox settingComboBoxOffset;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelPoints;
        private System.Windows.Forms.Panel panelOffset;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelRatio;
        private System.Windows.Forms.Panel panelLevel;
        private System.Windows.Forms.Panel panelFreq2;
        private System.Windows.Forms.Panel panelStopFreq;
        private System.Windows.Forms.Panel panelStartFreq;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labelIsoSpacing;
        private DalleVex.Components.SettingComboBox settingComboBoxIsoSpacing;
        private System.Windows.Forms.Label labelStartFreq2;
        private System.Windows.Forms.Label labelStopFreq2;
        private DalleVex.FenmeVio.Controls.ReadingTextBox readingTextBoxStartFreq2;
        private DalleVex.FenmeVio.Controls.ReadingTextBox readingTextBoxStopFreq2;
    }
}
