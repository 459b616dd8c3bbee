namespace DalleVex.FenmeVio.Dialogs
{
    partial class AddMeasurementDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelMeasurements;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.TabControl tabControlMeasurements;
        private System.Windows.Forms.Button buttonAddAndClose;
        private DalleVex.FenmeVio.Controls.SplitButton splitButtonAdd;
        private DalleVex.Components.APContextMenuStrip apContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem beforeSelectedMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem afterSelectedMeasurementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem atEndOfSelectedSignalPathToolStripMenuItem;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMeasurementDialog));
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.beforeSelectedMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.afterSelectedMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atEndOfSelectedSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonAddAndClose = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.splitButtonAdd = new DalleVex.FenmeVio.Controls.SplitButton();
            this.labelMeasurements = new System.Windows.Forms.Label();
            this.tabControlMeasurements = new System.Windows.Forms.TabControl();
            this.apContextMenuStrip1.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // apContextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.apContextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apContextMenuStrip1.CustomImageList = null;
            this.apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.beforeSelectedMeasurementToolStripMenuItem,
            this.afterSelectedMeasurementToolStripMenuItem,
            this.atEndOfSelectedSignalPathToolStripMenuItem});
            this.apContextMenuStrip1.Name = "apContextMenuStrip1";
            resources.ApplyResources(this.apContextMenuStrip1, "apContextMenuStrip1");
            this.apContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.apContextMenuStrip1_Opening);
            // 
            // beforeSelectedMeasurementToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.beforeSelectedMeasurementToolStripMenuItem, -1);
            this.beforeSelectedMeasurementToolStripMenuItem.Name = "beforeSelectedMeasurementToolStripMenuItem";
            resources.ApplyResources(this.beforeSelectedMeasurementToolStripMenuItem, "beforeSelectedMeasurementToolStripMenuItem");
            this.beforeSelectedMeasurementToolStripMenuItem.Click += new System.EventHandler(this.beforeSelectedMeasurementToolStripMenuItem_Click);
            // 
            // afterSelectedMeasurementToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.afterSelectedMeasurementToolStripMenuItem, -1);
            this.afterSelectedMeasurementToolStripMenuItem.Name = "afterSelectedMeasurementToolStripMenuItem";
            resources.ApplyResources(this.afterSelectedMeasurementToolStripMenuItem, "afterSelectedMeasurementToolStripMenuItem");
            this.afterSelectedMeasurementToolStripMenuItem.Click += new System.EventHandler(this.afterSelectedMeasurementToolStripMenuItem_Click);
            // 
            // atEndOfSelectedSignalPathToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.atEndOfSelectedSignalPathToolStripMenuItem, -1);
            this.atEndOfSelectedSignalPathToolStripMenuItem.Name = "atEndOfSelectedSignalPathToolStripMenuItem";
            resources.ApplyResources(this.atEndOfSelectedSignalPathToolStripMenuItem, "atEndOfSelectedSignalPathToolStripMenuItem");
            this.atEndOfSelectedSignalPathToolStripMenuItem.Click += new System.EventHandler(this.buttonAddMeasurement_Click);
            // 
            // buttonAddAndClose
            // 
            this.helpContextProvider1.SetContextId(this.buttonAddAndClose, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonAddAndClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonAddAndClose, "buttonAddAndClose");
            this.buttonAddAndClose.Name = "buttonAddAndClose";
            this.buttonAddAndClose.UseVisualStyleBackColor = true;
            this.buttonAddAndClose.Click += new System.EventHandler(this.buttonAddAndClose_Click);
            // 
            // buttonOk
            // 
            this.helpContextProvider1.SetContextId(this.buttonOk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelMeasurements, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.tabControlMeasurements, 0, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonAddAndClose);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.splitButtonAdd);
            this.panel1.Name = "panel1";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // splitButtonAdd
            // 
            this.splitButtonAdd.AlwaysHoverChange = true;
            resources.ApplyResources(this.splitButtonAdd, "splitButtonAdd");
            this.helpContextProvider1.SetContextId(this.splitButtonAdd, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.splitButtonAdd.Name = "splitButtonAdd";
            this.splitButtonAdd.UseVisualStyleBackColor = true;
            this.splitButtonAdd.Click += new System.EventHandler(this.splitButtonAdd_Click);
            // 
            // labelMeasurements
            // 
            resources.ApplyResources(this.labelMeasurements, "labelMeasurements");
            this.helpContextProvider1.SetContextId(this.labelMeasurements, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelMeasurements.Name = "labelMeasurements";
            // 
            // tabControlMeasurements
            // 
            this.helpContextProvider1.SetContextId(this.tabControlMeasurements, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.tabControlMeasurements, "tabControlMeasurements");
            this.tabControlMeasurements.Name = "tabControlMeasurements";
            this.tabControlMeasurements.SelectedIndex = 0;
            this.tabControlMeasurements.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlMeasurements_Selected);
            // 
            // AddMeasurementDialog
            // 
            this.AcceptButton = this.buttonAddAndClose;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOk;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.AddMeasurementDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddMeasurementDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.form_KeyPress);
            this.apContextMenuStrip1.ResumeLayout(false);
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
