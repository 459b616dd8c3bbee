namespace DalleVex.FenmeVio.Controls {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DalleVex.Common.Controls;
    using DalleVex.Components;

    partial class Filmstrip
    {
        private IContainer components;
        private DalleVex.Components.APContextMenuStrip apContextMenuStrip1;
        private ToolStripMenuItem undockToolStripMenuItem;
        private ToolStripMenuItem dockToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorPrimary;
        private ToolStripMenuItem addPrimaryResultToolStripMenuItem;
        private ToolStripMenuItem addDerivedResultContextMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem addNewResultMenuItem;
        private ToolStripMenuItem mentXYResult;
        private ToolStripMenuItem menBarResult;
        private ToolStripSeparator toolStripSeparatorDerived;
        private ToolStripMenuItem goToSourceToolStripMenuItem;
        private ToolStripMenuItem goToDerivedToolStripMenuItem;
        private ToolStripMenuItem derivedResultSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorDelete;
        private ToolStripMenuItem resultSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorCustomSettings;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorRename;
        private ToolStripMenuItem renameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorProperties;
        private ToolStripMenuItem graphPropertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorHelp;
        private ToolStripMenuItem helpToolStripMenuItem;
        private HelpContextProvider helpContextProvider1;
        private APToolStrip apToolStripNavigation;
        private ToolStripButton toolStripButtonPrev;
        private ToolStripButton toolStripButtonNext;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripDropDownButton toolStripDropDownButtonAdd;
        private ToolStripMenuItem primaryResultToolStripMenuItem;
        private ToolStripMenuItem derivedResultToolStripMenuItem;
        private ToolStripButton toolStripButtonConfigure;
        private ToolStripButton toolStripButtonShowSelector;
        private ToolStripButton toolStripButtonHide;
        private ToolStripSeparator toolStripSeparatorGoTo;
        private ToolStripDropDownButton toolStripDropDownButtonGoTo;
        private ToolStripMenuItem customResultToolStripMenuItem;
        private ToolStripMenuItem xYToolStripMenuItem;
        private ToolStripMenuItem barToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButtonDelete;
        private ToolStripMenuItem deleteSelectedResultToolStripMenuItem;
        private ToolStripMenuItem chooseResultsToDeleteToolStripMenuItem;
        private ToolStripDropDownButton toolStripDropDownButtonSortResults;
        private ToolStripMenuItem sortResultsAlphabeticalToolStripMenuItem;
        private ToolStripMenuItem sortResultsInputThenAlphabeticalToolStripMenuItem;
        private ToolStripMenuItem sortResultsDefaultToolStripMenuItem;
        private Panel panel1;
        private XPListView xpListView1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.undockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorPrimary = new System.Windows.Forms.ToolStripSeparator();
            this.addPrimaryResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDerivedResultContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewResultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mentXYResult = new System.Windows.Forms.ToolStripMenuItem();
            this.menBarResult = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDerived = new System.Windows.Forms.ToolStripSeparator();
            this.goToSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToDerivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.derivedResultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDelete = new System.Windows.Forms.ToolStripSeparator();
            this.resultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorCustomSettings = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRename = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorProperties = new System.Windows.Forms.ToolStripSeparator();
            this.graphPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHelp = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apToolStripNavigation = new DalleVex.Components.APToolStrip();
            this.toolStripButtonPrev = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNext = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.primaryResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.derivedResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonDelete = new System.Windows.Forms.ToolStripDropDownButton();
            this.deleteSelectedResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chooseResultsToDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButtonSortResults = new System.Windows.Forms.ToolStripDropDownButton();
            this.sortResultsDefaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortResultsAlphabeticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortResultsInputThenAlphabeticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonConfigure = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonShowSelector = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorGoTo = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonGoTo = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.xpListView1 = new DalleVex.Common.Controls.XPListView();
            this.apContextMenuStrip1.SuspendLayout();
            this.apToolStripNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // apContextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.apContextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.PrimaryResultFilmstrip);
            this.apContextMenuStrip1.CustomImageList = null;
            this.apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undockToolStripMenuItem,
            this.dockToolStripMenuItem,
            this.toolStripSeparatorPrimary,
            this.addPrimaryResultToolStripMenuItem,
            this.addDerivedResultContextMenuItem,
            this.addNewResultMenuItem,
            this.toolStripSeparatorDerived,
            this.goToSourceToolStripMenuItem,
            this.goToDerivedToolStripMenuItem,
            this.derivedResultSettingsToolStripMenuItem,
            this.toolStripSeparatorDelete,
            this.resultSettingsToolStripMenuItem,
            this.toolStripSeparatorCustomSettings,
            this.deleteToolStripMenuItem,
            this.toolStripSeparatorRename,
            this.renameToolStripMenuItem,
            this.toolStripSeparatorProperties,
            this.graphPropertiesToolStripMenuItem,
            this.toolStripSeparatorHelp,
            this.helpToolStripMenuItem});
            this.apContextMenuStrip1.Name = "apContextMenuStrip1";
            this.apContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.apContextMenuStrip1_Opening);
            this.apContextMenuStrip1.Size = new System.Drawing.Size(204, 332);
            // 
            // undockToolStripMenuItem
            // 
            this.undockToolStripMenuItem.Name = "undockToolStripMenuItem";
            this.undockToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.undockToolStripMenuItem.Text = "Und&ock";
            this.undockToolStripMenuItem.Click += new System.EventHandler(this.buttonItemUndock_Activate);
            this.undockToolStripMenuItem.ImageIndex = 185;
            this.apContextMenuStrip1.SetImageIndex(this.undockToolStripMenuItem, 185);
            // 
            // dockToolStripMenuItem
            // 
            this.dockToolStripMenuItem.Name = "dockToolStripMenuItem";
            this.dockToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.dockToolStripMenuItem.Text = "D&ock";
            this.dockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDock_Activate);
            this.dockToolStripMenuItem.ImageIndex = 175;
            this.apContextMenuStrip1.SetImageIndex(this.dockToolStripMenuItem, 175);
            // 
            // toolStripSeparatorPrimary
            // 
            this.toolStripSeparatorPrimary.Name = "toolStripSeparatorPrimary";
            this.toolStripSeparatorPrimary.Size = new System.Drawing.Size(200, 6);
            // 
            // addPrimaryResultToolStripMenuItem
            // 
            this.addPrimaryResultToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.addPrimaryResultToolStripMenuItem.Text = "&Add Primary Results...";
            this.apContextMenuStrip1.SetImageIndex(this.addPrimaryResultToolStripMenuItem, -1);
            this.addPrimaryResultToolStripMenuItem.Name = "addPrimaryResultToolStripMenuItem";
            this.addPrimaryResultToolStripMenuItem.Click += new System.EventHandler(this.addPrimaryResultToolStripMenuItem_Activate);
            // 
            // addDerivedResultContextMenuItem
            // 
            this.addDerivedResultContextMenuItem.Size = new System.Drawing.Size(203, 22);
            this.addDerivedResultContextMenuItem.Text = "&Add Derived Result...";
            this.apContextMenuStrip1.SetImageIndex(this.addDerivedResultContextMenuItem, 48);
            this.addDerivedResultContextMenuItem.Name = "addDerivedResultContextMenuItem";
            this.addDerivedResultContextMenuItem.Click += new System.EventHandler(this.addDerivedResultContextMenuItem_Activate);
            this.addDerivedResultContextMenuItem.ImageIndex = 48;
            // 
            // toolStripSeparator1
            // 
            this.apToolStripNavigation.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // addNewResultMenuItem
            // 
            this.addNewResultMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mentXYResult,
            this.menBarResult});
            this.addNewResultMenuItem.Size = new System.Drawing.Size(203, 22);
            this.addNewResultMenuItem.Text = "&From File";
            this.apContextMenuStrip1.SetImageIndex(this.addNewResultMenuItem, -1);
            this.addNewResultMenuItem.Name = "addNewResultMenuItem";
            // 
            // mentXYResult
            // 
            this.mentXYResult.Size = new System.Drawing.Size(102, 22);
            this.mentXYResult.Text = "(&X, Y)";
            this.apContextMenuStrip1.SetImageIndex(this.mentXYResult, -1);
            this.mentXYResult.Name = "mentXYResult";
            this.mentXYResult.Click += new System.EventHandler(this.mentXYResult_Click);
            // 
            // menBarResult
            // 
            this.menBarResult.Size = new System.Drawing.Size(102, 22);
            this.menBarResult.Text = "&Bar";
            this.apContextMenuStrip1.SetImageIndex(this.menBarResult, -1);
            this.menBarResult.Name = "menBarResult";
            this.menBarResult.Click += new System.EventHandler(this.menBarResult_Click);
            // 
            // toolStripSeparatorDerived
            // 
            this.toolStripSeparatorDerived.Name = "toolStripSeparatorDerived";
            this.toolStripSeparatorDerived.Size = new System.Drawing.Size(200, 6);
            // 
            // goToSourceToolStripMenuItem
            // 
            this.goToSourceToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.goToSourceToolStripMenuItem.Text = "&Go to Source";
            this.apContextMenuStrip1.SetImageIndex(this.goToSourceToolStripMenuItem, -1);
            this.goToSourceToolStripMenuItem.Name = "goToSourceToolStripMenuItem";
            // 
            // goToDerivedToolStripMenuItem
            // 
            this.goToDerivedToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.goToDerivedToolStripMenuItem.Text = "Go &To Derived";
            this.apContextMenuStrip1.SetImageIndex(this.goToDerivedToolStripMenuItem, -1);
            this.goToDerivedToolStripMenuItem.Name = "goToDerivedToolStripMenuItem";
            // 
            // derivedResultSettingsToolStripMenuItem
            // 
            this.derivedResultSettingsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.derivedResultSettingsToolStripMenuItem.Text = "Derived R&esult Settings...";
            this.apContextMenuStrip1.SetImageIndex(this.derivedResultSettingsToolStripMenuItem, 48);
            this.derivedResultSettingsToolStripMenuItem.Name = "derivedResultSettingsToolStripMenuItem";
            this.derivedResultSettingsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSelectData_Activate);
            this.derivedResultSettingsToolStripMenuItem.ImageIndex = 48;
            // 
            // toolStripSeparatorDelete
            // 
            this.toolStripSeparatorDelete.Name = "toolStripSeparatorDelete";
            this.toolStripSeparatorDelete.Size = new System.Drawing.Size(200, 6);
            // 
            // resultSettingsToolStripMenuItem
            // 
            this.resultSettingsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.resultSettingsToolStripMenuItem.Text = "Result Settings...";
            this.apContextMenuStrip1.SetImageIndex(this.resultSettingsToolStripMenuItem, -1);
            this.resultSettingsToolStripMenuItem.Name = "resultSettingsToolStripMenuItem";
            this.resultSettingsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSelectData_Activate);
            // 
            // toolStripSeparatorCustomSettings
            // 
            this.toolStripSeparatorCustomSettings.Name = "toolStripSeparatorCustomSettings";
            this.toolStripSeparatorCustomSettings.Size = new System.Drawing.Size(200, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.apContextMenuStrip1.SetImageIndex(this.deleteToolStripMenuItem, 98);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDelete_Activate);
            this.deleteToolStripMenuItem.ImageIndex = 98;
            // 
            // toolStripSeparatorRename
            // 
            this.toolStripSeparatorRename.Name = "toolStripSeparatorRename";
            this.toolStripSeparatorRename.Size = new System.Drawing.Size(200, 6);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.renameToolStripMenuItem.Text = "&Rename";
            this.apContextMenuStrip1.SetImageIndex(this.renameToolStripMenuItem, -1);
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemRename_Activate);
            // 
            // toolStripSeparatorProperties
            // 
            this.toolStripSeparatorProperties.Name = "toolStripSeparatorProperties";
            this.toolStripSeparatorProperties.Size = new System.Drawing.Size(200, 6);
            // 
            // graphPropertiesToolStripMenuItem
            // 
            this.graphPropertiesToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.graphPropertiesToolStripMenuItem.Text = "Graph &Properties...";
            this.apContextMenuStrip1.SetImageIndex(this.graphPropertiesToolStripMenuItem, 2);
            this.graphPropertiesToolStripMenuItem.Name = "graphPropertiesToolStripMenuItem";
            this.graphPropertiesToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemProperties_Activate);
            this.graphPropertiesToolStripMenuItem.ImageIndex = 2;
            // 
            // toolStripSeparatorHelp
            // 
            this.toolStripSeparatorHelp.Name = "toolStripSeparatorHelp";
            this.toolStripSeparatorHelp.Size = new System.Drawing.Size(200, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.helpToolStripMenuItem.Text = "&Help";
            this.apContextMenuStrip1.SetImageIndex(this.helpToolStripMenuItem, -1);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemHelp_Activate);
            // 
            // apToolStripNavigation
            // 
            this.apToolStripNavigation.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.ClickThrough = true;
            this.apToolStripNavigation.ColorMode = DalleVex.Components.APColorMode.MatchApplication;
            this.helpContextProvider1.SetContextId(this.apToolStripNavigation, DalleVex.FenmeVio.UserModel.HelpContextId.PrimaryResultFilmstrip);
            this.apToolStripNavigation.CustomImageList = null;
            this.apToolStripNavigation.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStripNavigation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripNavigation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrev,
            this.toolStripButtonNext,
            this.toolStripSeparator7,
            this.toolStripDropDownButtonAdd,
            this.toolStripDropDownButtonDelete,
            this.toolStripDropDownButtonSortResults,
            this.toolStripButtonConfigure,
            this.toolStripButtonShowSelector,
            this.toolStripButtonHide,
            this.toolStripSeparatorGoTo,
            this.toolStripDropDownButtonGoTo});
            this.apToolStripNavigation.Location = new System.Drawing.Point(0, 0);
            this.apToolStripNavigation.Name = "apToolStripNavigation";
            this.apToolStripNavigation.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.apToolStripNavigation.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.apToolStripNavigation.Size = new System.Drawing.Size(557, 25);
            this.apToolStripNavigation.TabIndex = 7;
            this.apToolStripNavigation.Text = "apToolStrip1";
            // 
            // toolStripButtonPrev
            // 
            this.toolStripButtonPrev.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonPrev.ImageIndex = 35;
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonPrev, 35);
            this.toolStripButtonPrev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrev.Name = "toolStripButtonPrev";
            this.toolStripButtonPrev.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPrev.ToolTipText = "Previous View";
            this.toolStripButtonPrev.Click += new System.EventHandler(this.toolBarButtonPrev_Activate);
            // 
            // toolStripButtonNext
            // 
            this.toolStripButtonNext.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonNext.ImageIndex = 36;
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonNext, 36);
            this.toolStripButtonNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNext.Name = "toolStripButtonNext";
            this.toolStripButtonNext.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonNext.ToolTipText = "Next View";
            this.toolStripButtonNext.Click += new System.EventHandler(this.toolBarButtonNext_Activate);
            // 
            // toolStripSeparator7
            // 
            this.apToolStripNavigation.SetImageIndex(this.toolStripSeparator7, -1);
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButtonAdd
            // 
            this.toolStripDropDownButtonAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.primaryResultToolStripMenuItem,
            this.derivedResultToolStripMenuItem,
            this.toolStripSeparator1,
            this.customResultToolStripMenuItem});
            this.toolStripDropDownButtonAdd.ForeColor = System.Drawing.Color.Black;
            this.toolStripDropDownButtonAdd.ImageIndex = 107;
            this.apToolStripNavigation.SetImageIndex(this.toolStripDropDownButtonAdd, 107);
            this.toolStripDropDownButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonAdd.Name = "toolStripDropDownButtonAdd";
            this.toolStripDropDownButtonAdd.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonAdd_DropDownOpening);
            this.toolStripDropDownButtonAdd.Size = new System.Drawing.Size(58, 22);
            this.toolStripDropDownButtonAdd.Text = "Add";
            this.toolStripDropDownButtonAdd.ToolTipText = "Add New Results";
            // 
            // primaryResultToolStripMenuItem
            // 
            this.primaryResultToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.primaryResultToolStripMenuItem.Text = "Primary &Results...";
            this.apToolStripNavigation.SetImageIndex(this.primaryResultToolStripMenuItem, -1);
            this.primaryResultToolStripMenuItem.Name = "primaryResultToolStripMenuItem";
            // 
            // derivedResultToolStripMenuItem
            // 
            this.derivedResultToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.derivedResultToolStripMenuItem.Text = "&Derived Result...";
            this.apToolStripNavigation.SetImageIndex(this.derivedResultToolStripMenuItem, 48);
            this.derivedResultToolStripMenuItem.Name = "derivedResultToolStripMenuItem";
            this.derivedResultToolStripMenuItem.ImageIndex = 48;
            // 
            // customResultToolStripMenuItem
            // 
            this.customResultToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xYToolStripMenuItem,
            this.barToolStripMenuItem});
            this.customResultToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.customResultToolStripMenuItem.Text = "&From File";
            this.apToolStripNavigation.SetImageIndex(this.customResultToolStripMenuItem, -1);
            this.customResultToolStripMenuItem.Name = "customResultToolStripMenuItem";
            // 
            // xYToolStripMenuItem
            // 
            this.xYToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.xYToolStripMenuItem.Text = "(&X, Y)";
            this.apToolStripNavigation.SetImageIndex(this.xYToolStripMenuItem, -1);
            this.xYToolStripMenuItem.Name = "xYToolStripMenuItem";
            this.xYToolStripMenuItem.Click += new System.EventHandler(this.xYToolStripMenuItem_Click);
            // 
            // barToolStripMenuItem
            // 
            this.barToolStripMenuItem.Size = new System.Drawing.Size(102, 22);
            this.barToolStripMenuItem.Text = "&Bar";
            this.apToolStripNavigation.SetImageIndex(this.barToolStripMenuItem, -1);
            this.barToolStripMenuItem.Name = "barToolStripMenuItem";
            this.barToolStripMenuItem.Click += new System.EventHandler(this.barToolStripMenuItem_Click);
            // 
            // toolStripDropDownButtonDelete
            // 
            this.toolStripDropDownButtonDelete.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSelectedResultToolStripMenuItem,
            this.chooseResultsToDeleteToolStripMenuItem});
            this.toolStripDropDownButtonDelete.ForeColor = System.Drawing.Color.Black;
            this.toolStripDropDownButtonDelete.ImageIndex = 98;
            this.apToolStripNavigation.SetImageIndex(this.toolStripDropDownButtonDelete, 98);
            this.toolStripDropDownButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonDelete.Name = "toolStripDropDownButtonDelete";
            this.toolStripDropDownButtonDelete.Click += new System.EventHandler(this.toolStripDropDownButtonDelete_Click);
            this.toolStripDropDownButtonDelete.Size = new System.Drawing.Size(69, 22);
            this.toolStripDropDownButtonDelete.Text = "Delete";
            // 
            // deleteSelectedResultToolStripMenuItem
            // 
            this.deleteSelectedResultToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.deleteSelectedResultToolStripMenuItem.Text = "&Selected Result";
            this.apToolStripNavigation.SetImageIndex(this.deleteSelectedResultToolStripMenuItem, -1);
            this.deleteSelectedResultToolStripMenuItem.Name = "deleteSelectedResultToolStripMenuItem";
            this.deleteSelectedResultToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDelete_Activate);
            // 
            // chooseResultsToDeleteToolStripMenuItem
            // 
            this.chooseResultsToDeleteToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.chooseResultsToDeleteToolStripMenuItem.Text = "&Choose Results...";
            this.apToolStripNavigation.SetImageIndex(this.chooseResultsToDeleteToolStripMenuItem, -1);
            this.chooseResultsToDeleteToolStripMenuItem.Name = "chooseResultsToDeleteToolStripMenuItem";
            this.chooseResultsToDeleteToolStripMenuItem.Click += new System.EventHandler(this.chooseResultsToDeleteToolStripMenuItem_Click);
            // 
            // toolStripDropDownButtonSortResults
            // 
            this.toolStripDropDownButtonSortResults.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sortResultsDefaultToolStripMenuItem,
            this.sortResultsAlphabeticalToolStripMenuItem,
            this.sortResultsInputThenAlphabeticalToolStripMenuItem});
            this.toolStripDropDownButtonSortResults.ForeColor = System.Drawing.Color.Black;
            this.toolStripDropDownButtonSortResults.ImageIndex = 155;
            this.apToolStripNavigation.SetImageIndex(this.toolStripDropDownButtonSortResults, 155);
            this.toolStripDropDownButtonSortResults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonSortResults.Name = "toolStripDropDownButtonSortResults";
            this.toolStripDropDownButtonSortResults.Click += new System.EventHandler(this.toolStripDropDownButtonSortResults_Click);
            this.toolStripDropDownButtonSortResults.Size = new System.Drawing.Size(73, 22);
            this.toolStripDropDownButtonSortResults.Text = "Sort By";
            // 
            // sortResultsDefaultToolStripMenuItem
            // 
            this.sortResultsDefaultToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.sortResultsDefaultToolStripMenuItem.Text = "&Default";
            this.apToolStripNavigation.SetImageIndex(this.sortResultsDefaultToolStripMenuItem, -1);
            this.sortResultsDefaultToolStripMenuItem.Name = "sortResultsDefaultToolStripMenuItem";
            this.sortResultsDefaultToolStripMenuItem.Click += new System.EventHandler(this.SortResultsDefaultToolStripMenuItemClick);
            // 
            // sortResultsAlphabeticalToolStripMenuItem
            // 
            this.sortResultsAlphabeticalToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.sortResultsAlphabeticalToolStripMenuItem.Text = "&Alphabetical";
            this.apToolStripNavigation.SetImageIndex(this.sortResultsAlphabeticalToolStripMenuItem, -1);
            this.sortResultsAlphabeticalToolStripMenuItem.Name = "sortResultsAlphabeticalToolStripMenuItem";
            this.sortResultsAlphabeticalToolStripMenuItem.Click += new System.EventHandler(this.SortResultsAlphabeticalToolStripMenuItemClick);
            // 
            // sortResultsInputThenAlphabeticalToolStripMenuItem
            // 
            this.sortResultsInputThenAlphabeticalToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.sortResultsInputThenAlphabeticalToolStripMenuItem.Text = "&Input (Alphabetical)";
            this.apToolStripNavigation.SetImageIndex(this.sortResultsInputThenAlphabeticalToolStripMenuItem, -1);
            this.sortResultsInputThenAlphabeticalToolStripMenuItem.Name = "sortResultsInputThenAlphabeticalToolStripMenuItem";
            this.sortResultsInputThenAlphabeticalToolStripMenuItem.Click += new System.EventHandler(this.SortResultsInputThenAlphabeticalToolStripMenuItemClick);
            // 
            // toolStripButtonConfigure
            // 
            this.toolStripButtonConfigure.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonConfigure.ImageIndex = 2;
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonConfigure, 2);
            this.toolStripButtonConfigure.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonConfigure.Name = "toolStripButtonConfigure";
            this.toolStripButtonConfigure.Size = new System.Drawing.Size(62, 22);
            this.toolStripButtonConfigure.Text = "Details";
            this.toolStripButtonConfigure.ToolTipText = "Show Result Details";
            this.toolStripButtonConfigure.Click += new System.EventHandler(this.buttonItemConfigure_Activate);
            // 
            // toolStripButtonShowSelector
            // 
            this.toolStripButtonShowSelector.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonShowSelector.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonShowSelector.ImageIndex = 184;
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonShowSelector, 184);
            this.toolStripButtonShowSelector.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowSelector.Name = "toolStripButtonShowSelector";
            this.toolStripButtonShowSelector.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonShowSelector.ToolTipText = "Show the Selector";
            this.toolStripButtonShowSelector.Click += new System.EventHandler(this.buttonItemShow_Activate);
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHide.ForeColor = System.Drawing.Color.Black;
            this.toolStripButtonHide.ImageIndex = 181;
            this.apToolStripNavigation.SetImageIndex(this.toolStripButtonHide, 181);
            this.toolStripButtonHide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.toolStripButtonHide.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHide.ToolTipText = "Hide the Selector";
            this.toolStripButtonHide.Click += new System.EventHandler(this.buttonItemHide_Activate);
            // 
            // toolStripSeparatorGoTo
            // 
            this.apToolStripNavigation.SetImageIndex(this.toolStripSeparatorGoTo, -1);
            this.toolStripSeparatorGoTo.Name = "toolStripSeparatorGoTo";
            this.toolStripSeparatorGoTo.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButtonGoTo
            // 
            this.toolStripDropDownButtonGoTo.ForeColor = System.Drawing.Color.Black;
            this.toolStripDropDownButtonGoTo.ImageIndex = 69;
            this.apToolStripNavigation.SetImageIndex(this.toolStripDropDownButtonGoTo, 69);
            this.toolStripDropDownButtonGoTo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonGoTo.Name = "toolStripDropDownButtonGoTo";
            this.toolStripDropDownButtonGoTo.Size = new System.Drawing.Size(66, 22);
            this.toolStripDropDownButtonGoTo.Text = "Go To";
            this.toolStripDropDownButtonGoTo.ToolTipText = "Go to result";
            this.toolStripDropDownButtonGoTo.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonGoTo_DropDownOpening);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.PrimaryResultFilmstrip);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(557, 8);
            this.panel1.TabIndex = 6;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // xpListView1
            // 
            this.xpListView1.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.xpListView1.AllowDrop = true;
            this.xpListView1.AutoArrange = false;
            this.xpListView1.AutoGroupMode = true;
            this.xpListView1.BackColor = System.Drawing.SystemColors.Window;
            this.xpListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.helpContextProvider1.SetContextId(this.xpListView1, DalleVex.FenmeVio.UserModel.HelpContextId.PrimaryResultFilmstripPage);
            this.xpListView1.ContextMenuStrip = this.apContextMenuStrip1;
            this.xpListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xpListView1.HideSelection = false;
            this.xpListView1.LabelEdit = true;
            this.xpListView1.Location = new System.Drawing.Point(0, 33);
            this.xpListView1.MultiSelect = false;
            this.xpListView1.Name = "xpListView1";
            this.xpListView1.OwnerDraw = true;
            this.xpListView1.ShowItemToolTips = true;
            this.xpListView1.Size = new System.Drawing.Size(557, 100);
            this.xpListView1.TabIndex = 0;
            this.xpListView1.UseCompatibleStateImageBehavior = false;
            this.xpListView1.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.xpListView1_BeforeLabelEdit);
            this.xpListView1.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.xpListView1_AfterLabelEdit);
            this.xpListView1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.xpListView1_ItemSelectionChanged);
            this.xpListView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.xpListView1_ItemDrag);
            this.xpListView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.xpListView1_DragEnter);
            this.xpListView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.xpListView1_DragDrop);
            this.xpListView1.DragOver += new System.Windows.Forms.DragEventHandler(this.xpListView1_DragOver);
            this.xpListView1.DragLeave += new System.EventHandler(this.xpListView1_DragLeave);
            this.xpListView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xpListView1_KeyDown);
            // 
            // Filmstrip
            // 
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.PrimaryResultFilmstrip);
            this.Controls.Add(this.xpListView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.apToolStripNavigation);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "Filmstrip";
            this.Size = new System.Drawing.Size(557, 133);
            this.GiveFeedback += this.Filmstrip_GiveFeedback;
            this.apContextMenuStrip1.ResumeLayout(false);
            this.apToolStripNavigation.ResumeLayout(false);
            this.apToolStripNavigation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
