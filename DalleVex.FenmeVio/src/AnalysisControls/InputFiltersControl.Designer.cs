namespace DalleVex.FenmeVio.AnalysisControls {
    internal partial class InputFiltersControl {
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

                if (components != null) {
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
        private void InitializeComponent() {
            this.tableLayoutPanelFilters = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelWeighting = new System.Windows.Forms.Label();
            this.labelLowpass = new System.Windows.Forms.Label();
            this.labelHighpass = new System.Windows.Forms.Label();
            this.settingComboBoxWeighting = new DalleVex.Components.SettingComboBox();
            this.settingTextBoxHighpass = new DalleVex.Components.SettingTextBox();
            this.settingTextBoxLowpass = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxHighpass = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxLowpass = new DalleVex.Components.SettingComboBox();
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
            this.tableLayoutPanelFilters.Controls.Add(this.labelWeighting, 0, 2);
            this.tableLayoutPanelFilters.Controls.Add(this.labelLowpass, 0, 1);
            this.tableLayoutPanelFilters.Controls.Add(this.labelHighpass, 0, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxWeighting, 1, 2);
            this.tableLayoutPanelFilters.Controls.Add(this.settingTextBoxHighpass, 2, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingTextBoxLowpass, 2, 1);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxHighpass, 1, 0);
            this.tableLayoutPanelFilters.Controls.Add(this.settingComboBoxLowpass, 1, 1);
            this.tableLayoutPanelFilters.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelFilters.Name = "tableLayoutPanelFilters";
            this.tableLayoutPanelFilters.RowCount = 3;
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelFilters.Size = new System.Drawing.Size(313, 87);
            this.tableLayoutPanelFilters.TabIndex = 0;
            // 
            // labelWeighting
            // 
            this.labelWeighting.AutoSize = true;
            this.labelWeighting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWeighting.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelWeighting.Location = new System.Drawing.Point(3, 58);
            this.labelWeighting.Name = "labelWeighting";
            this.labelWeighting.Size = new System.Drawing.Size(93, 29);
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
            this.labelLowpass.Size = new System.Drawing.Size(93, 29);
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
            this.labelHighpass.Size = new System.Drawing.Size(93, 29);
            this.labelHighpass.TabIndex = 0;
            this.labelHighpass.Text = "High-pass Filter:";
            this.labelHighpass.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxWeighting
            // 
            this.settingComboBoxWeighting.CustomIncFunc = null;
            this.settingComboBoxWeighting.FormattingEnabled = true;
            this.settingComboBoxWeighting.HideTextWhenDisabled = false;
            this.settingComboBoxWeighting.Location = new System.Drawing.Point(102, 61);
            this.settingComboBoxWeighting.Name = "settingComboBoxWeighting";
            this.settingComboBoxWeighting.ShowUpownButtons = false;
            this.settingComboBoxWeighting.Size = new System.Drawing.Size(121, 23);
            this.settingComboBoxWeighting.TabIndex = 7;
            // 
            // settingTextBoxHighpass
            // 
            this.settingTextBoxHighpass.HideTextWhenDisabled = false;
            this.settingTextBoxHighpass.Location = new System.Drawing.Point(229, 3);
            this.settingTextBoxHighpass.Name = "settingTextBoxHighpass";
            this.settingTextBoxHighpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxHighpass.TabIndex = 2;
            this.settingTextBoxHighpass.UseDefaultWindowEditingRules = false;
            // 
            // settingTextBoxLowpass
            // 
            this.settingTextBoxLowpass.HideTextWhenDisabled = false;
            this.settingTextBoxLowpass.Location = new System.Drawing.Point(229, 32);
            this.settingTextBoxLowpass.Name = "settingTextBoxLowpass";
            this.settingTextBoxLowpass.Size = new System.Drawing.Size(81, 23);
            this.settingTextBoxLowpass.TabIndex = 5;
            this.settingTextBoxLowpass.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxHighpass
            // 
            this.settingComboBoxHighpass.CustomIncFunc = null;
            this.settingComboBoxHighpass.FormattingEnabled = true;
            this.settingComboBoxHighpass.HideTextWhenDisabled = false;
            this.settingComboBoxHighpass.Location = new System.Drawing.Point(102, 2);
            this.settingComboBoxHighpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxHighpass.Name = "settingComboBoxHighpass";
            this.settingComboBoxHighpass.ShowUpownButtons = false;
            this.settingComboBoxHighpass.Size = new System.Drawing.Size(121, 23);
            this.settingComboBoxHighpass.TabIndex = 1;
            // 
            // settingComboBoxLowpass
            // 
            this.settingComboBoxLowpass.CustomIncFunc = null;
            this.settingComboBoxLowpass.FormattingEnabled = true;
            this.settingComboBoxLowpass.HideTextWhenDisabled = false;
            this.settingComboBoxLowpass.Location = new System.Drawing.Point(102, 31);
            this.settingComboBoxLowpass.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.settingComboBoxLowpass.Name = "settingComboBoxLowpass";
            this.settingComboBoxLowpass.ShowUpownButtons = false;
            this.settingComboBoxLowpass.Size = new System.Drawing.Size(121, 23);
            this.settingComboBoxLowpass.TabIndex = 4;
            // 
            // InputFiltersControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanelFilters);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "InputFiltersControl";
            this.Size = new System.Drawing.Size(319, 93);
            this.tableLayoutPanelFilters.ResumeLayout(false);
            this.tableLayoutPanelFilters.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Components.SettingTextBox settingTextBoxHighpass;
        private Components.SettingComboBox settingComboBoxWeighting;
        private Components.SettingTextBox settingTextBoxLowpass;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanelFilters;
        private Components.SettingComboBox settingComboBoxHighpass;
        private Components.SettingComboBox settingComboBoxLowpass;
        private System.Windows.Forms.Label labelHighpass;
        private System.Windows.Forms.Label labelLowpass;
        private System.Windows.Forms.Label labelWeighting;
    }
}
