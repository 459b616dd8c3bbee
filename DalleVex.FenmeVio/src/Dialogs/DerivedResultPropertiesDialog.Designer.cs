namespace DalleVex.FenmeVio.Dialogs
{
    partial class DerivedResultPropertiesDialog
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DerivedResultPropertiesDialog));
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewTraces = new DerivedResultTracessListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.addDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAddSeries = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonProperties = new System.Windows.Forms.ToolStripButton();
            this.labelCalculation = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.labelSource = new System.Windows.Forms.Label();
            this.labelResultSpecifications = new System.Windows.Forms.Label();
            this.labelComparisonResult = new System.Windows.Forms.Label();
            this.settingTextBoxResultName = new DalleVex.Components.SettingTextBox();
            this.settingComboBoxOperation = new DalleVex.Components.SettingComboBox();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.textBoxSource = new System.Windows.Forms.TextBox();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelComparison = new System.Windows.Forms.Panel();
            this.settingComboBoxComparisonResult = new DalleVex.Components.SettingComboBox();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelComparison.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonHelp
            // 
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.listViewTraces);
            this.panel1.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // listViewTraces
            // 
            this.listViewTraces.AllowColumnResize = false;
            this.listViewTraces.AllowDrop = true;
            this.imageManager1.SetAPImageList(this.listViewTraces, "(none)");
            this.listViewTraces.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewTraces.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.helpContextProvider1.SetContextId(this.listViewTraces, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.listViewTraces.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.listViewTraces, "listViewTraces");
            this.listViewTraces.FullRowSelect = true;
            this.listViewTraces.GridLines = true;
            this.listViewTraces.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewTraces.HideSelection = false;
            this.listViewTraces.LabelEdit = true;
            this.listViewTraces.MultiSelect = false;
            this.listViewTraces.Name = "listViewTraces";
            this.listViewTraces.UseCompatibleStateImageBehavior = false;
            this.listViewTraces.View = System.Windows.Forms.View.Details;
            this.listViewTraces.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewTraces_AfterLabelEdit);
            this.listViewTraces.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewTraces_BeforeLabelEdit);
            this.listViewTraces.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listViewTraces_ColumnWidthChanging);
            this.listViewTraces.SelectedIndexChanged += new System.EventHandler(this.listViewTraces_SelectedIndexChanged);
            this.listViewTraces.DoubleClick += new System.EventHandler(this.listViewTraces_DoubleClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // contextMenuStrip1
            // 
            this.imageManager1.SetAPImageList(this.contextMenuStrip1, "(none)");
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStrip1.CustomImageList = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDataToolStripMenuItem,
            this.deleteDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator2,
            this.propertiesToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // addDataToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.addDataToolStripMenuItem, -1);
            this.addDataToolStripMenuItem.Name = "addDataToolStripMenuItem";
            resources.ApplyResources(this.addDataToolStripMenuItem, "addDataToolStripMenuItem");
            this.addDataToolStripMenuItem.Click += new System.EventHandler(this.buttonItemAddSeries_Activate);
            // 
            // deleteDataToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.deleteDataToolStripMenuItem, -1);
            this.deleteDataToolStripMenuItem.Name = "deleteDataToolStripMenuItem";
            resources.ApplyResources(this.deleteDataToolStripMenuItem, "deleteDataToolStripMenuItem");
            this.deleteDataToolStripMenuItem.Click += new System.EventHandler(this.buttonItemDeleteData_Activate);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // moveUpToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.moveUpToolStripMenuItem, -1);
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.buttonItemMoveUp_Activate);
            // 
            // moveDownToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.moveDownToolStripMenuItem, -1);
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.buttonItemMoveDown_Activate);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // propertiesToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.propertiesToolStripMenuItem, -1);
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.buttonItemProperties_Activate);
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, "ImageManager");
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.Empty;
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.Empty;
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Default;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.SystemColors.ButtonFace;
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddSeries,
            this.toolStripButtonDeleteData,
            this.toolStripSeparator3,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown,
            this.toolStripSeparator4,
            this.toolStripButtonProperties});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(215)))), ((int)(((byte)(243)))));
            // 
            // toolStripButtonAddSeries
            // 
            resources.ApplyResources(this.toolStripButtonAddSeries, "toolStripButtonAddSeries");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAddSeries, 83);
            this.toolStripButtonAddSeries.Name = "toolStripButtonAddSeries";
            this.toolStripButtonAddSeries.Click += new System.EventHandler(this.buttonItemAddSeries_Activate);
            // 
            // toolStripButtonDeleteData
            // 
            resources.ApplyResources(this.toolStripButtonDeleteData, "toolStripButtonDeleteData");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDeleteData, 98);
            this.toolStripButtonDeleteData.Name = "toolStripButtonDeleteData";
            this.toolStripButtonDeleteData.Click += new System.EventHandler(this.buttonItemDeleteData_Activate);
            // 
            // toolStripSeparator3
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator3, -1);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonMoveUp
            // 
            resources.ApplyResources(this.toolStripButtonMoveUp, "toolStripButtonMoveUp");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveUp, 99);
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.buttonItemMoveUp_Activate);
            // 
            // toolStripButtonMoveDown
            // 
            resources.ApplyResources(this.toolStripButtonMoveDown, "toolStripButtonMoveDown");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveDown, 100);
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.buttonItemMoveDown_Activate);
            // 
            // toolStripSeparator4
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator4, -1);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonProperties
            // 
            this.toolStripButtonProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonProperties, "toolStripButtonProperties");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonProperties, 2);
            this.toolStripButtonProperties.Name = "toolStripButtonProperties";
            this.toolStripButtonProperties.Click += new System.EventHandler(this.buttonItemProperties_Activate);
            // 
            // labelCalculation
            // 
            this.imageManager1.SetAPImageList(this.labelCalculation, "(none)");
            resources.ApplyResources(this.labelCalculation, "labelCalculation");
            this.helpContextProvider1.SetContextId(this.labelCalculation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelCalculation.Name = "labelCalculation";
            // 
            // labelName
            // 
            this.imageManager1.SetAPImageList(this.labelName, "(none)");
            resources.ApplyResources(this.labelName, "labelName");
            this.helpContextProvider1.SetContextId(this.labelName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelName.Name = "labelName";
            // 
            // labelSource
            // 
            this.imageManager1.SetAPImageList(this.labelSource, "(none)");
            resources.ApplyResources(this.labelSource, "labelSource");
            this.helpContextProvider1.SetContextId(this.labelSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelSource.Name = "labelSource";
            // 
            // labelResultSpecifications
            // 
            this.imageManager1.SetAPImageList(this.labelResultSpecifications, "(none)");
            resources.ApplyResources(this.labelResultSpecifications, "labelResultSpecifications");
            this.apTableLayoutPanel1.SetColumnSpan(this.labelResultSpecifications, 2);
            this.helpContextProvider1.SetContextId(this.labelResultSpecifications, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelResultSpecifications.Name = "labelResultSpecifications";
            // 
            // labelComparisonResult
            // 
            this.imageManager1.SetAPImageList(this.labelComparisonResult, "(none)");
            resources.ApplyResources(this.labelComparisonResult, "labelComparisonResult");
            this.helpContextProvider1.SetContextId(this.labelComparisonResult, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelComparisonResult.Name = "labelComparisonResult";
            // 
            // settingTextBoxResultName
            // 
            this.helpContextProvider1.SetContextId(this.settingTextBoxResultName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingTextBoxResultName.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingTextBoxResultName, "settingTextBoxResultName");
            this.settingTextBoxResultName.Name = "settingTextBoxResultName";
            this.settingTextBoxResultName.UseDefaultWindowEditingRules = false;
            // 
            // settingComboBoxOperation
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxOperation, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxOperation.FormattingEnabled = true;
            this.settingComboBoxOperation.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxOperation, "settingComboBoxOperation");
            this.settingComboBoxOperation.Name = "settingComboBoxOperation";
            this.settingComboBoxOperation.ShowUpownButtons = false;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // textBoxSource
            // 
            this.helpContextProvider1.SetContextId(this.textBoxSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.textBoxSource, "textBoxSource");
            this.textBoxSource.Name = "textBoxSource";
            this.textBoxSource.ReadOnly = true;
            this.textBoxSource.TabStop = false;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel2, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.labelName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelResultSpecifications, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.labelSource, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelCalculation, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxSource, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxOperation, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxResultName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.labelComparisonResult, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.panelComparison, 1, 2);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel2, 2);
            this.helpContextProvider1.SetContextId(this.panel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel2.Controls.Add(this.buttonOK);
            this.panel2.Controls.Add(this.buttonCancel);
            this.panel2.Controls.Add(this.buttonHelp);
            this.panel2.Name = "panel2";
            // 
            // panelComparison
            // 
            resources.ApplyResources(this.panelComparison, "panelComparison");
            this.helpContextProvider1.SetContextId(this.panelComparison, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelComparison.Controls.Add(this.settingComboBoxComparisonResult);
            this.panelComparison.Name = "panelComparison";
            // 
            // settingComboBoxComparisonResult
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxComparisonResult, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxComparisonResult.FormattingEnabled = true;
            this.settingComboBoxComparisonResult.HideTextWhenDisabled = false;
            resources.ApplyResources(this.settingComboBoxComparisonResult, "settingComboBoxComparisonResult");
            this.settingComboBoxComparisonResult.Name = "settingComboBoxComparisonResult";
            this.settingComboBoxComparisonResult.ShowUpownButtons = false;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // DerivedResultPropertiesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.DerivedResultProperties);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "DerivedResultPropertiesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelComparison.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelCalculation;
        private System.Windows.Forms.Label labelName;
        private DalleVex.Components.ImageManager imageManager1;
        private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem addDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem moveUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private DalleVex.Components.SettingTextBox settingTextBoxResultName;
        private DalleVex.Components.SettingComboBox settingComboBoxOperation;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DerivedResultTracessListView listViewTraces;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label labelSource;
        private System.Windows.Forms.TextBox textBoxSource;
        private System.Windows.Forms.Label labelResultSpecifications;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddSeries;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteData;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonProperties;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelComparisonResult;
        private DalleVex.Components.SettingComboBox settingComboBoxComparisonResult;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panelComparison;
    }
}
