namespace DalleVex.FenmeVio.Dialogs
{
    partial class ChooseWaveformsFromProjectDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseWaveformsFromProjectDialog));
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCheckAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.checkedListBox1);
            this.panel1.Controls.Add(this.apToolStrip1);
            this.panel1.Name = "panel1";
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.helpContextProvider1.SetContextId(this.checkedListBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.checkedListBox1, "checkedListBox1");
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripButtonCheckAll,
            this.toolStripButtonUncheckAll});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabel1, -1);
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonCheckAll
            // 
            this.toolStripButtonCheckAll.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonCheckAll, "toolStripButtonCheckAll");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonCheckAll, 192);
            this.toolStripButtonCheckAll.Name = "toolStripButtonCheckAll";
            this.toolStripButtonCheckAll.Click += new System.EventHandler(this.toolStripButtonCheckAll_Click);
            // 
            // toolStripButtonUncheckAll
            // 
            this.toolStripButtonUncheckAll.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonUncheckAll, "toolStripButtonUncheckAll");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonUncheckAll, 191);
            this.toolStripButtonUncheckAll.Name = "toolStripButtonUncheckAll";
            this.toolStripButtonUncheckAll.Click += new System.EventHandler(this.toolStripButtonUncheckAll_Click);
            // 
            // ChooseWaveformsFromProjectDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ChooseWaveformsFromProject);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseWaveformsFromProjectDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button buttonCancel;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCheckAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonUncheckAll;
    }
}
