namespace DalleVex.Components
{
    partial class ModernTabControl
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
                CloseAllTabs();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModernTabControl));
            this.panelControls = new System.Windows.Forms.Panel();
            this.labelAllUndocked = new System.Windows.Forms.Label();
            this.apToolStripSelector = new DalleVex.Components.APToolStrip();
            this.toolStripDropDownButtonActiveTab = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonUndock = new System.Windows.Forms.ToolStripButton();
            this.toolStripTabs = new DalleVex.Components.APToolStrip();
            this.toolStripActiveControl = new DalleVex.Components.APToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelActiveControl = new System.Windows.Forms.ToolStripLabel();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelControls.SuspendLayout();
            this.apToolStripSelector.SuspendLayout();
            this.toolStripActiveControl.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.helpContextProvider1.SetContextId(this.panelControls, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelControls.Controls.Add(this.labelAllUndocked);
            resources.ApplyResources(this.panelControls, "panelControls");
            this.panelControls.Name = "panelControls";
            // 
            // labelAllUndocked
            // 
            this.helpContextProvider1.SetContextId(this.labelAllUndocked, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelAllUndocked, "labelAllUndocked");
            this.labelAllUndocked.Name = "labelAllUndocked";
            // 
            // apToolStripSelector
            // 
            this.apToolStripSelector.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStripSelector.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStripSelector.ClickThrough = true;
            this.apToolStripSelector.ColorMode = DalleVex.Components.APColorMode.ApMain;
            this.helpContextProvider1.SetContextId(this.apToolStripSelector, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStripSelector.CustomImageList = null;
            resources.ApplyResources(this.apToolStripSelector, "apToolStripSelector");
            this.apToolStripSelector.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStripSelector.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStripSelector.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripSelector.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonActiveTab,
            this.toolStripButtonUndock});
            this.apToolStripSelector.Name = "apToolStripSelector";
            this.apToolStripSelector.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripSelector.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripDropDownButtonActiveTab
            // 
            this.toolStripDropDownButtonActiveTab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonActiveTab.DoubleClickEnabled = true;
            this.toolStripDropDownButtonActiveTab.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStripDropDownButtonActiveTab, "toolStripDropDownButtonActiveTab");
            this.apToolStripSelector.SetImageIndex(this.toolStripDropDownButtonActiveTab, -1);
            this.toolStripDropDownButtonActiveTab.Margin = new System.Windows.Forms.Padding(4, 0, 0, 2);
            this.toolStripDropDownButtonActiveTab.Name = "toolStripDropDownButtonActiveTab";
            this.toolStripDropDownButtonActiveTab.Padding = new System.Windows.Forms.Padding(0, 1, 0, 2);
            this.toolStripDropDownButtonActiveTab.Click += new System.EventHandler(this.toolStripDropDownButtonActiveTab_Click);
            // 
            // toolStripButtonUndock
            // 
            this.toolStripButtonUndock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUndock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndock.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.toolStripButtonUndock, "toolStripButtonUndock");
            this.apToolStripSelector.SetImageIndex(this.toolStripButtonUndock, 186);
            this.toolStripButtonUndock.Name = "toolStripButtonUndock";
            this.toolStripButtonUndock.Click += new System.EventHandler(this.toolStripButtonUndock_Click);
            // 
            // toolStripTabs
            // 
            this.toolStripTabs.CanOverflow = false;
            this.toolStripTabs.CheckedGradientEndColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripTabs.CheckedGradientStartColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripTabs.ClickThrough = true;
            this.toolStripTabs.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.toolStripTabs, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.toolStripTabs.CustomImageList = null;
            resources.ApplyResources(this.toolStripTabs, "toolStripTabs");
            this.toolStripTabs.GradientEndColor = System.Drawing.SystemColors.Control;
            this.toolStripTabs.GradientStartColor = System.Drawing.SystemColors.Control;
            this.toolStripTabs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTabs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripTabs.Name = "toolStripTabs";
            this.toolStripTabs.SelectedGradientEndColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripTabs.SelectedGradientStartColor = System.Drawing.SystemColors.ControlLight;
            this.toolStripTabs.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.toolStrip1_ItemAdded);
            // 
            // toolStripActiveControl
            // 
            this.toolStripActiveControl.BackColor = System.Drawing.Color.Silver;
            this.toolStripActiveControl.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.toolStripActiveControl.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.toolStripActiveControl.ClickThrough = true;
            this.toolStripActiveControl.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.toolStripActiveControl, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.toolStripActiveControl.CustomImageList = null;
            resources.ApplyResources(this.toolStripActiveControl, "toolStripActiveControl");
            this.toolStripActiveControl.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(193)))), ((int)(((byte)(211)))));
            this.toolStripActiveControl.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(234)))), ((int)(((byte)(240)))));
            this.toolStripActiveControl.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripActiveControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripButtonBack,
            this.toolStripLabelActiveControl});
            this.toolStripActiveControl.Name = "toolStripActiveControl";
            this.toolStripActiveControl.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.toolStripActiveControl.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHide.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHide, "toolStripButtonHide");
            this.toolStripActiveControl.SetImageIndex(this.toolStripButtonHide, 182);
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Click += new System.EventHandler(this.toolStripButtonHide_Click);
            // 
            // toolStripButtonBack
            // 
            resources.ApplyResources(this.toolStripButtonBack, "toolStripButtonBack");
            this.toolStripActiveControl.SetImageIndex(this.toolStripButtonBack, 178);
            this.toolStripButtonBack.Name = "toolStripButtonBack";
            this.toolStripButtonBack.Click += new System.EventHandler(this.toolStripButtonBack_Click);
            // 
            // toolStripLabelActiveControl
            // 
            this.toolStripActiveControl.SetImageIndex(this.toolStripLabelActiveControl, -1);
            this.toolStripLabelActiveControl.Name = "toolStripLabelActiveControl";
            resources.ApplyResources(this.toolStripLabelActiveControl, "toolStripLabelActiveControl");
            // 
            // contextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // ModernTabControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.apToolStripSelector);
            this.Controls.Add(this.toolStripTabs);
            this.Controls.Add(this.toolStripActiveControl);
            this.Name = "ModernTabControl";
            this.panelControls.ResumeLayout(false);
            this.apToolStripSelector.ResumeLayout(false);
            this.apToolStripSelector.PerformLayout();
            this.toolStripActiveControl.ResumeLayout(false);
            this.toolStripActiveControl.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Panel panelControls;
        private APToolStrip toolStripActiveControl;
        private System.Windows.Forms.ToolStripLabel toolStripLabelActiveControl;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndock;
        private System.Windows.Forms.ToolStripButton toolStripButtonHide;
        private APToolStrip toolStripTabs;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonActiveTab;
        private System.Windows.Forms.ToolStripButton toolStripButtonBack;
        private System.Windows.Forms.Label labelAllUndocked;
        private APToolStrip apToolStripSelector;
        private HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    }
}
