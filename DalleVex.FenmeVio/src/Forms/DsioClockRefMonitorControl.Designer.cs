namespace DalleVex.FenmeVio.Forms
{
    partial class DsioClockRefMonitorControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Disconnect();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelRate = new System.Windows.Forms.Label();
            this.settingTextBoxRate = new DalleVex.Components.SettingTextBox();
            this.buttonEnableOutputs = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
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
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.WelcomeScreen);
            this.tableLayoutPanel1.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelRate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.settingTextBoxRate, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonEnableOutputs, 2, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(218, 46);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelTitle, 3);
            this.helpContextProvider1.SetContextId(this.labelTitle, DalleVex.FenmeVio.UserModel.HelpContextId.WelcomeScreen);
            this.labelTitle.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(3, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(198, 17);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "• Digital Serial Reference Clock";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRate
            // 
            this.labelRate.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.labelRate, DalleVex.FenmeVio.UserModel.HelpContextId.WelcomeScreen);
            this.labelRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelRate.Location = new System.Drawing.Point(3, 17);
            this.labelRate.Name = "labelRate";
            this.labelRate.Size = new System.Drawing.Size(33, 29);
            this.labelRate.TabIndex = 1;
            this.labelRate.Text = "Rate:";
            this.labelRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // settingTextBoxRate
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxRate, DalleVex.FenmeVio.UserModel.HelpContextId.WelcomeScreen);
            this.settingTextBoxRate.HideTextWhenDisabled = false;
            this.settingTextBoxRate.Location = new System.Drawing.Point(42, 20);
            this.settingTextBoxRate.Name = "settingTextBoxRate";
            this.settingTextBoxRate.Size = new System.Drawing.Size(116, 23);
            this.settingTextBoxRate.TabIndex = 2;
            this.settingTextBoxRate.UseDefaultWindowEditingRules = false;
            // 
            // buttonEnableOutputs
            // 
            this.buttonEnableOutputs.AutoSize = true;
            this.helpContextProvider1.SetContextId(this.buttonEnableOutputs, DalleVex.FenmeVio.UserModel.HelpContextId.WelcomeScreen);
            this.buttonEnableOutputs.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.buttonEnableOutputs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonEnableOutputs.Location = new System.Drawing.Point(164, 20);
            this.buttonEnableOutputs.Name = "buttonEnableOutputs";
            this.buttonEnableOutputs.Size = new System.Drawing.Size(51, 23);
            this.buttonEnableOutputs.TabIndex = 6;
            this.buttonEnableOutputs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonEnableOutputs.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.buttonEnableOutputs.UseVisualStyleBackColor = true;
            this.buttonEnableOutputs.Click += new System.EventHandler(this.buttonEnableOutputs_Click);
            // 
            // contextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.WelcomeScreen);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // DsioClockRefMonitorControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.RefClockOutputDialog);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DsioClockRefMonitorControl";
            this.Size = new System.Drawing.Size(221, 49);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelRate;
        private Components.SettingTextBox settingTextBoxRate;
        private System.Windows.Forms.Button buttonEnableOutputs;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
    }
}
