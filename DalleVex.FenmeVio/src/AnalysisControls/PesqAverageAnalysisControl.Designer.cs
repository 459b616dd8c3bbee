namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class PesqAverageAnalysisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelMode;
        private Components.SettingComboBox settingComboBoxMode;
        private Components.SettingComboBox settingComboBoxExtendAcqTime;
        private System.Windows.Forms.Label labelExtendAcqTime;
        private PesqPolqaAverageControl pesqPolqaAverageControl1;
        private Controls.ApTableLayoutPanel tableLayoutPanel1;
        private Components.SettingCheckBox settingCheckBoxConformance;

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
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.settingCheckBoxConformance = new DalleVex.Components.SettingCheckBox();
            this.labelMode = new System.Windows.Forms.Label();
            this.settingComboBoxMode = new DalleVex.Components.SettingComboBox();
            this.settingComboBoxExtendAcqTime = new DalleVex.Components.SettingComboBox();
            this.labelExtendAcqTime = new System.Windows.Forms.Label();
            this.pesqPolqaAverageControl1 = new DalleVex.FenmeVio.AnalysisControls.PesqPolqaAverageControl();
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
            this.tableLayoutPanel1.Controls.Add(this.settingCheckBoxConformance, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelMode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxMode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxExtendAcqTime, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelExtendAcqTime, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pesqPolqaAverageControl1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(321, 299);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // settingCheckBoxConformance
            // 
            this.settingCheckBoxConformance.AutoSize = true;
            this.settingCheckBoxConformance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.settingCheckBoxConformance.Location = new System.Drawing.Point(108, 277);
            this.settingCheckBoxConformance.Name = "settingCheckBoxConformance";
            this.settingCheckBoxConformance.Size = new System.Drawing.Size(210, 19);
            this.settingCheckBoxConformance.TabIndex = 5;
            this.settingCheckBoxConformance.Text = "Auto adjust leading/trailing silence";
            this.settingCheckBoxConformance.UseVisualStyleBackColor = true;
            // 
            // labelMode
            // 
            this.labelMode.AutoSize = true;
            this.labelMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMode.Location = new System.Drawing.Point(3, 216);
            this.labelMode.Name = "labelMode";
            this.labelMode.Size = new System.Drawing.Size(99, 29);
            this.labelMode.TabIndex = 1;
            this.labelMode.Text = "Mode:";
            this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxMode
            // 
            this.settingComboBoxMode.CustomIncFunc = null;
            this.settingComboBoxMode.FormattingEnabled = true;
            this.settingComboBoxMode.HideTextWhenDisabled = false;
            this.settingComboBoxMode.Location = new System.Drawing.Point(108, 219);
            this.settingComboBoxMode.Name = "settingComboBoxMode";
            this.settingComboBoxMode.ShowUpownButtons = false;
            this.settingComboBoxMode.SelectionChangeCommitted += new System.EventHandler(this.settingComboBoxMode_SelectionChangeCommitted);
            this.settingComboBoxMode.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxMode.TabIndex = 2;
            // 
            // settingComboBoxExtendAcqTime
            // 
            this.settingComboBoxExtendAcqTime.CustomIncFunc = null;
            this.settingComboBoxExtendAcqTime.FormattingEnabled = true;
            this.settingComboBoxExtendAcqTime.HideTextWhenDisabled = false;
            this.settingComboBoxExtendAcqTime.Location = new System.Drawing.Point(108, 248);
            this.settingComboBoxExtendAcqTime.Name = "settingComboBoxExtendAcqTime";
            this.settingComboBoxExtendAcqTime.ShowUpownButtons = false;
            this.settingComboBoxExtendAcqTime.Size = new System.Drawing.Size(138, 23);
            this.settingComboBoxExtendAcqTime.TabIndex = 4;
            // 
            // labelExtendAcqTime
            // 
            this.labelExtendAcqTime.AutoSize = true;
            this.labelExtendAcqTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExtendAcqTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelExtendAcqTime.Location = new System.Drawing.Point(3, 245);
            this.labelExtendAcqTime.Name = "labelExtendAcqTime";
            this.labelExtendAcqTime.Size = new System.Drawing.Size(99, 29);
            this.labelExtendAcqTime.TabIndex = 3;
            this.labelExtendAcqTime.Text = "Extend Acq Time:";
            this.labelExtendAcqTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pesqPolqaAverageControl1
            // 
            this.pesqPolqaAverageControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pesqPolqaAverageControl1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tableLayoutPanel1.SetColumnSpan(this.pesqPolqaAverageControl1, 2);
            this.pesqPolqaAverageControl1.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.pesqPolqaAverageControl1.Location = new System.Drawing.Point(3, 3);
            this.pesqPolqaAverageControl1.MinimumSize = new System.Drawing.Size(292, 173);
            this.pesqPolqaAverageControl1.Name = "pesqPolqaAverageControl1";
            this.pesqPolqaAverageControl1.Padding = new System.Windows.Forms.Padding(1);
            this.pesqPolqaAverageControl1.Size = new System.Drawing.Size(315, 210);
            this.pesqPolqaAverageControl1.TabIndex = 0;
            // 
            // PesqAverageAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "PesqAverageAnalysisControl";
            this.Size = new System.Drawing.Size(327, 305);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
