using DalleVex.FenmeVio.UserModel;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Controls
{
    partial class GraphToolbar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphToolbar));
            this.saveFileDialogGraphImage = new System.Windows.Forms.SaveFileDialog();
            this.helpContextProvider = new DalleVex.Components.HelpContextProvider(this.components);
            this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveDataFileContextMenuStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveWaveFilesContextMenuStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageFileContextMenuStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorCustomSettings = new System.Windows.Forms.ToolStripSeparator();
            this.resultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDerived = new System.Windows.Forms.ToolStripSeparator();
            this.addDerivedResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToDerivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.derivedResultSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorUnits = new System.Windows.Forms.ToolStripSeparator();
            this.rightAxisDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xAxisUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yAxisUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.rightAxisUnitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorTools = new System.Windows.Forms.ToolStripSeparator();
            this.zoomToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToOriginalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editAnnotationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cursorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscaleAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscaleXAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscaleYAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoscaleRightAxisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorData = new System.Windows.Forms.ToolStripSeparator();
            this.dataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showGraphDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importGraphDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportGraphDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interpolationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interpolationOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interpolationOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLimits = new System.Windows.Forms.ToolStripSeparator();
            this.editLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drawLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorProperties = new System.Windows.Forms.ToolStripSeparator();
            this.graphPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHelp = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.saveDataFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveWavFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorToolsToolbar = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFitToView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorCursors = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCursors = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorDataToolbar = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonData = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonEditLimits = new System.Windows.Forms.ToolStripDropDownButton();
            this.drawLimitsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editLimitsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonAddDerived = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonGraphProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorToolbarUnits = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelXUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxXUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelYUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxYUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonUndock = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelRightUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxRightUnit = new System.Windows.Forms.ToolStripComboBox();
            this.imageManager = new DalleVex.Components.ImageManager(this.components);
            this.apContextMenuStrip1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpContextProvider
            // 
            this.helpContextProvider.CustomHelpFile = null;
            // 
            // imageManager
            // 
            this.imageManager.SetAPImageList(this.apContextMenuStrip1, "ImageManager");
            // 
            // apContextMenuStrip1
            // 
            this.helpContextProvider.SetContextId(this.apContextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apContextMenuStrip1.CustomImageList = null;
            this.apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.copySelectionToolStripMenuItem,
            this.printExportToolStripMenuItem,
            this.toolStripSeparatorCustomSettings,
            this.resultSettingsToolStripMenuItem,
            this.toolStripSeparatorDerived,
            this.addDerivedResultToolStripMenuItem,
            this.goToSourceToolStripMenuItem,
            this.goToDerivedToolStripMenuItem,
            this.derivedResultSettingsToolStripMenuItem,
            this.toolStripSeparatorUnits,
            this.rightAxisDataToolStripMenuItem,
            this.xAxisUnitToolStripMenuItem,
            this.yAxisUnitToolStripMenuItem,
            this.rightAxisUnitToolStripMenuItem,
            this.toolStripSeparatorTools,
            this.zoomToolStripMenuItem,
            this.editAnnotationsToolStripMenuItem,
            this.cursorsToolStripMenuItem,
            this.autoscaleToolStripMenuItem,
            this.toolStripSeparatorData,
            this.dataToolStripMenuItem,
            this.clearDataToolStripMenuItem,
            this.interpolationToolStripMenuItem,
            this.toolStripSeparatorLimits,
            this.editLimitsToolStripMenuItem,
            this.drawLimitsToolStripMenuItem,
            this.toolStripSeparatorProperties,
            this.graphPropertiesToolStripMenuItem,
            this.toolStripSeparatorHelp,
            this.helpToolStripMenuItem});
            this.apContextMenuStrip1.Name = "apContextMenuStrip1";
            resources.ApplyResources(this.apContextMenuStrip1, "apContextMenuStrip1");
            this.apContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.ApContextMenuStripOpening);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDataFileContextMenuStripMenuItem,
            this.saveWaveFilesContextMenuStripMenuItem,
            this.imageFileContextMenuStripMenuItem});
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.saveToolStripMenuItem, 18);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            // 
            // saveDataFileContextMenuStripMenuItem
            // 
            resources.ApplyResources(this.saveDataFileContextMenuStripMenuItem, "saveDataFileContextMenuStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.saveDataFileContextMenuStripMenuItem, 70);
            this.saveDataFileContextMenuStripMenuItem.Name = "saveDataFileContextMenuStripMenuItem";
            this.saveDataFileContextMenuStripMenuItem.Click += new System.EventHandler(this.menuButtonItemExport_Activate);
            // 
            // saveWaveFilesContextMenuStripMenuItem
            // 
            resources.ApplyResources(this.saveWaveFilesContextMenuStripMenuItem, "saveWaveFilesContextMenuStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.saveWaveFilesContextMenuStripMenuItem, 40);
            this.saveWaveFilesContextMenuStripMenuItem.Name = "saveWaveFilesContextMenuStripMenuItem";
            this.saveWaveFilesContextMenuStripMenuItem.Click += new System.EventHandler(this.saveWavFilesToolStripMenuItem_Click);
            // 
            // imageFileContextMenuStripMenuItem
            // 
            resources.ApplyResources(this.imageFileContextMenuStripMenuItem, "imageFileContextMenuStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.imageFileContextMenuStripMenuItem, 123);
            this.imageFileContextMenuStripMenuItem.Name = "imageFileContextMenuStripMenuItem";
            this.imageFileContextMenuStripMenuItem.Click += new System.EventHandler(this.SaveImageActivate);
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.copyToolStripMenuItem, 17);
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.CopyActivate);
            // 
            // copySelectionToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.copySelectionToolStripMenuItem, -1);
            this.copySelectionToolStripMenuItem.Name = "copySelectionToolStripMenuItem";
            resources.ApplyResources(this.copySelectionToolStripMenuItem, "copySelectionToolStripMenuItem");
            this.copySelectionToolStripMenuItem.Click += new System.EventHandler(this.copySelectionToolStripMenuItem_Click);
            // 
            // printExportToolStripMenuItem
            // 
            resources.ApplyResources(this.printExportToolStripMenuItem, "printExportToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.printExportToolStripMenuItem, 16);
            this.printExportToolStripMenuItem.Name = "printExportToolStripMenuItem";
            this.printExportToolStripMenuItem.Click += new System.EventHandler(this.buttonItemPrint_Activate);
            // 
            // toolStripSeparatorCustomSettings
            // 
            this.toolStripSeparatorCustomSettings.Name = "toolStripSeparatorCustomSettings";
            resources.ApplyResources(this.toolStripSeparatorCustomSettings, "toolStripSeparatorCustomSettings");
            // 
            // resultSettingsToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.resultSettingsToolStripMenuItem, -1);
            this.resultSettingsToolStripMenuItem.Name = "resultSettingsToolStripMenuItem";
            resources.ApplyResources(this.resultSettingsToolStripMenuItem, "resultSettingsToolStripMenuItem");
            this.resultSettingsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSelectData_Activate);
            // 
            // toolStripSeparatorDerived
            // 
            this.toolStripSeparatorDerived.Name = "toolStripSeparatorDerived";
            resources.ApplyResources(this.toolStripSeparatorDerived, "toolStripSeparatorDerived");
            // 
            // addDerivedResultToolStripMenuItem
            // 
            resources.ApplyResources(this.addDerivedResultToolStripMenuItem, "addDerivedResultToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.addDerivedResultToolStripMenuItem, 48);
            this.addDerivedResultToolStripMenuItem.Name = "addDerivedResultToolStripMenuItem";
            this.addDerivedResultToolStripMenuItem.Click += new System.EventHandler(this.addDerivedResultToolStripMenuItem_OnClick);
            // 
            // goToSourceToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.goToSourceToolStripMenuItem, -1);
            this.goToSourceToolStripMenuItem.Name = "goToSourceToolStripMenuItem";
            resources.ApplyResources(this.goToSourceToolStripMenuItem, "goToSourceToolStripMenuItem");
            // 
            // goToDerivedToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.goToDerivedToolStripMenuItem, -1);
            this.goToDerivedToolStripMenuItem.Name = "goToDerivedToolStripMenuItem";
            resources.ApplyResources(this.goToDerivedToolStripMenuItem, "goToDerivedToolStripMenuItem");
            // 
            // derivedResultSettingsToolStripMenuItem
            // 
            resources.ApplyResources(this.derivedResultSettingsToolStripMenuItem, "derivedResultSettingsToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.derivedResultSettingsToolStripMenuItem, 48);
            this.derivedResultSettingsToolStripMenuItem.Name = "derivedResultSettingsToolStripMenuItem";
            this.derivedResultSettingsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSelectData_Activate);
            // 
            // toolStripSeparatorUnits
            // 
            this.toolStripSeparatorUnits.Name = "toolStripSeparatorUnits";
            resources.ApplyResources(this.toolStripSeparatorUnits, "toolStripSeparatorUnits");
            // 
            // rightAxisDataToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.rightAxisDataToolStripMenuItem, -1);
            this.rightAxisDataToolStripMenuItem.Name = "rightAxisDataToolStripMenuItem";
            resources.ApplyResources(this.rightAxisDataToolStripMenuItem, "rightAxisDataToolStripMenuItem");
            // 
            // xAxisUnitToolStripMenuItem
            // 
            this.xAxisUnitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tempToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.xAxisUnitToolStripMenuItem, -1);
            this.xAxisUnitToolStripMenuItem.Name = "xAxisUnitToolStripMenuItem";
            resources.ApplyResources(this.xAxisUnitToolStripMenuItem, "xAxisUnitToolStripMenuItem");
            this.xAxisUnitToolStripMenuItem.DropDownOpening += new System.EventHandler(this.xAxisUnitToolStripMenuItem_DropDownOpening);
            // 
            // tempToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.tempToolStripMenuItem, -1);
            this.tempToolStripMenuItem.Name = "tempToolStripMenuItem";
            resources.ApplyResources(this.tempToolStripMenuItem, "tempToolStripMenuItem");
            // 
            // yAxisUnitToolStripMenuItem
            // 
            this.yAxisUnitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tempToolStripMenuItem1});
            this.apContextMenuStrip1.SetImageIndex(this.yAxisUnitToolStripMenuItem, -1);
            this.yAxisUnitToolStripMenuItem.Name = "yAxisUnitToolStripMenuItem";
            resources.ApplyResources(this.yAxisUnitToolStripMenuItem, "yAxisUnitToolStripMenuItem");
            this.yAxisUnitToolStripMenuItem.DropDownOpening += new System.EventHandler(this.yAxisUnitToolStripMenuItem_DropDownOpening);
            // 
            // tempToolStripMenuItem1
            // 
            this.apContextMenuStrip1.SetImageIndex(this.tempToolStripMenuItem1, -1);
            this.tempToolStripMenuItem1.Name = "tempToolStripMenuItem1";
            resources.ApplyResources(this.tempToolStripMenuItem1, "tempToolStripMenuItem1");
            // 
            // rightAxisUnitToolStripMenuItem
            // 
            this.rightAxisUnitToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.apContextMenuStrip1.SetImageIndex(this.rightAxisUnitToolStripMenuItem, -1);
            this.rightAxisUnitToolStripMenuItem.Name = "rightAxisUnitToolStripMenuItem";
            resources.ApplyResources(this.rightAxisUnitToolStripMenuItem, "rightAxisUnitToolStripMenuItem");
            this.rightAxisUnitToolStripMenuItem.DropDownOpening += new System.EventHandler(this.rightAxisUnitToolStripMenuItem_DropDownOpening);
            // 
            // toolStripMenuItem2
            // 
            this.apContextMenuStrip1.SetImageIndex(this.toolStripMenuItem2, -1);
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // toolStripSeparatorTools
            // 
            this.toolStripSeparatorTools.Name = "toolStripSeparatorTools";
            resources.ApplyResources(this.toolStripSeparatorTools, "toolStripSeparatorTools");
            // 
            // zoomToolStripMenuItem
            // 
            this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToOriginalToolStripMenuItem,
            this.fitToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.zoomToolStripMenuItem, -1);
            this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
            resources.ApplyResources(this.zoomToolStripMenuItem, "zoomToolStripMenuItem");
            // 
            // zoomInToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomInToolStripMenuItem, "zoomInToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.zoomInToolStripMenuItem, 27);
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.ZoomInMenuActivate);
            // 
            // zoomOutToOriginalToolStripMenuItem
            // 
            resources.ApplyResources(this.zoomOutToOriginalToolStripMenuItem, "zoomOutToOriginalToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.zoomOutToOriginalToolStripMenuItem, 28);
            this.zoomOutToOriginalToolStripMenuItem.Name = "zoomOutToOriginalToolStripMenuItem";
            this.zoomOutToOriginalToolStripMenuItem.Click += new System.EventHandler(this.ZoomOutActivate);
            // 
            // fitToolStripMenuItem
            // 
            resources.ApplyResources(this.fitToolStripMenuItem, "fitToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.fitToolStripMenuItem, 47);
            this.fitToolStripMenuItem.Name = "fitToolStripMenuItem";
            this.fitToolStripMenuItem.Click += new System.EventHandler(this.fitToolStripMenuItem_Click);
            // 
            // editAnnotationsToolStripMenuItem
            // 
            resources.ApplyResources(this.editAnnotationsToolStripMenuItem, "editAnnotationsToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.editAnnotationsToolStripMenuItem, 30);
            this.editAnnotationsToolStripMenuItem.Name = "editAnnotationsToolStripMenuItem";
            this.editAnnotationsToolStripMenuItem.Click += new System.EventHandler(this.EditAnnotationsActivate);
            // 
            // cursorsToolStripMenuItem
            // 
            this.cursorsToolStripMenuItem.CheckOnClick = true;
            resources.ApplyResources(this.cursorsToolStripMenuItem, "cursorsToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.cursorsToolStripMenuItem, 166);
            this.cursorsToolStripMenuItem.Name = "cursorsToolStripMenuItem";
            this.cursorsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.CursorMenu_Activate);
            // 
            // autoscaleToolStripMenuItem
            // 
            this.autoscaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoscaleAllToolStripMenuItem,
            this.autoscaleXAxisToolStripMenuItem,
            this.autoscaleYAxisToolStripMenuItem,
            this.autoscaleRightAxisToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.autoscaleToolStripMenuItem, -1);
            this.autoscaleToolStripMenuItem.Name = "autoscaleToolStripMenuItem";
            resources.ApplyResources(this.autoscaleToolStripMenuItem, "autoscaleToolStripMenuItem");
            this.autoscaleToolStripMenuItem.DropDownOpening += new System.EventHandler(this.autoscaleToolStripMenuItem_DropDownOpening);
            // 
            // autoscaleAllToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.autoscaleAllToolStripMenuItem, -1);
            this.autoscaleAllToolStripMenuItem.Name = "autoscaleAllToolStripMenuItem";
            resources.ApplyResources(this.autoscaleAllToolStripMenuItem, "autoscaleAllToolStripMenuItem");
            this.autoscaleAllToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAutoScaleXAndY_Activate);
            // 
            // autoscaleXAxisToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.autoscaleXAxisToolStripMenuItem, -1);
            this.autoscaleXAxisToolStripMenuItem.Name = "autoscaleXAxisToolStripMenuItem";
            resources.ApplyResources(this.autoscaleXAxisToolStripMenuItem, "autoscaleXAxisToolStripMenuItem");
            this.autoscaleXAxisToolStripMenuItem.Click += new System.EventHandler(this.XAutoScaleActivate);
            // 
            // autoscaleYAxisToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.autoscaleYAxisToolStripMenuItem, -1);
            this.autoscaleYAxisToolStripMenuItem.Name = "autoscaleYAxisToolStripMenuItem";
            resources.ApplyResources(this.autoscaleYAxisToolStripMenuItem, "autoscaleYAxisToolStripMenuItem");
            this.autoscaleYAxisToolStripMenuItem.Click += new System.EventHandler(this.YAutoScaleActivate);
            // 
            // autoscaleRightAxisToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.autoscaleRightAxisToolStripMenuItem, -1);
            this.autoscaleRightAxisToolStripMenuItem.Name = "autoscaleRightAxisToolStripMenuItem";
            resources.ApplyResources(this.autoscaleRightAxisToolStripMenuItem, "autoscaleRightAxisToolStripMenuItem");
            this.autoscaleRightAxisToolStripMenuItem.Click += new System.EventHandler(this.RightAutoScaleActivate);
            // 
            // toolStripSeparatorData
            // 
            this.toolStripSeparatorData.Name = "toolStripSeparatorData";
            resources.ApplyResources(this.toolStripSeparatorData, "toolStripSeparatorData");
            // 
            // dataToolStripMenuItem
            // 
            this.dataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showGraphDataToolStripMenuItem,
            this.importGraphDataToolStripMenuItem,
            this.exportGraphDataToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.dataToolStripMenuItem, -1);
            this.dataToolStripMenuItem.Name = "dataToolStripMenuItem";
            resources.ApplyResources(this.dataToolStripMenuItem, "dataToolStripMenuItem");
            // 
            // showGraphDataToolStripMenuItem
            // 
            resources.ApplyResources(this.showGraphDataToolStripMenuItem, "showGraphDataToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.showGraphDataToolStripMenuItem, 1);
            this.showGraphDataToolStripMenuItem.Name = "showGraphDataToolStripMenuItem";
            this.showGraphDataToolStripMenuItem.Click += new System.EventHandler(this.ShowDataActivate);
            // 
            // importGraphDataToolStripMenuItem
            // 
            resources.ApplyResources(this.importGraphDataToolStripMenuItem, "importGraphDataToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.importGraphDataToolStripMenuItem, 77);
            this.importGraphDataToolStripMenuItem.Name = "importGraphDataToolStripMenuItem";
            this.importGraphDataToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemImport_Activate);
            // 
            // exportGraphDataToolStripMenuItem
            // 
            resources.ApplyResources(this.exportGraphDataToolStripMenuItem, "exportGraphDataToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.exportGraphDataToolStripMenuItem, 70);
            this.exportGraphDataToolStripMenuItem.Name = "exportGraphDataToolStripMenuItem";
            this.exportGraphDataToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemExport_Activate);
            // 
            // clearDataToolStripMenuItem
            // 
            resources.ApplyResources(this.clearDataToolStripMenuItem, "clearDataToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.clearDataToolStripMenuItem, 79);
            this.clearDataToolStripMenuItem.Name = "clearDataToolStripMenuItem";
            this.clearDataToolStripMenuItem.Click += new System.EventHandler(this.clearDataToolStripMenuItem_Click);
            // 
            // interpolationToolStripMenuItem
            // 
            this.interpolationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.interpolationOnToolStripMenuItem,
            this.interpolationOffToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.interpolationToolStripMenuItem, -1);
            this.interpolationToolStripMenuItem.Name = "interpolationToolStripMenuItem";
            resources.ApplyResources(this.interpolationToolStripMenuItem, "interpolationToolStripMenuItem");
            this.interpolationToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemInterpolationOn_Activate);
            // 
            // interpolationOnToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.interpolationOnToolStripMenuItem, -1);
            this.interpolationOnToolStripMenuItem.Name = "interpolationOnToolStripMenuItem";
            resources.ApplyResources(this.interpolationOnToolStripMenuItem, "interpolationOnToolStripMenuItem");
            this.interpolationOnToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemInterpolationOn_Activate);
            // 
            // interpolationOffToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.interpolationOffToolStripMenuItem, -1);
            this.interpolationOffToolStripMenuItem.Name = "interpolationOffToolStripMenuItem";
            resources.ApplyResources(this.interpolationOffToolStripMenuItem, "interpolationOffToolStripMenuItem");
            this.interpolationOffToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemInterpolationOff_Activate);
            // 
            // toolStripSeparatorLimits
            // 
            this.toolStripSeparatorLimits.Name = "toolStripSeparatorLimits";
            resources.ApplyResources(this.toolStripSeparatorLimits, "toolStripSeparatorLimits");
            // 
            // editLimitsToolStripMenuItem
            // 
            resources.ApplyResources(this.editLimitsToolStripMenuItem, "editLimitsToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.editLimitsToolStripMenuItem, 31);
            this.editLimitsToolStripMenuItem.Name = "editLimitsToolStripMenuItem";
            this.editLimitsToolStripMenuItem.Click += new System.EventHandler(this.EditLimitsActivate);
            // 
            // drawLimitsToolStripMenuItem
            // 
            resources.ApplyResources(this.drawLimitsToolStripMenuItem, "drawLimitsToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.drawLimitsToolStripMenuItem, 85);
            this.drawLimitsToolStripMenuItem.Name = "drawLimitsToolStripMenuItem";
            this.drawLimitsToolStripMenuItem.Click += new System.EventHandler(this.DrawLimitsActivate);
            // 
            // toolStripSeparatorProperties
            // 
            this.toolStripSeparatorProperties.Name = "toolStripSeparatorProperties";
            resources.ApplyResources(this.toolStripSeparatorProperties, "toolStripSeparatorProperties");
            // 
            // graphPropertiesToolStripMenuItem
            // 
            resources.ApplyResources(this.graphPropertiesToolStripMenuItem, "graphPropertiesToolStripMenuItem");
            this.apContextMenuStrip1.SetImageIndex(this.graphPropertiesToolStripMenuItem, 2);
            this.graphPropertiesToolStripMenuItem.Name = "graphPropertiesToolStripMenuItem";
            this.graphPropertiesToolStripMenuItem.Click += new System.EventHandler(this.PropertiesActivate);
            // 
            // toolStripSeparatorHelp
            // 
            this.toolStripSeparatorHelp.Name = "toolStripSeparatorHelp";
            resources.ApplyResources(this.toolStripSeparatorHelp, "toolStripSeparatorHelp");
            // 
            // helpToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.helpToolStripMenuItem, -1);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.HelpActivate);
            // 
            // apToolStrip1
            // 
            this.imageManager.SetAPImageList(this.apToolStrip1, "ImageManager");
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.APChart;
            this.helpContextProvider.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Default);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1,
            this.toolStripButtonCopy,
            this.toolStripButtonPrint,
            this.toolStripSeparatorToolsToolbar,
            this.toolStripButtonZoom,
            this.toolStripButtonZoomOut,
            this.toolStripButtonFitToView,
            this.toolStripSeparatorCursors,
            this.toolStripButtonCursors,
            this.toolStripSeparatorDataToolbar,
            this.toolStripButtonData,
            this.toolStripDropDownButtonEditLimits,
            this.toolStripButtonAddDerived,
            this.toolStripButtonGraphProperties,
            this.toolStripSeparatorToolbarUnits,
            this.toolStripLabelXUnit,
            this.toolStripComboBoxXUnit,
            this.toolStripLabelYUnit,
            this.toolStripComboBoxYUnit,
            this.toolStripButtonUndock,
            this.toolStripLabelRightUnit,
            this.toolStripComboBoxRightUnit});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDataFileToolStripMenuItem,
            this.saveWavFilesToolStripMenuItem,
            this.saveImageFileToolStripMenuItem});
            this.toolStripDropDownButton1.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButton1, 18);
            resources.ApplyResources(this.toolStripDropDownButton1, "toolStripDropDownButton1");
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            // 
            // saveDataFileToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.saveDataFileToolStripMenuItem, 70);
            this.saveDataFileToolStripMenuItem.Name = "saveDataFileToolStripMenuItem";
            resources.ApplyResources(this.saveDataFileToolStripMenuItem, "saveDataFileToolStripMenuItem");
            this.saveDataFileToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemExport_Activate);
            // 
            // saveWavFilesToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.saveWavFilesToolStripMenuItem, 40);
            this.saveWavFilesToolStripMenuItem.Name = "saveWavFilesToolStripMenuItem";
            resources.ApplyResources(this.saveWavFilesToolStripMenuItem, "saveWavFilesToolStripMenuItem");
            this.saveWavFilesToolStripMenuItem.Click += new System.EventHandler(this.saveWavFilesToolStripMenuItem_Click);
            // 
            // saveImageFileToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.saveImageFileToolStripMenuItem, 123);
            this.saveImageFileToolStripMenuItem.Name = "saveImageFileToolStripMenuItem";
            resources.ApplyResources(this.saveImageFileToolStripMenuItem, "saveImageFileToolStripMenuItem");
            this.saveImageFileToolStripMenuItem.Click += new System.EventHandler(this.SaveImageActivate);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonCopy, 17);
            resources.ApplyResources(this.toolStripButtonCopy, "toolStripButtonCopy");
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Click += new System.EventHandler(this.CopyActivate);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonPrint, 16);
            resources.ApplyResources(this.toolStripButtonPrint, "toolStripButtonPrint");
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.buttonItemPrint_Activate);
            // 
            // toolStripSeparatorToolsToolbar
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorToolsToolbar, -1);
            this.toolStripSeparatorToolsToolbar.Name = "toolStripSeparatorToolsToolbar";
            resources.ApplyResources(this.toolStripSeparatorToolsToolbar, "toolStripSeparatorToolsToolbar");
            // 
            // toolStripButtonZoom
            // 
            this.toolStripButtonZoom.CheckOnClick = true;
            this.toolStripButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoom.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonZoom, 27);
            resources.ApplyResources(this.toolStripButtonZoom, "toolStripButtonZoom");
            this.toolStripButtonZoom.Name = "toolStripButtonZoom";
            this.toolStripButtonZoom.CheckedChanged += new System.EventHandler(this.ZoomActivate);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonZoomOut, 28);
            resources.ApplyResources(this.toolStripButtonZoomOut, "toolStripButtonZoomOut");
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.ZoomOutActivate);
            // 
            // toolStripButtonFitToView
            // 
            this.toolStripButtonFitToView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFitToView.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonFitToView, 47);
            resources.ApplyResources(this.toolStripButtonFitToView, "toolStripButtonFitToView");
            this.toolStripButtonFitToView.Name = "toolStripButtonFitToView";
            this.toolStripButtonFitToView.Click += new System.EventHandler(this.toolStripButtonFitToView_Click);
            // 
            // toolStripSeparatorCursors
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorCursors, -1);
            this.toolStripSeparatorCursors.Name = "toolStripSeparatorCursors";
            resources.ApplyResources(this.toolStripSeparatorCursors, "toolStripSeparatorCursors");
            // 
            // toolStripButtonCursors
            // 
            this.toolStripButtonCursors.CheckOnClick = true;
            this.toolStripButtonCursors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCursors.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonCursors, 166);
            resources.ApplyResources(this.toolStripButtonCursors, "toolStripButtonCursors");
            this.toolStripButtonCursors.Name = "toolStripButtonCursors";
            this.toolStripButtonCursors.CheckedChanged += new System.EventHandler(this.CursorLegend_Activate);
            // 
            // toolStripSeparatorDataToolbar
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorDataToolbar, -1);
            this.toolStripSeparatorDataToolbar.Name = "toolStripSeparatorDataToolbar";
            resources.ApplyResources(this.toolStripSeparatorDataToolbar, "toolStripSeparatorDataToolbar");
            // 
            // toolStripButtonData
            // 
            this.toolStripButtonData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonData.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonData, 1);
            resources.ApplyResources(this.toolStripButtonData, "toolStripButtonData");
            this.toolStripButtonData.Name = "toolStripButtonData";
            this.toolStripButtonData.Click += new System.EventHandler(this.ShowDataActivate);
            // 
            // toolStripDropDownButtonEditLimits
            // 
            this.toolStripDropDownButtonEditLimits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonEditLimits.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drawLimitsToolStripMenuItem1,
            this.editLimitsToolStripMenuItem1});
            this.toolStripDropDownButtonEditLimits.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonEditLimits, 31);
            resources.ApplyResources(this.toolStripDropDownButtonEditLimits, "toolStripDropDownButtonEditLimits");
            this.toolStripDropDownButtonEditLimits.Name = "toolStripDropDownButtonEditLimits";
            // 
            // drawLimitsToolStripMenuItem1
            // 
            this.apToolStrip1.SetImageIndex(this.drawLimitsToolStripMenuItem1, 85);
            this.drawLimitsToolStripMenuItem1.Name = "drawLimitsToolStripMenuItem1";
            resources.ApplyResources(this.drawLimitsToolStripMenuItem1, "drawLimitsToolStripMenuItem1");
            this.drawLimitsToolStripMenuItem1.Click += new System.EventHandler(this.DrawLimitsActivate);
            // 
            // editLimitsToolStripMenuItem1
            // 
            this.apToolStrip1.SetImageIndex(this.editLimitsToolStripMenuItem1, 31);
            this.editLimitsToolStripMenuItem1.Name = "editLimitsToolStripMenuItem1";
            resources.ApplyResources(this.editLimitsToolStripMenuItem1, "editLimitsToolStripMenuItem1");
            this.editLimitsToolStripMenuItem1.Click += new System.EventHandler(this.EditLimitsActivate);
            // 
            // toolStripButtonAddDerived
            // 
            this.toolStripButtonAddDerived.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddDerived.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAddDerived, 48);
            resources.ApplyResources(this.toolStripButtonAddDerived, "toolStripButtonAddDerived");
            this.toolStripButtonAddDerived.Name = "toolStripButtonAddDerived";
            this.toolStripButtonAddDerived.Click += new System.EventHandler(this.ToolStripButtonAddDerived_Click);
            // 
            // toolStripButtonGraphProperties
            // 
            this.toolStripButtonGraphProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGraphProperties.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonGraphProperties, 2);
            resources.ApplyResources(this.toolStripButtonGraphProperties, "toolStripButtonGraphProperties");
            this.toolStripButtonGraphProperties.Name = "toolStripButtonGraphProperties";
            this.toolStripButtonGraphProperties.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButtonGraphProperties.Click += new System.EventHandler(this.PropertiesActivate);
            // 
            // toolStripSeparatorToolbarUnits
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorToolbarUnits, -1);
            this.toolStripSeparatorToolbarUnits.Name = "toolStripSeparatorToolbarUnits";
            this.toolStripSeparatorToolbarUnits.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripSeparatorToolbarUnits, "toolStripSeparatorToolbarUnits");
            // 
            // toolStripLabelXUnit
            // 
            this.toolStripLabelXUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelXUnit, -1);
            this.toolStripLabelXUnit.Name = "toolStripLabelXUnit";
            this.toolStripLabelXUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripLabelXUnit, "toolStripLabelXUnit");
            // 
            // toolStripComboBoxXUnit
            // 
            resources.ApplyResources(this.toolStripComboBoxXUnit, "toolStripComboBoxXUnit");
            this.toolStripComboBoxXUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxXUnit, -1);
            this.toolStripComboBoxXUnit.Name = "toolStripComboBoxXUnit";
            this.toolStripComboBoxXUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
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
            resources.ApplyResources(this.toolStripComboBoxYUnit, "toolStripComboBoxYUnit");
            this.toolStripComboBoxYUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxYUnit, -1);
            this.toolStripComboBoxYUnit.Name = "toolStripComboBoxYUnit";
            this.toolStripComboBoxYUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // toolStripButtonUndock
            // 
            this.toolStripButtonUndock.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonUndock.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonUndock, 185);
            resources.ApplyResources(this.toolStripButtonUndock, "toolStripButtonUndock");
            this.toolStripButtonUndock.Name = "toolStripButtonUndock";
            this.toolStripButtonUndock.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButtonUndock.Click += new System.EventHandler(this.UndockActivate);
            // 
            // toolStripLabelRightUnit
            // 
            this.toolStripLabelRightUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelRightUnit, -1);
            this.toolStripLabelRightUnit.Name = "toolStripLabelRightUnit";
            this.toolStripLabelRightUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripLabelRightUnit, "toolStripLabelRightUnit");
            // 
            // toolStripComboBoxRightUnit
            // 
            resources.ApplyResources(this.toolStripComboBoxRightUnit, "toolStripComboBoxRightUnit");
            this.toolStripComboBoxRightUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxRightUnit.DropDownWidth = 30;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxRightUnit, -1);
            this.toolStripComboBoxRightUnit.Name = "toolStripComboBoxRightUnit";
            this.toolStripComboBoxRightUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            // 
            // GraphToolbar
            // 
            resources.ApplyResources(this, "$this");
            this.helpContextProvider.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.ResultToolbar);
            this.ContextMenuStrip = this.apContextMenuStrip1;
            this.Controls.Add(this.apToolStrip1);
            this.Name = "GraphToolbar";
            this.apContextMenuStrip1.ResumeLayout(false);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.SaveFileDialog saveFileDialogGraphImage;
        private APContextMenuStrip apContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDerived;
        private System.Windows.Forms.ToolStripMenuItem addDerivedResultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goToDerivedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem derivedResultSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorUnits;
        private System.Windows.Forms.ToolStripMenuItem xAxisUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yAxisUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorTools;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editAnnotationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cursorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoscaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoscaleAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoscaleXAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoscaleYAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorData;
        private System.Windows.Forms.ToolStripMenuItem dataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interpolationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interpolationOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem interpolationOffToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorLimits;
        private System.Windows.Forms.ToolStripMenuItem editLimitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drawLimitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorProperties;
        private System.Windows.Forms.ToolStripMenuItem graphPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHelp;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToOriginalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showGraphDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importGraphDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportGraphDataToolStripMenuItem;
        private APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorToolsToolbar;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoom;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private System.Windows.Forms.ToolStripButton toolStripButtonCursors;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDataToolbar;
        private System.Windows.Forms.ToolStripButton toolStripButtonData;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonEditLimits;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddDerived;
        private System.Windows.Forms.ToolStripButton toolStripButtonGraphProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorToolbarUnits;
        private System.Windows.Forms.ToolStripLabel toolStripLabelXUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxXUnit;
        private System.Windows.Forms.ToolStripLabel toolStripLabelYUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxYUnit;
        private System.Windows.Forms.ToolStripButton toolStripButtonUndock;
        private System.Windows.Forms.ToolStripMenuItem drawLimitsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editLimitsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem resultSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCustomSettings;
        private System.Windows.Forms.ToolStripLabel toolStripLabelRightUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRightUnit;
        private System.Windows.Forms.ToolStripMenuItem rightAxisUnitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem autoscaleRightAxisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightAxisDataToolStripMenuItem;
        protected HelpContextProvider helpContextProvider;
        private System.Windows.Forms.ToolStripMenuItem fitToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonFitToView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorCursors;
        private System.Windows.Forms.ToolStripMenuItem copySelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem saveDataFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveWavFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveDataFileContextMenuStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveWaveFilesContextMenuStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageFileContextMenuStripMenuItem;
        private ImageManager imageManager;
    }
}
