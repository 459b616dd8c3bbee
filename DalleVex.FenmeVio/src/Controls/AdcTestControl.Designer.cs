namespace DalleVex.FenmeVio.Controls {
  partial class AdcTestControl {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        Disconnect();
        if (components != null) components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.labelVBias1 = new System.Windows.Forms.Label();
      this.labelNegativePeakMax = new System.Windows.Forms.Label();
      this.labelPositivePeakMax = new System.Windows.Forms.Label();
      this.settingCheckBoxEnablePeakProtection = new DalleVex.Components.SettingCheckBox();
      this.panelPosPeak = new System.Windows.Forms.Panel();
      this.settingUpDownPosPeak = new DalleVex.Components.SettingComboBox();
      this.panelNegPeak = new System.Windows.Forms.Panel();
      this.settingUpDownNegPeak = new DalleVex.Components.SettingComboBox();
      this.flowLayoutVBiasPanel = new System.Windows.Forms.FlowLayoutPanel();
      this.panelVBias = new System.Windows.Forms.Panel();
      this.settingUpDownVBias1 = new DalleVex.Components.SettingComboBox();
      this.buttonVBias1 = new System.Windows.Forms.Button();
      this.settingCheckBoxAutoOn = new DalleVex.Components.SettingCheckBox();
      this.tableLayoutPanel1.SuspendLayout();
      this.panelPosPeak.SuspendLayout();
      this.panelNegPeak.SuspendLayout();
      this.flowLayoutVBiasPanel.SuspendLayout();
      this.panelVBias.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.AutoSize = true;
      this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel1.ColumnCount = 2;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel1.Controls.Add(this.labelVBias1, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.labelNegativePeakMax, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.labelPositivePeakMax, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxEnablePeakProtection, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.panelPosPeak, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.panelNegPeak, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.flowLayoutVBiasPanel, 1, 0);
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 5;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 109);
      this.tableLayoutPanel1.TabIndex = 0;
      // 
      // labelVBias1
      // 
      this.labelVBias1.AutoSize = true;
      this.labelVBias1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelVBias1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.labelVBias1.Location = new System.Drawing.Point(3, 0);
      this.labelVBias1.Name = "labelVBias1";
      this.labelVBias1.Size = new System.Drawing.Size(94, 29);
      this.labelVBias1.TabIndex = 0;
      this.labelVBias1.Text = "VBias:";
      this.labelVBias1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // labelNegativePeakMax
      // 
      this.labelNegativePeakMax.AutoSize = true;
      this.labelNegativePeakMax.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelNegativePeakMax.Location = new System.Drawing.Point(3, 83);
      this.labelNegativePeakMax.Name = "labelNegativePeakMax";
      this.labelNegativePeakMax.Size = new System.Drawing.Size(94, 26);
      this.labelNegativePeakMax.TabIndex = 4;
      this.labelNegativePeakMax.Text = "Pin Voltage Min:";
      this.labelNegativePeakMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // labelPositivePeakMax
      // 
      this.labelPositivePeakMax.AutoSize = true;
      this.labelPositivePeakMax.Dock = System.Windows.Forms.DockStyle.Fill;
      this.labelPositivePeakMax.Location = new System.Drawing.Point(3, 54);
      this.labelPositivePeakMax.Name = "labelPositivePeakMax";
      this.labelPositivePeakMax.Size = new System.Drawing.Size(94, 29);
      this.labelPositivePeakMax.TabIndex = 3;
      this.labelPositivePeakMax.Text = "Pin Voltage Max:";
      this.labelPositivePeakMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // settingCheckBoxEnablePeakProtection
      // 
      this.settingCheckBoxEnablePeakProtection.AutoSize = true;
      this.settingCheckBoxEnablePeakProtection.Location = new System.Drawing.Point(103, 32);
      this.settingCheckBoxEnablePeakProtection.Name = "settingCheckBoxEnablePeakProtection";
      this.settingCheckBoxEnablePeakProtection.Size = new System.Drawing.Size(143, 19);
      this.settingCheckBoxEnablePeakProtection.TabIndex = 2;
      this.settingCheckBoxEnablePeakProtection.Text = "Pin Voltage Protection";
      this.settingCheckBoxEnablePeakProtection.UseVisualStyleBackColor = true;
      // 
      // panelPosPeak
      // 
      this.panelPosPeak.AutoSize = true;
      this.panelPosPeak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelPosPeak.Controls.Add(this.settingUpDownPosPeak);
      this.panelPosPeak.Location = new System.Drawing.Point(100, 54);
      this.panelPosPeak.Margin = new System.Windows.Forms.Padding(0);
      this.panelPosPeak.Name = "panelPosPeak";
      this.panelPosPeak.Size = new System.Drawing.Size(96, 29);
      this.panelPosPeak.TabIndex = 26;
      // 
      // settingUpDownPosPeak
      // 
      this.settingUpDownPosPeak.FormattingEnabled = true;
      this.settingUpDownPosPeak.HideTextWhenDisabled = false;
      this.settingUpDownPosPeak.Location = new System.Drawing.Point(3, 3);
      this.settingUpDownPosPeak.Name = "settingUpDownPosPeak";
      this.settingUpDownPosPeak.ShowUpownButtons = true;
      this.settingUpDownPosPeak.Size = new System.Drawing.Size(72, 23);
      this.settingUpDownPosPeak.TabIndex = 0;
      // 
      // panelNegPeak
      // 
      this.panelNegPeak.AutoSize = true;
      this.panelNegPeak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelNegPeak.Controls.Add(this.settingUpDownNegPeak);
      this.panelNegPeak.Location = new System.Drawing.Point(100, 83);
      this.panelNegPeak.Margin = new System.Windows.Forms.Padding(0);
      this.panelNegPeak.Name = "panelNegPeak";
      this.panelNegPeak.Size = new System.Drawing.Size(96, 26);
      this.panelNegPeak.TabIndex = 27;
      // 
      // settingUpDownNegPeak
      // 
      this.settingUpDownNegPeak.FormattingEnabled = true;
      this.settingUpDownNegPeak.HideTextWhenDisabled = false;
      this.settingUpDownNegPeak.Location = new System.Drawing.Point(3, 3);
      this.settingUpDownNegPeak.Margin = new System.Windows.Forms.Padding(0);
      this.settingUpDownNegPeak.Name = "settingUpDownNegPeak";
      this.settingUpDownNegPeak.ShowUpownButtons = true;
      this.settingUpDownNegPeak.Size = new System.Drawing.Size(72, 23);
      this.settingUpDownNegPeak.TabIndex = 0;
      // 
      // flowLayoutVBiasPanel
      // 
      this.flowLayoutVBiasPanel.AutoSize = true;
      this.flowLayoutVBiasPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.flowLayoutVBiasPanel.Controls.Add(this.panelVBias);
      this.flowLayoutVBiasPanel.Controls.Add(this.buttonVBias1);
      this.flowLayoutVBiasPanel.Controls.Add(this.settingCheckBoxAutoOn);
      this.flowLayoutVBiasPanel.Location = new System.Drawing.Point(100, 0);
      this.flowLayoutVBiasPanel.Margin = new System.Windows.Forms.Padding(0);
      this.flowLayoutVBiasPanel.Name = "flowLayoutVBiasPanel";
      this.flowLayoutVBiasPanel.Size = new System.Drawing.Size(230, 29);
      this.flowLayoutVBiasPanel.TabIndex = 28;
      // 
      // panelVBias
      // 
      this.panelVBias.AutoSize = true;
      this.panelVBias.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.panelVBias.Controls.Add(this.settingUpDownVBias1);
      this.panelVBias.Location = new System.Drawing.Point(0, 0);
      this.panelVBias.Margin = new System.Windows.Forms.Padding(0);
      this.panelVBias.Name = "panelVBias";
      this.panelVBias.Size = new System.Drawing.Size(96, 29);
      this.panelVBias.TabIndex = 28;
      // 
      // settingUpDownVBias1
      // 
      this.settingUpDownVBias1.FormattingEnabled = true;
      this.settingUpDownVBias1.HideTextWhenDisabled = false;
      this.settingUpDownVBias1.Location = new System.Drawing.Point(3, 3);
      this.settingUpDownVBias1.Name = "settingUpDownVBias1";
      this.settingUpDownVBias1.ShowUpownButtons = true;
      this.settingUpDownVBias1.Size = new System.Drawing.Size(72, 23);
      this.settingUpDownVBias1.TabIndex = 0;
      // 
      // buttonVBias1
      // 
      this.buttonVBias1.AutoSize = true;
      this.buttonVBias1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.buttonVBias1.Dock = System.Windows.Forms.DockStyle.Left;
      this.buttonVBias1.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
      this.buttonVBias1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.buttonVBias1.Location = new System.Drawing.Point(99, 3);
      this.buttonVBias1.Name = "buttonVBias1";
      this.buttonVBias1.Size = new System.Drawing.Size(51, 23);
      this.buttonVBias1.TabIndex = 29;
      this.buttonVBias1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.buttonVBias1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.buttonVBias1.UseVisualStyleBackColor = true;
      this.buttonVBias1.Click += new System.EventHandler(this.buttonVbias1_Click);
      // 
      // settingCheckBoxAutoOn
      // 
      this.settingCheckBoxAutoOn.AutoSize = true;
      this.settingCheckBoxAutoOn.Dock = System.Windows.Forms.DockStyle.Left;
      this.settingCheckBoxAutoOn.Location = new System.Drawing.Point(156, 3);
      this.settingCheckBoxAutoOn.Name = "settingCheckBoxAutoOn";
      this.settingCheckBoxAutoOn.Size = new System.Drawing.Size(71, 23);
      this.settingCheckBoxAutoOn.TabIndex = 30;
      this.settingCheckBoxAutoOn.Text = "Auto On";
      this.settingCheckBoxAutoOn.UseVisualStyleBackColor = true;
      // 
      // AdcTestControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this.tableLayoutPanel1);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "AdcTestControl";
      this.Size = new System.Drawing.Size(330, 109);
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.panelPosPeak.ResumeLayout(false);
      this.panelNegPeak.ResumeLayout(false);
      this.flowLayoutVBiasPanel.ResumeLayout(false);
      this.flowLayoutVBiasPanel.PerformLayout();
      this.panelVBias.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Label labelVBias1;
    private Components.SettingComboBox settingUpDownVBias1;
    private Components.SettingCheckBox settingCheckBoxEnablePeakProtection;
    private System.Windows.Forms.Label labelNegativePeakMax;
    private System.Windows.Forms.Label labelPositivePeakMax;
    private System.Windows.Forms.Panel panelPosPeak;
    private Components.SettingComboBox settingUpDownPosPeak;
    private System.Windows.Forms.Panel panelNegPeak;
    private Components.SettingComboBox settingUpDownNegPeak;
    private System.Windows.Forms.Panel panelVBias;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutVBiasPanel;
    private System.Windows.Forms.Button buttonVBias1;
    private Components.SettingCheckBox settingCheckBoxAutoOn;
  }
}
