namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class MaxOutputAnalysisControl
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
                {
                    components.Dispose();
                }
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
            this.tableLayoutPanelFilters = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelWeighting = new System.Windows.Forms.Label();
            this.labelLowpass = new System.Windows.Forms.Label();
            this.labelHighpass = new System.Windows.Forms.Label();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelTarget = new System.Windows.Forms.Label();
            this.inputChannelSelectorComboMeasuredChannel = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.labelRegulationChannel = new System.Windows.Forms.Label();
            this.settingComboBoxWeighting = new DalleVex.Components.SettingComboBox();
            this.settingTextBoxHighpass = new DalleVex.Components.SettingTextBox();
            this.settingTextBoxLowpass = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxHighpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxLowpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxTarget = new DalleVex.Components.SettingComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelFilters.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelFilters
            // 
            this.tableLayoutPanelFilters.AutoSize = true;
            this.tableLayoutPanelFilters.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFilters.ColumnCount = 3;
            this.tableLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFilters.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFilters.Controls.Add(this.labelWeighting, 0, 5);
            this.tableLayoutPanelFilters.Controls.Add(this.labelLowpass, 0, 4);
            this.tableLayoutPanelFilters.Controls.Add(this.labelHighpass, 0, 3);
            this.tableLayoutPanelFilters.Controls.Add(this.horizontalDivider1, 0, 2);
            this.tableLayoutPanelFilters.Controls.Add(this.labelTarget, 0, 1);
            this.tableLayoutPanelFilters.Controls.Add(this.inputChannelSelectorComboMeasuredChannel, 1, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.labelRegulationChannel, 0, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxWeighting, 1, 5);
            this.tableLayoutPanelFilters.Controls.Add(this.settingTextBoxHighpass, 2, 3);
            this.tableLayoutPanelFilters.Controls.Add(this.settingTextBoxLowpass, 2, 4);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxHighpass, 1, 3);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxLowpass, 1, 4);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxTarget, 1, 1);
            this.tableLayoutPanelFilters.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelFilters.Name = "tableLayoutPanelFilters";
            this.tableLayoutPanelFilters.RowCount = 6;
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFilters.Size = new System.Drawing.Size(357, 157);
            this.tableLayoutPanelFilters.TabIndex = 0;
            // 
            // labelWeighting
            // 
            this.labelWeighting.AutoSize = true;
            this.labelWeighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWeighting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeighting.Location = new System.Drawing.Point(3, 128);
            this.labelWeighting.Name = "labelWeighting";
            this.labelWeighting.Size = new System.Drawing.Size(109, 29);
            this.labelWeighting.TabIndex = 14;
            this.labelWeighting.Text = "Weighting:";
            this.labelWeighting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelLowpass
            // 
            this.labelLowpass.AutoSize = true;
            this.labelLowpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLowpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelLowpass.Location = new System.Drawing.Point(3, 99);
            this.labelLowpass.Name = "labelLowpass";
            this.labelLowpass.Size = new System.Drawing.Size(109, 29);
            this.labelLowpass.TabIndex = 11;
            this.labelLowpass.Text = "Low-pass Filter:";
            this.labelLowpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHighpass
            // 
            this.labelHighpass.AutoSize = true;
            this.labelHighpass.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHighpass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelHighpass.Location = new System.Drawing.Point(3, 70);
            this.labelHighpass.Name = "labelHighpass";
            this.labelHighpass.Size = new System.Drawing.Size(109, 29);
            this.labelHighpass.TabIndex = 8;
            this.labelHighpass.Text = "High-pass Filter:";
            this.labelHighpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanelFilters.SetColumnSpan(this.horizontalDivider1, 3);
            this.horizontalDivider1.Dock = System.Windows.Forms.DockStyle.Top;
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Location = new System.Drawing.Point(3, 65);
            this.horizontalDivider1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 3);
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.Size = new System.Drawing.Size(351, 2);
            this.horizontalDivider1.TabIndex = 7;
            this.horizontalDivider1.TabStop = false;
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTarget.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTarget.Location = new System.Drawing.Point(3, 29);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Size = new System.Drawing.Size(109, 29);
            this.labelTarget.TabIndex = 5;
            this.labelTarget.Text = "Target THD+N:";
            this.labelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // inputChannelSelectorComboMeasuredChannel
            // 
            this.inputChannelSelectorComboMeasuredChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorComboMeasuredChannel.FormattingEnabled = true;
            this.inputChannelSelectorComboMeasuredChannel.Location = new System.Drawing.Point(118, 3);
            this.inputChannelSelectorComboMeasuredChannel.Name = "inputChannelSelectorComboMeasuredChannel";
            this.inputChannelSelectorComboMeasuredChannel.Size = new System.Drawing.Size(138, 23);
            this.inputChannelSelectorComboMeasuredChannel.TabIndex = 4;
            // 
            // labelRegulationChannel
            // 
            this.labelRegulationChannel.AutoSize = true;
            this.labelRegulationChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRegulationChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRegulationChannel.Location = new System.Drawing.Point(3, 0);
            this.labelRegulationChannel.Name = "labelRegulationChannel";
            this.labelRegulationChannel.Size = new System.Drawing.Size(109, 29);
            this.labelRegulationChannel.TabIndex = 3;
            this.labelRegulationChannel.Text = "Measured Channel:";
            this.labelRegulationChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxWeighting
            // 
            this.settingComboBoxWeighting.CustomIncFunc = null;
            this.settingComboBoxWeighting.FormattingEnabled = true;
            this.settingComboBoxWeighting.HideTextWhenDisabled = false;
            this.settingComboBoxWeighting.Location = new System.Drawing.Point(118, 131);
            this.settingComboBoxWeighting.Name = "settingComboBoxWeighting";
            this.settingComboBoxWeighting.ShowUpownButtons = false;
            this.settingComboBoxWeighting.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxWeighting.TabIndex = 15;
            // 
            // settingTextBoxHighpass
            // 
            this.settingTextBoxHighpass.HideTextWhenDisabled = false;
            this.settingTextBoxHighpass.Location = new System.Drawing.Point(262, 73);
            this.settingTextBoxHighpass.Name = "settingTextBoxHighpass";
            this.settingTextBoxHighpass.Size = new System.Drawing.Size(92, 23);
            this.settingTextBoxHighpass.TabIndex = 10;
            this.settingTextBoxHighpass.UseDefaultWindowEditingRules = false;
            // 
            // settingTextBoxLowpass
            // 
            this.settingTextBoxLowpass.HideTextWhenDisabled = false;
            this.settingTextBoxLowpass.Location = new System.Drawing.Point(262, 102);
            this.settingTextBoxLowpass.Name = "settingTextBoxLowpass";
            this.settingTextBoxLowpass.Size = new System.Drawing.Size(92, 23);
            this.settingTextBoxLowpass.TabIndex = 13;
            this.settingTextBoxLowpass.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxHighpass
            // 
            this.settingComboBoxHighpass.CustomIncFunc = null;
            this.settingComboBoxHighpass.FormattingEnabled = true;
            this.settingComboBoxHighpass.HideTextWhenDisabled = false;
            this.settingComboBoxHighpass.Location = new System.Drawing.Point(118, 73);
            this.settingComboBoxHighpass.Name = "settingComboBoxHighpass";
            this.settingComboBoxHighpass.ShowUpownButtons = false;
            this.settingComboBoxHighpass.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxHighpass.TabIndex = 9;
            // 
            // settingComboBoxLowpass
            // 
            this.settingComboBoxLowpass.CustomIncFunc = null;
            this.settingComboBoxLowpass.FormattingEnabled = true;
            this.settingComboBoxLowpass.HideTextWhenDisabled = false;
            this.settingComboBoxLowpass.Location = new System.Drawing.Point(118, 102);
            this.settingComboBoxLowpass.Name = "settingComboBoxLowpass";
            this.settingComboBoxLowpass.ShowUpownButtons = false;
            this.settingComboBoxLowpass.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxLowpass.TabIndex = 12;
            // 
            // settingComboBoxTarget
            // 
            this.settingComboBoxTarget.CustomIncFunc = null;
            this.settingComboBoxTarget.FormattingEnabled = true;
            this.settingComboBoxTarget.HideTextWhenDisabled = false;
            this.settingComboBoxTarget.Location = new System.Drawing.Point(118, 32);
            this.settingComboBoxTarget.Name = "settingComboBoxTarget";
            this.settingComboBoxTarget.ShowUpownButtons = false;
            this.settingComboBoxTarget.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxTarget.TabIndex = 6;
            // 
            // MaxOutputAnalysisControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelFilters);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "MaxOutputAnalysisControl";
            this.Size = new System.Drawing.Size(363, 163);
            this.tableLayoutPanelFilters.ResumeLayout(false);
            this.tableLayoutPanelFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Components.SettingTextBox settingTextBoxHighpass;
        private Components.SettingComboBox settingComboBoxWeighting;
        private Components.SettingTextBox settingTextBoxLowpass;
        private Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelRegulationChannel;
        private System.Windows.Forms.Label labelTarget;
        private Components.SettingComboBox settingComboBoxTarget;
        private Common.Controls.InputChannelSelectorCombo inputChannelSelectorComboMeasuredChannel;
        private System.Windows.Forms.ToolTip toolTip1;
        private Controls.ApTableLayoutPanel tableLayoutPanelFilters;
        private Components.SettingComboBox settingComboBoxHighpass;
        private Components.SettingComboBox settingComboBoxLowpass;
        private System.Windows.Forms.Label labelHighpass;
        private System.Windows.Forms.Label labelLowpass;
        private System.Windows.Forms.Label labelWeighting;
    }
}
