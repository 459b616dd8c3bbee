namespace DalleVex.FenmeVio.AnalysisControls
{
    partial class VddRampAnalysisControl
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelExtendAcq = new System.Windows.Forms.Label();
            this.settingComboBoxExtendAcq = new DalleVex.Components.SettingComboBox();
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
            this.tableLayoutPanel1.Controls.Add(this.labelExtendAcq, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.settingComboBoxExtendAcq, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(268, 27);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // labelExtendAcq
            // 
            this.labelExtendAcq.AutoSize = true;
            this.labelExtendAcq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelExtendAcq.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelExtendAcq.Location = new System.Drawing.Point(3, 0);
            this.labelExtendAcq.Name = "labelExtendAcq";
            this.labelExtendAcq.Size = new System.Drawing.Size(125, 27);
            this.labelExtendAcq.TabIndex = 0;
            this.labelExtendAcq.Text = "Extend Acquisition By:";
            this.labelExtendAcq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // settingComboBoxExtendAcq
            // 
            this.settingComboBoxExtendAcq.CustomIncFunc = null;
            this.settingComboBoxExtendAcq.FormattingEnabled = true;
            this.settingComboBoxExtendAcq.HideTextWhenDisabled = false;
            this.settingComboBoxExtendAcq.Location = new System.Drawing.Point(134, 3);
            this.settingComboBoxExtendAcq.Name = "settingComboBoxExtendAcq";
            this.settingComboBoxExtendAcq.ShowUpownButtons = false;
            this.settingComboBoxExtendAcq.Size = new System.Drawing.Size(131, 23);
            this.settingComboBoxExtendAcq.TabIndex = 1;
            // 
            // VddRampAnalysisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "VddRampAnalysisControl";
            this.Size = new System.Drawing.Size(274, 33);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelExtendAcq;
        private DalleVex.Components.SettingComboBox settingComboBoxExtendAcq;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
    }
}
