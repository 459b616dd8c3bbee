using DalleVex.API;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Forms
{
    partial class PdmMonitorSubControl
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
                if (components != null)
                {
                    components.Dispose();
                }
                Disconnect();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdmMonitorSubControl));
            this.tableLayoutPanelPdm = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingTextBoxControlCodeCount = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxEdge = new DalleVex.Components.SettingComboBox();
            this.settingTextBoxControlCode = new DalleVex.Components.SettingTextBox();
            this.labelEdge = new System.Windows.Forms.Label();
            this.buttonPdmVddOn = new System.Windows.Forms.Button();
            this.labelRepeat = new System.Windows.Forms.Label();
            this.labelPdmVdd = new System.Windows.Forms.Label();
            this.labelPdmInputBitClk = new System.Windows.Forms.Label();
            this.labelCode = new System.Windows.Forms.Label();
            this.panelVdd = new System.Windows.Forms.Panel();
            this.settingComboBoxPdmVdd = new DalleVex.Components.SettingComboBox();
            this.buttonPdmBitClkOn = new System.Windows.Forms.Button();
            this.settingTextBoxPdmInputBitClockRate = new DalleVex.Components.SettingTextBox();
            this.labelInputControlCode = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.readingTextBoxCode = new DalleVex.FenmeVio.Controls.ReadingTextBox();
            this.labelSendCode = new System.Windows.Forms.Label();
            this.buttonSendCodeSettings = new System.Windows.Forms.Button();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.panelMonitorCode = new System.Windows.Forms.Panel();
            this.settingCheckBoxMsbFirst = new DalleVex.Components.SettingCheckBox();
            this.buttonMonitorOn = new System.Windows.Forms.Button();
            this.tableLayoutPanelPdm.SuspendLayout();
            this.panelVdd.SuspendLayout();
            this.panelMonitorCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelPdm
            // 
            this.tableLayoutPanelPdm.AutoSize = true;
            this.tableLayoutPanelPdm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelPdm.ColumnCount = 3;
            this.tableLayoutPanelPdm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPdm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPdm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPdm.Controls.Add(this.settingTextBoxControlCodeCount, 1, 5);
            this.tableLayoutPanelPdm.Controls.Add(this.settingComboBoxEdge, 1, 3);
            this.tableLayoutPanelPdm.Controls.Add(this.settingTextBoxControlCode, 1, 4);
            this.tableLayoutPanelPdm.Controls.Add(this.labelEdge, 0, 3);
            this.tableLayoutPanelPdm.Controls.Add(this.buttonPdmVddOn, 2, 7);
            this.tableLayoutPanelPdm.Controls.Add(this.labelRepeat, 0, 5);
            this.tableLayoutPanelPdm.Controls.Add(this.labelPdmVdd, 0, 7);
            this.tableLayoutPanelPdm.Controls.Add(this.labelPdmInputBitClk, 0, 9);
            this.tableLayoutPanelPdm.Controls.Add(this.labelCode, 0, 4);
            this.tableLayoutPanelPdm.Controls.Add(this.panelVdd, 1, 7);
            this.tableLayoutPanelPdm.Controls.Add(this.buttonPdmBitClkOn, 2, 9);
            this.tableLayoutPanelPdm.Controls.Add(this.settingTextBoxPdmInputBitClockRate, 1, 9);
            this.tableLayoutPanelPdm.Controls.Add(this.labelInputControlCode, 0, 2);
            this.tableLayoutPanelPdm.Controls.Add(this.horizontalDivider1, 0, 6);
            this.tableLayoutPanelPdm.Controls.Add(this.readingTextBoxCode, 2, 2);
            this.tableLayoutPanelPdm.Controls.Add(this.labelSendCode, 0, 0);
            this.tableLayoutPanelPdm.Controls.Add(this.buttonSendCodeSettings, 1, 0);
            this.tableLayoutPanelPdm.Controls.Add(this.horizontalDivider2, 0, 1);
            this.tableLayoutPanelPdm.Controls.Add(this.panelMonitorCode, 1, 2);
            this.tableLayoutPanelPdm.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPdm.MinimumSize = new System.Drawing.Size(296, 228);
            this.tableLayoutPanelPdm.Name = "tableLayoutPanelPdm";
            this.tableLayoutPanelPdm.RowCount = 10;
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPdm.Size = new System.Drawing.Size(296, 228);
            this.tableLayoutPanelPdm.TabIndex = 1;
            // 
            // settingTextBoxControlCodeCount
            // 
            this.settingTextBoxControlCodeCount.HideTextWhenDisabled = true;
            this.settingTextBoxControlCodeCount.Location = new System.Drawing.Point(93, 131);
            this.settingTextBoxControlCodeCount.Name = "settingTextBoxControlCodeCount";
            this.settingTextBoxControlCodeCount.Size = new System.Drawing.Size(58, 23);
            this.settingTextBoxControlCodeCount.TabIndex = 11;
            this.settingTextBoxControlCodeCount.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxEdge
            // 
            this.settingComboBoxEdge.FormattingEnabled = true;
            this.settingComboBoxEdge.HideTextWhenDisabled = true;
            this.settingComboBoxEdge.Location = new System.Drawing.Point(93, 73);
            this.settingComboBoxEdge.Name = "settingComboBoxEdge";
            this.settingComboBoxEdge.ShowUpownButtons = false;
            this.settingComboBoxEdge.Size = new System.Drawing.Size(93, 23);
            this.settingComboBoxEdge.TabIndex = 7;
            // 
            // settingTextBoxControlCode
            // 
            this.settingTextBoxControlCode.HideTextWhenDisabled = true;
            this.settingTextBoxControlCode.Location = new System.Drawing.Point(93, 102);
            this.settingTextBoxControlCode.Name = "settingTextBoxControlCode";
            this.settingTextBoxControlCode.Size = new System.Drawing.Size(58, 23);
            this.settingTextBoxControlCode.TabIndex = 9;
            this.settingTextBoxControlCode.UseDefaultWindowEditingRules = false;
            // 
            // labelEdge
            // 
            this.labelEdge.AutoSize = true;
            this.labelEdge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEdge.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelEdge.Location = new System.Drawing.Point(3, 70);
            this.labelEdge.Name = "labelEdge";
            this.labelEdge.Size = new System.Drawing.Size(84, 29);
            this.labelEdge.TabIndex = 6;
            this.labelEdge.Text = "Edge:";
            this.labelEdge.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonPdmVddOn
            // 
            this.buttonPdmVddOn.AutoSize = true;
            this.buttonPdmVddOn.Image = ((System.Drawing.Image)(resources.GetObject("buttonPdmVddOn.Image")));
            this.buttonPdmVddOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPdmVddOn.Location = new System.Drawing.Point(233, 168);
            this.buttonPdmVddOn.Name = "buttonPdmVddOn";
            this.buttonPdmVddOn.Size = new System.Drawing.Size(51, 24);
            this.buttonPdmVddOn.TabIndex = 15;
            this.buttonPdmVddOn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonPdmVddOn.UseVisualStyleBackColor = true;
            this.buttonPdmVddOn.Click += new System.EventHandler(this.buttonVddOn_Click);
            // 
            // labelRepeat
            // 
            this.labelRepeat.AutoSize = true;
            this.labelRepeat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRepeat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRepeat.Location = new System.Drawing.Point(3, 128);
            this.labelRepeat.Name = "labelRepeat";
            this.labelRepeat.Size = new System.Drawing.Size(84, 29);
            this.labelRepeat.TabIndex = 10;
            this.labelRepeat.Text = "Repetitions:";
            this.labelRepeat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPdmVdd
            // 
            this.labelPdmVdd.AutoSize = true;
            this.labelPdmVdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPdmVdd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPdmVdd.Location = new System.Drawing.Point(3, 165);
            this.labelPdmVdd.Name = "labelPdmVdd";
            this.labelPdmVdd.Size = new System.Drawing.Size(84, 30);
            this.labelPdmVdd.TabIndex = 13;
            this.labelPdmVdd.Text = "Vdd:";
            this.labelPdmVdd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelPdmInputBitClk
            // 
            this.labelPdmInputBitClk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPdmInputBitClk.AutoSize = true;
            this.labelPdmInputBitClk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelPdmInputBitClk.Location = new System.Drawing.Point(12, 195);
            this.labelPdmInputBitClk.Name = "labelPdmInputBitClk";
            this.labelPdmInputBitClk.Size = new System.Drawing.Size(75, 15);
            this.labelPdmInputBitClk.TabIndex = 16;
            this.labelPdmInputBitClk.Text = "Input Bit Clk:";
            this.labelPdmInputBitClk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCode
            // 
            this.labelCode.AutoSize = true;
            this.labelCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelCode.Location = new System.Drawing.Point(3, 99);
            this.labelCode.Name = "labelCode";
            this.labelCode.Size = new System.Drawing.Size(84, 29);
            this.labelCode.TabIndex = 8;
            this.labelCode.Text = "Value (hex):";
            this.labelCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelVdd
            // 
            this.panelVdd.AutoSize = true;
            this.panelVdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelVdd.Controls.Add(this.settingComboBoxPdmVdd);
            this.panelVdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVdd.Location = new System.Drawing.Point(90, 165);
            this.panelVdd.Margin = new System.Windows.Forms.Padding(0);
            this.panelVdd.Name = "panelVdd";
            this.panelVdd.Size = new System.Drawing.Size(140, 30);
            this.panelVdd.TabIndex = 14;
            // 
            // settingComboBoxPdmVdd
            // 
            this.settingComboBoxPdmVdd.HideTextWhenDisabled = true;
            this.settingComboBoxPdmVdd.Location = new System.Drawing.Point(3, 3);
            this.settingComboBoxPdmVdd.Name = "settingComboBoxPdmVdd";
            this.settingComboBoxPdmVdd.ShowUpownButtons = true;
            this.settingComboBoxPdmVdd.Size = new System.Drawing.Size(116, 23);
            this.settingComboBoxPdmVdd.TabIndex = 0;
            // 
            // buttonPdmBitClkOn
            // 
            this.buttonPdmBitClkOn.AutoSize = true;
            this.buttonPdmBitClkOn.Image = ((System.Drawing.Image)(resources.GetObject("buttonPdmBitClkOn.Image")));
            this.buttonPdmBitClkOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonPdmBitClkOn.Location = new System.Drawing.Point(233, 198);
            this.buttonPdmBitClkOn.Name = "buttonPdmBitClkOn";
            this.buttonPdmBitClkOn.Size = new System.Drawing.Size(51, 22);
            this.buttonPdmBitClkOn.TabIndex = 18;
            this.buttonPdmBitClkOn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonPdmBitClkOn.UseVisualStyleBackColor = true;
            this.buttonPdmBitClkOn.Click += new System.EventHandler(this.buttonBitClkOn_Click);
            // 
            // settingTextBoxPdmInputBitClockRate
            // 
            this.settingTextBoxPdmInputBitClockRate.HideTextWhenDisabled = true;
            this.settingTextBoxPdmInputBitClockRate.Location = new System.Drawing.Point(93, 198);
            this.settingTextBoxPdmInputBitClockRate.Name = "settingTextBoxPdmInputBitClockRate";
            this.settingTextBoxPdmInputBitClockRate.Size = new System.Drawing.Size(134, 23);
            this.settingTextBoxPdmInputBitClockRate.TabIndex = 17;
            this.settingTextBoxPdmInputBitClockRate.UseDefaultWindowEditingRules = false;
            // 
            // labelInputControlCode
            // 
            this.labelInputControlCode.AutoSize = true;
            this.labelInputControlCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInputControlCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInputControlCode.Location = new System.Drawing.Point(3, 41);
            this.labelInputControlCode.Name = "labelInputControlCode";
            this.labelInputControlCode.Size = new System.Drawing.Size(84, 29);
            this.labelInputControlCode.TabIndex = 3;
            this.labelInputControlCode.Text = "Monitor Code:";
            this.labelInputControlCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanelPdm.SetColumnSpan(this.horizontalDivider1, 3);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 160);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(290, 2);
            this.horizontalDivider1.TabIndex = 12;
            this.horizontalDivider1.TabStop = false;
            // 
            // readingTextBoxCode
            // 
            this.readingTextBoxCode.BackColor = System.Drawing.Color.Black;
            this.readingTextBoxCode.ForeColor = System.Drawing.Color.Lime;
            this.readingTextBoxCode.Location = new System.Drawing.Point(233, 44);
            this.readingTextBoxCode.Name = "readingTextBoxCode";
            this.readingTextBoxCode.ReadOnly = true;
            this.readingTextBoxCode.ShowDisabled = false;
            this.readingTextBoxCode.Size = new System.Drawing.Size(51, 23);
            this.readingTextBoxCode.TabIndex = 5;
            this.readingTextBoxCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // labelSendCode
            // 
            this.labelSendCode.AutoSize = true;
            this.labelSendCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSendCode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSendCode.Location = new System.Drawing.Point(3, 0);
            this.labelSendCode.Name = "labelSendCode";
            this.labelSendCode.Size = new System.Drawing.Size(84, 33);
            this.labelSendCode.TabIndex = 0;
            this.labelSendCode.Text = "Send Codes:";
            this.labelSendCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonSendCodeSettings
            // 
            this.buttonSendCodeSettings.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSendCodeSettings.Location = new System.Drawing.Point(92, 3);
            this.buttonSendCodeSettings.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.buttonSendCodeSettings.Name = "buttonSendCodeSettings";
            this.buttonSendCodeSettings.Size = new System.Drawing.Size(87, 27);
            this.buttonSendCodeSettings.TabIndex = 1;
            this.buttonSendCodeSettings.Text = "Settings...";
            this.buttonSendCodeSettings.UseVisualStyleBackColor = true;
            this.buttonSendCodeSettings.Click += new System.EventHandler(this.buttonSendCodeSettings_Click);
            // 
            // horizontalDivider2
            // 
            this.tableLayoutPanelPdm.SetColumnSpan(this.horizontalDivider2, 3);
            this.horizontalDivider2.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Location = new System.Drawing.Point(3, 36);
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.Size = new System.Drawing.Size(290, 2);
            this.horizontalDivider2.TabIndex = 2;
            this.horizontalDivider2.TabStop = false;
            // 
            // panelMonitorCode
            // 
            this.panelMonitorCode.AutoSize = true;
            this.panelMonitorCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonitorCode.Controls.Add(this.settingCheckBoxMsbFirst);
            this.panelMonitorCode.Controls.Add(this.buttonMonitorOn);
            this.panelMonitorCode.Location = new System.Drawing.Point(93, 41);
            this.panelMonitorCode.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelMonitorCode.Name = "panelMonitorCode";
            this.panelMonitorCode.Size = new System.Drawing.Size(135, 28);
            this.panelMonitorCode.TabIndex = 4;
            // 
            // settingCheckBoxMsbFirst
            // 
            this.settingCheckBoxMsbFirst.AutoSize = true;
            this.settingCheckBoxMsbFirst.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxMsbFirst.Location = new System.Drawing.Point(57, 5);
            this.settingCheckBoxMsbFirst.Name = "settingCheckBoxMsbFirst";
            this.settingCheckBoxMsbFirst.Size = new System.Drawing.Size(75, 19);
            this.settingCheckBoxMsbFirst.TabIndex = 1;
            this.settingCheckBoxMsbFirst.Text = "MSB First";
            this.settingCheckBoxMsbFirst.UseVisualStyleBackColor = true;
            // 
            // buttonMonitorOn
            // 
            this.buttonMonitorOn.AutoSize = true;
            this.buttonMonitorOn.Image = ((System.Drawing.Image)(resources.GetObject("buttonMonitorOn.Image")));
            this.buttonMonitorOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonMonitorOn.Location = new System.Drawing.Point(0, 1);
            this.buttonMonitorOn.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.buttonMonitorOn.Name = "buttonMonitorOn";
            this.buttonMonitorOn.Size = new System.Drawing.Size(51, 24);
            this.buttonMonitorOn.TabIndex = 0;
            this.buttonMonitorOn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonMonitorOn.UseVisualStyleBackColor = true;
            this.buttonMonitorOn.Click += new System.EventHandler(this.buttonMonitorOn_Click);
            // 
            // PdmMonitorSubControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelPdm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PdmMonitorSubControl";
            this.Size = new System.Drawing.Size(299, 231);
            this.tableLayoutPanelPdm.ResumeLayout(false);
            this.tableLayoutPanelPdm.PerformLayout();
            this.panelVdd.ResumeLayout(false);
            this.panelMonitorCode.ResumeLayout(false);
            this.panelMonitorCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private ApTableLayoutPanel tableLayoutPanelPdm;
        private SettingTextBox settingTextBoxControlCodeCount;
        private SettingComboBox settingComboBoxEdge;
        private SettingTextBox settingTextBoxControlCode;
        private System.Windows.Forms.Label labelEdge;
        private System.Windows.Forms.Button buttonPdmVddOn;
        private System.Windows.Forms.Label labelRepeat;
        private System.Windows.Forms.Label labelPdmVdd;
        private System.Windows.Forms.Label labelPdmInputBitClk;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.Panel panelVdd;
        private SettingComboBox settingComboBoxPdmVdd;
        private System.Windows.Forms.Button buttonPdmBitClkOn;
        private SettingTextBox settingTextBoxPdmInputBitClockRate;
        private System.Windows.Forms.Label labelInputControlCode;
        private HorizontalDivider horizontalDivider1;
        private ReadingTextBox readingTextBoxCode;
        private System.Windows.Forms.Label labelSendCode;
        private System.Windows.Forms.Button buttonSendCodeSettings;
        private HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.Panel panelMonitorCode;
        private SettingCheckBox settingCheckBoxMsbFirst;
        private System.Windows.Forms.Button buttonMonitorOn;
	}
}
