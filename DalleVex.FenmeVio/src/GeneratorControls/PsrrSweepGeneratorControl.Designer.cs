namespace DalleVex.FenmeVio.GeneratorControls {
	partial class PsrrSweepGeneratorControl {

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.pictureBoxVdd = new System.Windows.Forms.PictureBox();
			this.labelVdd = new System.Windows.Forms.Label();
			this.panelDcVoltage = new System.Windows.Forms.Panel();
			this.settingComboBoxDcVoltage = new DalleVex.Components.SettingComboBox();
			this.panelAcLevel = new System.Windows.Forms.Panel();
			this.settingComboBoxAcLevel = new DalleVex.Components.SettingComboBox();
			this.labelStepSize = new System.Windows.Forms.Label();
			this.settingTextBoxStepSize = new DalleVex.Components.SettingTextBox();
			this.panelStart = new System.Windows.Forms.Panel();
			this.settingComboBoxStart = new DalleVex.Components.SettingComboBox();
			this.panelStop = new System.Windows.Forms.Panel();
			this.settingComboBoxStop = new DalleVex.Components.SettingComboBox();
			this.labelAcLevel = new System.Windows.Forms.Label();
			this.labelDcVoltage = new System.Windows.Forms.Label();
			this.labelStart = new System.Windows.Forms.Label();
			this.labelPoints = new System.Windows.Forms.Label();
			this.labelStop = new System.Windows.Forms.Label();
			this.labelSweepType = new System.Windows.Forms.Label();
			this.panelPoints = new System.Windows.Forms.FlowLayoutPanel();
			this.settingNumericUpDownPoints = new DalleVex.Components.SettingNumericUpDown();
			this.buttonEditPoints = new System.Windows.Forms.Button();
			this.settingComboBoxStepType = new DalleVex.Components.SettingComboBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVdd)).BeginInit();
			this.panelDcVoltage.SuspendLayout();
			this.panelAcLevel.SuspendLayout();
			this.panelStart.SuspendLayout();
			this.panelStop.SuspendLayout();
			this.panelPoints.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).BeginInit();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelDcVoltage, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.panelAcLevel, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelStepSize, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.settingTextBoxStepSize, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.panelStart, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.panelStop, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelAcLevel, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelDcVoltage, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelStart, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.labelPoints, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.labelStop, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.labelSweepType, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.panelPoints, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.settingComboBoxStepType, 1, 5);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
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
			this.tableLayoutPanel1.Size = new System.Drawing.Size(263, 228);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
			this.flowLayoutPanel1.Controls.Add(this.pictureBoxVdd);
			this.flowLayoutPanel1.Controls.Add(this.labelVdd);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(201, 22);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// pictureBoxVdd
			// 
			this.pictureBoxVdd.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBoxVdd.Image = global::DalleVex.FenmeVio.Properties.Resources.Bnc;
			this.pictureBoxVdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.pictureBoxVdd.Location = new System.Drawing.Point(3, 3);
			this.pictureBoxVdd.Name = "pictureBoxVdd";
			this.pictureBoxVdd.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxVdd.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxVdd.TabIndex = 14;
			this.pictureBoxVdd.TabStop = false;
			// 
			// labelVdd
			// 
			this.labelVdd.AutoSize = true;
			this.labelVdd.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelVdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.labelVdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelVdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelVdd.Location = new System.Drawing.Point(25, 0);
			this.labelVdd.Name = "labelVdd";
			this.labelVdd.Size = new System.Drawing.Size(173, 22);
			this.labelVdd.TabIndex = 0;
			this.labelVdd.Text = "Use Vdd BNC On PDM Module";
			this.labelVdd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelDcVoltage
			// 
			this.panelDcVoltage.AutoSize = true;
			this.panelDcVoltage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelDcVoltage.Controls.Add(this.settingComboBoxDcVoltage);
			this.panelDcVoltage.Location = new System.Drawing.Point(117, 28);
			this.panelDcVoltage.Margin = new System.Windows.Forms.Padding(0);
			this.panelDcVoltage.Name = "panelDcVoltage";
			this.panelDcVoltage.Size = new System.Drawing.Size(143, 29);
			this.panelDcVoltage.TabIndex = 2;
			// 
			// settingComboBoxDcVoltage
			// 
			this.settingComboBoxDcVoltage.CustomIncFunc = null;
			this.settingComboBoxDcVoltage.HideTextWhenDisabled = false;
			this.settingComboBoxDcVoltage.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxDcVoltage.Name = "settingComboBoxDcVoltage";
			this.settingComboBoxDcVoltage.ShowUpownButtons = true;
			this.settingComboBoxDcVoltage.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxDcVoltage.TabIndex = 0;
			// 
			// panelAcLevel
			// 
			this.panelAcLevel.AutoSize = true;
			this.panelAcLevel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelAcLevel.Controls.Add(this.settingComboBoxAcLevel);
			this.panelAcLevel.Location = new System.Drawing.Point(117, 57);
			this.panelAcLevel.Margin = new System.Windows.Forms.Padding(0);
			this.panelAcLevel.Name = "panelAcLevel";
			this.panelAcLevel.Size = new System.Drawing.Size(143, 29);
			this.panelAcLevel.TabIndex = 4;
			// 
			// settingComboBoxAcLevel
			// 
			this.settingComboBoxAcLevel.CustomIncFunc = null;
			this.settingComboBoxAcLevel.FormattingEnabled = true;
			this.settingComboBoxAcLevel.HideTextWhenDisabled = false;
			this.settingComboBoxAcLevel.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxAcLevel.Name = "settingComboBoxAcLevel";
			this.settingComboBoxAcLevel.ShowUpownButtons = true;
			this.settingComboBoxAcLevel.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxAcLevel.TabIndex = 0;
			// 
			// labelStepSize
			// 
			this.labelStepSize.AutoSize = true;
			this.labelStepSize.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelStepSize.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelStepSize.Location = new System.Drawing.Point(3, 199);
			this.labelStepSize.Name = "labelStepSize";
			this.labelStepSize.Size = new System.Drawing.Size(111, 29);
			this.labelStepSize.TabIndex = 13;
			this.labelStepSize.Text = "Step Size:";
			this.labelStepSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// settingTextBoxStepSize
			// 
			this.settingTextBoxStepSize.HideTextWhenDisabled = false;
			this.settingTextBoxStepSize.Location = new System.Drawing.Point(120, 202);
			this.settingTextBoxStepSize.Name = "settingTextBoxStepSize";
			this.settingTextBoxStepSize.Size = new System.Drawing.Size(140, 23);
			this.settingTextBoxStepSize.TabIndex = 14;
			this.settingTextBoxStepSize.UseDefaultWindowEditingRules = false;
			// 
			// panelStart
			// 
			this.panelStart.AutoSize = true;
			this.panelStart.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelStart.Controls.Add(this.settingComboBoxStart);
			this.panelStart.Location = new System.Drawing.Point(117, 86);
			this.panelStart.Margin = new System.Windows.Forms.Padding(0);
			this.panelStart.Name = "panelStart";
			this.panelStart.Size = new System.Drawing.Size(143, 26);
			this.panelStart.TabIndex = 6;
			// 
			// settingComboBoxStart
			// 
			this.settingComboBoxStart.CustomIncFunc = null;
			this.settingComboBoxStart.FormattingEnabled = true;
			this.settingComboBoxStart.HideTextWhenDisabled = false;
			this.settingComboBoxStart.Location = new System.Drawing.Point(3, 0);
			this.settingComboBoxStart.Margin = new System.Windows.Forms.Padding(0);
			this.settingComboBoxStart.Name = "settingComboBoxStart";
			this.settingComboBoxStart.ShowUpownButtons = true;
			this.settingComboBoxStart.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxStart.TabIndex = 0;
			// 
			// panelStop
			// 
			this.panelStop.AutoSize = true;
			this.panelStop.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelStop.Controls.Add(this.settingComboBoxStop);
			this.panelStop.Location = new System.Drawing.Point(117, 112);
			this.panelStop.Margin = new System.Windows.Forms.Padding(0);
			this.panelStop.Name = "panelStop";
			this.panelStop.Size = new System.Drawing.Size(143, 29);
			this.panelStop.TabIndex = 8;
			// 
			// settingComboBoxStop
			// 
			this.settingComboBoxStop.CustomIncFunc = null;
			this.settingComboBoxStop.FormattingEnabled = true;
			this.settingComboBoxStop.HideTextWhenDisabled = false;
			this.settingComboBoxStop.Location = new System.Drawing.Point(3, 3);
			this.settingComboBoxStop.Name = "settingComboBoxStop";
			this.settingComboBoxStop.ShowUpownButtons = true;
			this.settingComboBoxStop.Size = new System.Drawing.Size(119, 23);
			this.settingComboBoxStop.TabIndex = 0;
			// 
			// labelAcLevel
			// 
			this.labelAcLevel.AutoSize = true;
			this.labelAcLevel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelAcLevel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAcLevel.Location = new System.Drawing.Point(3, 57);
			this.labelAcLevel.Name = "labelAcLevel";
			this.labelAcLevel.Size = new System.Drawing.Size(111, 29);
			this.labelAcLevel.TabIndex = 3;
			this.labelAcLevel.Text = "AC Level:";
			this.labelAcLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelDcVoltage
			// 
			this.labelDcVoltage.AutoSize = true;
			this.labelDcVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelDcVoltage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDcVoltage.Location = new System.Drawing.Point(3, 28);
			this.labelDcVoltage.Name = "labelDcVoltage";
			this.labelDcVoltage.Size = new System.Drawing.Size(111, 29);
			this.labelDcVoltage.TabIndex = 1;
			this.labelDcVoltage.Text = "Vdd Level:";
			this.labelDcVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelStart
			// 
			this.labelStart.AutoSize = true;
			this.labelStart.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelStart.Location = new System.Drawing.Point(3, 86);
			this.labelStart.Name = "labelStart";
			this.labelStart.Size = new System.Drawing.Size(111, 26);
			this.labelStart.TabIndex = 5;
			this.labelStart.Text = "AC Start Frequency:";
			this.labelStart.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelPoints
			// 
			this.labelPoints.AutoSize = true;
			this.labelPoints.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelPoints.Location = new System.Drawing.Point(3, 170);
			this.labelPoints.Name = "labelPoints";
			this.labelPoints.Size = new System.Drawing.Size(111, 29);
			this.labelPoints.TabIndex = 11;
			this.labelPoints.Text = "Points:";
			this.labelPoints.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelStop
			// 
			this.labelStop.AutoSize = true;
			this.labelStop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelStop.Location = new System.Drawing.Point(3, 112);
			this.labelStop.Name = "labelStop";
			this.labelStop.Size = new System.Drawing.Size(111, 29);
			this.labelStop.TabIndex = 7;
			this.labelStop.Text = "AC Stop Frequency:";
			this.labelStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelSweepType
			// 
			this.labelSweepType.AutoSize = true;
			this.labelSweepType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelSweepType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSweepType.Location = new System.Drawing.Point(3, 141);
			this.labelSweepType.Name = "labelSweepType";
			this.labelSweepType.Size = new System.Drawing.Size(111, 29);
			this.labelSweepType.TabIndex = 9;
			this.labelSweepType.Text = "Sweep:";
			this.labelSweepType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// panelPoints
			// 
			this.panelPoints.AutoSize = true;
			this.panelPoints.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelPoints.Controls.Add(this.settingNumericUpDownPoints);
			this.panelPoints.Controls.Add(this.buttonEditPoints);
			this.panelPoints.Location = new System.Drawing.Point(117, 170);
			this.panelPoints.Margin = new System.Windows.Forms.Padding(0);
			this.panelPoints.Name = "panelPoints";
			this.panelPoints.Size = new System.Drawing.Size(146, 29);
			this.panelPoints.TabIndex = 12;
			// 
			// settingNumericUpDownPoints
			// 
			this.settingNumericUpDownPoints.HideTextWhenDisabled = false;
			this.settingNumericUpDownPoints.Location = new System.Drawing.Point(3, 3);
			this.settingNumericUpDownPoints.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
			this.settingNumericUpDownPoints.Name = "settingNumericUpDownPoints";
			this.settingNumericUpDownPoints.Size = new System.Drawing.Size(65, 23);
			this.settingNumericUpDownPoints.TabIndex = 0;
			// 
			// buttonEditPoints
			// 
			this.buttonEditPoints.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.buttonEditPoints.Location = new System.Drawing.Point(74, 3);
			this.buttonEditPoints.Name = "buttonEditPoints";
			this.buttonEditPoints.Size = new System.Drawing.Size(69, 23);
			this.buttonEditPoints.TabIndex = 1;
			this.buttonEditPoints.Text = "Edit...";
			this.buttonEditPoints.UseVisualStyleBackColor = true;
			this.buttonEditPoints.Click += new System.EventHandler(this.buttonEditPoints_Click);
			// 
			// settingComboBoxStepType
			// 
			this.settingComboBoxStepType.CustomIncFunc = null;
			this.settingComboBoxStepType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.settingComboBoxStepType.FormattingEnabled = true;
			this.settingComboBoxStepType.HideTextWhenDisabled = false;
			this.settingComboBoxStepType.Location = new System.Drawing.Point(120, 144);
			this.settingComboBoxStepType.Name = "settingComboBoxStepType";
			this.settingComboBoxStepType.ShowUpownButtons = false;
			this.settingComboBoxStepType.Size = new System.Drawing.Size(140, 23);
			this.settingComboBoxStepType.TabIndex = 10;
			// 
			// PsrrSweepGeneratorControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "PsrrSweepGeneratorControl";
			this.Size = new System.Drawing.Size(266, 231);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxVdd)).EndInit();
			this.panelDcVoltage.ResumeLayout(false);
			this.panelAcLevel.ResumeLayout(false);
			this.panelStart.ResumeLayout(false);
			this.panelStop.ResumeLayout(false);
			this.panelPoints.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.settingNumericUpDownPoints)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected System.Windows.Forms.Label labelStart;
		private System.Windows.Forms.Label labelPoints;
		protected System.Windows.Forms.Label labelStop;
		private System.Windows.Forms.Label labelSweepType;
		private global::DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel panelPoints;
        private Components.SettingNumericUpDown settingNumericUpDownPoints;
        private System.Windows.Forms.Button buttonEditPoints;
        private System.Windows.Forms.Label labelAcLevel;
        private System.Windows.Forms.Label labelDcVoltage;
        private Components.SettingComboBox settingComboBoxDcVoltage;
        private Components.SettingComboBox settingComboBoxAcLevel;
        private System.Windows.Forms.Panel panelStop;
        protected Components.SettingComboBox settingComboBoxStop;
        private System.Windows.Forms.Panel panelStart;
        protected Components.SettingComboBox settingComboBoxStart;
        private System.Windows.Forms.Label labelStepSize;
        private Components.SettingTextBox settingTextBoxStepSize;
        private System.Windows.Forms.Panel panelAcLevel;
        private System.Windows.Forms.Panel panelDcVoltage;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBoxVdd;
        private System.Windows.Forms.Label labelVdd;
        private Components.SettingComboBox settingComboBoxStepType;
    }
}
