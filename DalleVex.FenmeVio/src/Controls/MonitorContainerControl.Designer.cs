namespace DalleVex.FenmeVio.Controls
{
    partial class MonitorContainerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MonitorContainerControl));
            this.panelControl = new System.Windows.Forms.Panel();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripLabelFunction = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonCloseMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelXUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelYUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxYUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripDropDownButtonLimits = new System.Windows.Forms.ToolStripDropDownButton();
            this.editLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawUpperLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawLowerLimitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonProperties = new System.Windows.Forms.ToolStripButton();
            this.horizontalDivider1 = new HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl
            // 
            this.panelControl.BackColor = System.Drawing.SystemColors.Control;
            this.helpContextProvider1.SetContextId(this.panelControl, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            resources.ApplyResources(this.panelControl, "panelControl");
            this.panelControl.Name = "panelControl";
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CanOverflow = false;
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelFunction,
            this.toolStripButtonCloseMonitor,
            this.toolStripButtonUndock,
            this.toolStripSeparator1,
            this.toolStripLabelXUnit,
            this.toolStripComboBoxUnit,
            this.toolStripLabelYUnit,
            this.toolStripComboBoxYUnit,
            this.toolStripDropDownButtonLimits,
            this.toolStripButtonProperties});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripLabelFunction_MouseDown);
            // 
            // toolStripLabelFunction
            // 
            resources.ApplyResources(this.toolStripLabelFunction, "toolStripLabelFunction");
            this.toolStripLabelFunction.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelFunction, -1);
            this.toolStripLabelFunction.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripLabelFunction.Name = "toolStripLabelFunction";
            this.toolStripLabelFunction.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripLabelFunction_MouseDown);
            // 
            // toolStripButtonCloseMonitor
            // 
            this.toolStripButtonCloseMonitor.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonCloseMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCloseMonitor.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonCloseMonitor, "toolStripButtonCloseMonitor");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonCloseMonitor, 39);
            this.toolStripButtonCloseMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonCloseMonitor.Name = "toolStripButtonCloseMonitor";
            this.toolStripButtonCloseMonitor.Click += new System.EventHandler(this.toolStripButtonCloseMonitor_Click);
            // 
            // toolStripButtonUndock
            // 
            this.toolStripButtonUndock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUndock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonUndock, "toolStripButtonUndock");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonUndock, 185);
            this.toolStripButtonUndock.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonUndock.Name = "toolStripButtonUndock";
            this.toolStripButtonUndock.Click += new System.EventHandler(this.toolStripButtonUndock_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripLabelXUnit
            // 
            this.toolStripLabelXUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelXUnit, -1);
            this.toolStripLabelXUnit.Name = "toolStripLabelXUnit";
            this.toolStripLabelXUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripLabelXUnit, "toolStripLabelXUnit");
            // 
            // toolStripComboBoxUnit
            // 
            this.toolStripComboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxUnit, -1);
            this.toolStripComboBoxUnit.Name = "toolStripComboBoxUnit";
            this.toolStripComboBoxUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripComboBoxUnit, "toolStripComboBoxUnit");
            this.toolStripComboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxUnit_SelectedIndexChanged);
            // 
            // toolStripLabelYUnit
            // 
            this.toolStripLabelYUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelYUnit, -1);
            this.toolStripLabelYUnit.Name = "toolStripLabelYUnit";
            this.toolStripLabelYUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripLabelYUnit, "toolStripLabelYUnit");
            // 
            // toolStripComboBoxYUnit
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxYUnit, -1);
            this.toolStripComboBoxYUnit.Name = "toolStripComboBoxYUnit";
            this.toolStripComboBoxYUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripComboBoxYUnit, "toolStripComboBoxYUnit");
            this.toolStripComboBoxYUnit.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxYUnit_SelectedIndexChanged);
            // 
            // toolStripDropDownButtonLimits
            // 
            this.toolStripDropDownButtonLimits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonLimits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editLimitsToolStripMenuItem,
            this.drawUpperLimitToolStripMenuItem,
            this.drawLowerLimitToolStripMenuItem,
            this.clearLimitsToolStripMenuItem,
            this.toolStripSeparator2,
            this.toolStripMenuItemHelp});
            this.toolStripDropDownButtonLimits.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonLimits, 31);
            resources.ApplyResources(this.toolStripDropDownButtonLimits, "toolStripDropDownButtonLimits");
            this.toolStripDropDownButtonLimits.Name = "toolStripDropDownButtonLimits";
            this.toolStripDropDownButtonLimits.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonLimits_DropDownOpening);
            // 
            // editLimitsToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.editLimitsToolStripMenuItem, -1);
            this.editLimitsToolStripMenuItem.Name = "editLimitsToolStripMenuItem";
            resources.ApplyResources(this.editLimitsToolStripMenuItem, "editLimitsToolStripMenuItem");
            this.editLimitsToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonEditLimits_Click);
            // 
            // drawUpperLimitToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.drawUpperLimitToolStripMenuItem, -1);
            this.drawUpperLimitToolStripMenuItem.Name = "drawUpperLimitToolStripMenuItem";
            resources.ApplyResources(this.drawUpperLimitToolStripMenuItem, "drawUpperLimitToolStripMenuItem");
            this.drawUpperLimitToolStripMenuItem.Click += new System.EventHandler(this.drawUpperLimitToolStripMenuItem_Click);
            // 
            // drawLowerLimitToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.drawLowerLimitToolStripMenuItem, -1);
            this.drawLowerLimitToolStripMenuItem.Name = "drawLowerLimitToolStripMenuItem";
            resources.ApplyResources(this.drawLowerLimitToolStripMenuItem, "drawLowerLimitToolStripMenuItem");
            this.drawLowerLimitToolStripMenuItem.Click += new System.EventHandler(this.drawLowerLimitToolStripMenuItem_Click);
            // 
            // clearLimitsToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.clearLimitsToolStripMenuItem, -1);
            this.clearLimitsToolStripMenuItem.Name = "clearLimitsToolStripMenuItem";
            resources.ApplyResources(this.clearLimitsToolStripMenuItem, "clearLimitsToolStripMenuItem");
            this.clearLimitsToolStripMenuItem.Click += new System.EventHandler(this.clearLimitsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator2, -1);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripMenuItemHelp
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripMenuItemHelp, -1);
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            resources.ApplyResources(this.toolStripMenuItemHelp, "toolStripMenuItemHelp");
            this.toolStripMenuItemHelp.Click += new System.EventHandler(this.toolStripMenuItemHelp_Click);
            // 
            // toolStripButtonProperties
            // 
            this.toolStripButtonProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonProperties.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonProperties, "toolStripButtonProperties");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonProperties, 2);
            this.toolStripButtonProperties.Name = "toolStripButtonProperties";
            this.toolStripButtonProperties.Click += new System.EventHandler(this.toolStripButtonProperties_Click);
            // 
            // horizontalDivider1
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // MonitorContainerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.MonitorContainer);
            this.Controls.Add(this.panelControl);
            this.Controls.Add(this.horizontalDivider1);
            this.Controls.Add(this.apToolStrip1);
            this.Name = "MonitorContainerControl";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MonitorContainerControl_Paint);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelControl;
        private HorizontalDivider horizontalDivider1;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelFunction;
        private System.Windows.Forms.ToolStripButton toolStripButtonCloseMonitor;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxUnit;
        private System.Windows.Forms.ToolStripButton toolStripButtonProperties;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLimits;
        private System.Windows.Forms.ToolStripMenuItem editLimitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawUpperLimitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawLowerLimitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearLimitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel toolStripLabelXUnit;
        private System.Windows.Forms.ToolStripLabel toolStripLabelYUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxYUnit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
    }
}
