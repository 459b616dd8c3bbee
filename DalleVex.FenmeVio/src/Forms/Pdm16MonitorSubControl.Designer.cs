namespace DalleVex.FenmeVio.Forms
{
    partial class Pdm16MonitorSubControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Pdm16MonitorSubControl));
            this.tableLayoutPanelPdm16 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonPdm16VddOn = new System.Windows.Forms.Button();
            this.labelPdm16Vdd = new System.Windows.Forms.Label();
            this.labelPdm16InputBitClk = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.settingComboBoxPdm16Vdd = new DalleVex.Components.SettingComboBox();
            this.buttonPdm16BitClkOn = new System.Windows.Forms.Button();
            this.settingTextBoxPdm16InputBitClockRate = new DalleVex.Components.SettingTextBox();
            this.tableLayoutPanelPdm16.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelPdm16
            // 
            this.tableLayoutPanelPdm16.AutoSize = true;
            this.tableLayoutPanelPdm16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPdm16.ColumnCount = 3;
            this.tableLayoutPanelPdm16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPdm16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPdm16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPdm16.Controls.Add(this.buttonPdm16VddOn, 2, 0);
            this.tableLayoutPanelPdm16.Controls.Add(this.labelPdm16Vdd, 0, 0);
            this.tableLayoutPanelPdm16.Controls.Add(this.labelPdm16InputBitClk, 0, 1);
            this.tableLayoutPanelPdm16.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanelPdm16.Controls.Add(this.buttonPdm16BitClkOn, 2, 1);
            this.tableLayoutPanelPdm16.Controls.Add(this.settingTextBoxPdm16InputBitClockRate, 1, 1);
            this.tableLayoutPanelPdm16.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPdm16.MaximumSize = new System.Drawing.Size(296, 65);
            this.tableLayoutPanelPdm16.Name = "tableLayoutPanelPdm16";
            this.tableLayoutPanelPdm16.RowCount = 3;
            this.tableLayoutPanelPdm16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm16.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPdm16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelPdm16.Size = new System.Drawing.Size(278, 65);
            this.tableLayoutPanelPdm16.TabIndex = 2;
            // 
            // buttonPdm16VddOn
            // 
            this.buttonPdm16VddOn.AutoSize = true;
            this.buttonPdm16VddOn.Image = ((System.Drawing.Image)(resources.GetObject("buttonPdm16VddOn.Image")));
            this.buttonPdm16VddOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPdm16VddOn.Location = new System.Drawing.Point(224, 3);
            this.buttonPdm16VddOn.Name = "buttonPdm16VddOn";
            this.buttonPdm16VddOn.Size = new System.Drawing.Size(51, 24);
            this.buttonPdm16VddOn.TabIndex = 15;
            this.buttonPdm16VddOn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonPdm16VddOn.UseVisualStyleBackColor = true;
            this.buttonPdm16VddOn.Click += new System.EventHandler(this.buttonPdm16VddOn_Click);
            // 
            // labelPdm16Vdd
            // 
            this.labelPdm16Vdd.AutoSize = true;
            this.labelPdm16Vdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPdm16Vdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPdm16Vdd.Location = new System.Drawing.Point(3, 0);
            this.labelPdm16Vdd.Name = "labelPdm16Vdd";
            this.labelPdm16Vdd.Size = new System.Drawing.Size(75, 30);
            this.labelPdm16Vdd.TabIndex = 13;
            this.labelPdm16Vdd.Text = "Vdd:";
            this.labelPdm16Vdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPdm16InputBitClk
            // 
            this.labelPdm16InputBitClk.AutoSize = true;
            this.labelPdm16InputBitClk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPdm16InputBitClk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPdm16InputBitClk.Location = new System.Drawing.Point(3, 30);
            this.labelPdm16InputBitClk.Name = "labelPdm16InputBitClk";
            this.labelPdm16InputBitClk.Size = new System.Drawing.Size(75, 30);
            this.labelPdm16InputBitClk.TabIndex = 16;
            this.labelPdm16InputBitClk.Text = "Input Bit Clk:";
            this.labelPdm16InputBitClk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.settingComboBoxPdm16Vdd);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(81, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(140, 30);
            this.panel1.TabIndex = 14;
            // 
            // settingComboBoxPdm16Vdd
            // 
            this.settingComboBoxPdm16Vdd.HideTextWhenDisabled = true;
            this.settingComboBoxPdm16Vdd.Location = new System.Drawing.Point(3, 3);
            this.settingComboBoxPdm16Vdd.Name = "settingComboBoxPdm16Vdd";
            this.settingComboBoxPdm16Vdd.ShowUpownButtons = true;
            this.settingComboBoxPdm16Vdd.Size = new System.Drawing.Size(116, 23);
            this.settingComboBoxPdm16Vdd.TabIndex = 0;
            // 
            // buttonPdm16BitClkOn
            // 
            this.buttonPdm16BitClkOn.AutoSize = true;
            this.buttonPdm16BitClkOn.Image = ((System.Drawing.Image)(resources.GetObject("buttonPdm16BitClkOn.Image")));
            this.buttonPdm16BitClkOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPdm16BitClkOn.Location = new System.Drawing.Point(224, 33);
            this.buttonPdm16BitClkOn.Name = "buttonPdm16BitClkOn";
            this.buttonPdm16BitClkOn.Size = new System.Drawing.Size(51, 24);
            this.buttonPdm16BitClkOn.TabIndex = 18;
            this.buttonPdm16BitClkOn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonPdm16BitClkOn.UseVisualStyleBackColor = true;
            this.buttonPdm16BitClkOn.Click += new System.EventHandler(this.buttonPdm16BitClkOn_Click);
            // 
            // settingTextBoxPdm16InputBitClockRate
            // 
            this.settingTextBoxPdm16InputBitClockRate.HideTextWhenDisabled = true;
            this.settingTextBoxPdm16InputBitClockRate.Location = new System.Drawing.Point(84, 33);
            this.settingTextBoxPdm16InputBitClockRate.Name = "settingTextBoxPdm16InputBitClockRate";
            this.settingTextBoxPdm16InputBitClockRate.Size = new System.Drawing.Size(134, 23);
            this.settingTextBoxPdm16InputBitClockRate.TabIndex = 17;
            this.settingTextBoxPdm16InputBitClockRate.UseDefaultWindowEditingRules = false;
            // 
            // Pdm16MonitorSubControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelPdm16);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Pdm16MonitorSubControl";
            this.Size = new System.Drawing.Size(281, 68);
            this.tableLayoutPanelPdm16.ResumeLayout(false);
            this.tableLayoutPanelPdm16.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanelPdm16;
        private System.Windows.Forms.Button buttonPdm16VddOn;
        private System.Windows.Forms.Label labelPdm16Vdd;
        private System.Windows.Forms.Label labelPdm16InputBitClk;
        private System.Windows.Forms.Panel panel1;
        private DalleVex.Components.SettingComboBox settingComboBoxPdm16Vdd;
        private System.Windows.Forms.Button buttonPdm16BitClkOn;
        private DalleVex.Components.SettingTextBox settingTextBoxPdm16InputBitClockRate;
    }
}
