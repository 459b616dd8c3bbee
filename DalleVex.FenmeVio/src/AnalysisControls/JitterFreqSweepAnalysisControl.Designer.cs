namespace DalleVex.FenmeVio.AnalysisControls
{
    internal partial class JitterFreqSweepAnalysisControl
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

                this.Disconnect();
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelWeighting = new System.Windows.Forms.Label();
            this.labelLowpass = new System.Windows.Forms.Label();
            this.labelHighpass = new System.Windows.Forms.Label();
            this.settingComboBoxLowpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxHighpass = new DalleVex.Components.SettingComboBox();
            this.inputChannelSelectorComboRefCh = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.settingTextBoxHighpass = new DalleVex.Components.SettingTextBox();
            this.labelRefChannel = new System.Windows.Forms.Label();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.settingComboBoxWeighting = new DalleVex.Components.SettingComboBox();
            this.settingTextBoxLowpass = new DalleVex.Components.SettingTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelWeighting, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelLowpass, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelHighpass, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxLowpass, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxHighpass, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.inputChannelSelectorComboRefCh, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxHighpass, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRefChannel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxWeighting, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxLowpass, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(330, 125);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelWeighting
            // 
            this.labelWeighting.AutoSize = true;
            this.labelWeighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWeighting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeighting.Location = new System.Drawing.Point(3, 58);
            this.labelWeighting.Name = "labelWeighting";
            this.labelWeighting.Size = new System.Drawing.Size(108, 29);
            this.labelWeighting.TabIndex = 6;
            this.labelWeighting.Text = "Weighting:";
            this.labelWeighting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLowpass
            // 
            this.labelLowpass.AutoSize = true;
            this.labelLowpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLowpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLowpass.Location = new System.Drawing.Point(3, 29);
            this.labelLowpass.Name = "labelLowpass";
            this.labelLowpass.Size = new System.Drawing.Size(108, 29);
            this.labelLowpass.TabIndex = 3;
            this.labelLowpass.Text = "Low-pass Filter:";
            this.labelLowpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHighpass
            // 
            this.labelHighpass.AutoSize = true;
            this.labelHighpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHighpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHighpass.Location = new System.Drawing.Point(3, 0);
            this.labelHighpass.Name = "labelHighpass";
            this.labelHighpass.Size = new System.Drawing.Size(108, 29);
            this.labelHighpass.TabIndex = 0;
            this.labelHighpass.Text = "High-pass Filter:";
            this.labelHighpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxLowpass
            // 
            this.settingComboBoxLowpass.CustomIncFunc = null;
            this.settingComboBoxLowpass.FormattingEnabled = true;
            this.settingComboBoxLowpass.HideTextWhenDisabled = false;
            this.settingComboBoxLowpass.Location = new System.Drawing.Point(117, 31);
            this.settingComboBoxLowpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxLowpass.Name = "settingComboBoxLowpass";
            this.settingComboBoxLowpass.ShowUpownButtons = false;
            this.settingComboBoxLowpass.Size = new System.Drawing.Size(123, 23);
            this.settingComboBoxLowpass.TabIndex = 4;
            // 
            // settingComboBoxHighpass
            // 
            this.settingComboBoxHighpass.CustomIncFunc = null;
            this.settingComboBoxHighpass.FormattingEnabled = true;
            this.settingComboBoxHighpass.HideTextWhenDisabled = false;
            this.settingComboBoxHighpass.Location = new System.Drawing.Point(117, 2);
            this.settingComboBoxHighpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxHighpass.Name = "settingComboBoxHighpass";
            this.settingComboBoxHighpass.ShowUpownButtons = false;
            this.settingComboBoxHighpass.Size = new System.Drawing.Size(121, 23);
            this.settingComboBoxHighpass.TabIndex = 1;
            // 
            // inputChannelSelectorComboRefCh
            // 
            this.inputChannelSelectorComboRefCh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorComboRefCh.FormattingEnabled = true;
            this.inputChannelSelectorComboRefCh.Location = new System.Drawing.Point(117, 99);
            this.inputChannelSelectorComboRefCh.Name = "inputChannelSelectorComboRefCh";
            this.inputChannelSelectorComboRefCh.Size = new System.Drawing.Size(123, 23);
            this.inputChannelSelectorComboRefCh.TabIndex = 10;
            // 
            // settingTextBoxHighpass
            // 
            this.settingTextBoxHighpass.HideTextWhenDisabled = false;
            this.settingTextBoxHighpass.Location = new System.Drawing.Point(246, 3);
            this.settingTextBoxHighpass.Name = "settingTextBoxHighpass";
            this.settingTextBoxHighpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxHighpass.TabIndex = 2;
            this.settingTextBoxHighpass.UseDefaultWindowEditingRules = false;
            // 
            // labelRefChannel
            // 
            this.labelRefChannel.AutoSize = true;
            this.labelRefChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRefChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRefChannel.Location = new System.Drawing.Point(3, 96);
            this.labelRefChannel.Name = "labelRefChannel";
            this.labelRefChannel.Size = new System.Drawing.Size(108, 29);
            this.labelRefChannel.TabIndex = 9;
            this.labelRefChannel.Text = "Phase Ref Channel:";
            this.labelRefChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // horizontalDivider2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 3);
            this.horizontalDivider2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Location = new System.Drawing.Point(3, 92);
            this.horizontalDivider2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 2);
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.Size = new System.Drawing.Size(324, 2);
            this.horizontalDivider2.TabIndex = 8;
            this.horizontalDivider2.TabStop = false;
            // 
            // settingComboBoxWeighting
            // 
            this.settingComboBoxWeighting.CustomIncFunc = null;
            this.settingComboBoxWeighting.FormattingEnabled = true;
            this.settingComboBoxWeighting.HideTextWhenDisabled = false;
            this.settingComboBoxWeighting.Location = new System.Drawing.Point(117, 61);
            this.settingComboBoxWeighting.Name = "settingComboBoxWeighting";
            this.settingComboBoxWeighting.ShowUpownButtons = false;
            this.settingComboBoxWeighting.Size = new System.Drawing.Size(123, 23);
            this.settingComboBoxWeighting.TabIndex = 7;
            // 
            // settingTextBoxLowpass
            // 
            this.settingTextBoxLowpass.HideTextWhenDisabled = false;
            this.settingTextBoxLowpass.Location = new System.Drawing.Point(246, 32);
            this.settingTextBoxLowpass.Name = "settingTextBoxLowpass";
            this.settingTextBoxLowpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxLowpass.TabIndex = 5;
            this.settingTextBoxLowpass.UseDefaultWindowEditingRules = false;
            // 
            // JitterFreqSweepAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "JitterFreqSweepAnalysisControl";
            this.Size = new System.Drawing.Size(336, 131);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DalleVex.Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboRefCh;
        private System.Windows.Forms.Label labelRefChannel;
        private DalleVex.Components.SettingComboBox settingComboBoxWeighting;
        private DalleVex.Components.SettingTextBox settingTextBoxLowpass;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.ToolTip toolTip1;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private Components.SettingTextBox settingTextBoxHighpass;
        private Components.SettingComboBox settingComboBoxHighpass;
        private Components.SettingComboBox settingComboBoxLowpass;
        private System.Windows.Forms.Label labelHighpass;
        private System.Windows.Forms.Label labelLowpass;
        private System.Windows.Forms.Label labelWeighting;
    }
}
