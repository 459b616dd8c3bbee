namespace DalleVex.FenmeVio.Forms
{
    partial class ProjectTree
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectTree));
            this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.startSelectedSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSelectedMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSequenceFromHereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorStart = new System.Windows.Forms.ToolStripSeparator();
            this.addSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSignalPath = new System.Windows.Forms.ToolStripSeparator();
            this.addMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMeasurementBeforeSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMeasurementAfterSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMeasurement = new System.Windows.Forms.ToolStripSeparator();
            this.addPrimaryResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDerivedResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCustomResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customXYGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customBarGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToDerivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorResults = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedSignalPathsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteREsultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSequenceStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedSequenceStepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDelete = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorClipboard = new System.Windows.Forms.ToolStripSeparator();
            this.checkAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorCheck = new System.Windows.Forms.ToolStripSeparator();
            this.expandAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorExpandCollapse = new System.Windows.Forms.ToolStripSeparator();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearReportDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRename = new System.Windows.Forms.ToolStripSeparator();
            this.editPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectSequencePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHelp = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apToolStripActions = new DalleVex.Components.APToolStrip();
            this.toolStripButtonStartSequence = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAddSignalPath = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddMeasurement = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPaste = new System.Windows.Forms.ToolStripButton();
            this.apToolStripMain = new DalleVex.Components.APToolStrip();
            this.toolStripButtonHide = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apContextMenuStripSteps = new DalleVex.Components.APContextMenuStrip(this.components);
            this.addStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.copyStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemCopyMultipleSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedStepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.editStepPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHelpSteps = new System.Windows.Forms.ToolStripSeparator();
            this.helpStepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripLabelGroup = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxGroup = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonEditGroup = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUnlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButtonHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.sequencerHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.navigatorHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.treeViewTests = new DalleVex.FenmeVio.Forms.ProjectTreeView();
            this.imageListTreeState = new System.Windows.Forms.ImageList(this.components);
            this.inserthereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.sequenceStepMenuProvider1 = new DalleVex.Components.SequenceStepMenuProvider(this.components);
            this.apContextMenuStrip1.SuspendLayout();
            this.apToolStripActions.SuspendLayout();
            this.apToolStripMain.SuspendLayout();
            this.apContextMenuStripSteps.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // apContextMenuStrip1
            // 
            this.imageManager1.SetAPImageList(this.apContextMenuStrip1, "ImageManager");
            this.helpContextProvider1.SetContextId(this.apContextMenuStrip1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.apContextMenuStrip1.CustomImageList = null;
            this.apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startSelectedSignalPathToolStripMenuItem,
            this.startSelectedMeasurementToolStripMenuItem,
            this.startSequenceFromHereToolStripMenuItem,
            this.toolStripSeparatorStart,
            this.addSignalPathToolStripMenuItem,
            this.toolStripSeparatorSignalPath,
            this.addMeasurementToolStripMenuItem,
            this.insertMeasurementBeforeSelectionToolStripMenuItem,
            this.insertMeasurementAfterSelectionToolStripMenuItem,
            this.toolStripSeparatorMeasurement,
            this.addPrimaryResultToolStripMenuItem,
            this.addDerivedResultToolStripMenuItem,
            this.addCustomResultToolStripMenuItem,
            this.goToSourceToolStripMenuItem,
            this.goToDerivedToolStripMenuItem,
            this.toolStripSeparatorResults,
            this.deleteToolStripMenuItem,
            this.toolStripSeparatorDelete,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparatorClipboard,
            this.checkAllToolStripMenuItem,
            this.uncheckAllToolStripMenuItem,
            this.toolStripSeparatorCheck,
            this.expandAllToolStripMenuItem,
            this.collapseAllToolStripMenuItem,
            this.toolStripSeparatorExpandCollapse,
            this.renameToolStripMenuItem,
            this.showReportToolStripMenuItem,
            this.clearReportDataToolStripMenuItem,
            this.toolStripSeparatorRename,
            this.editPropertiesToolStripMenuItem,
            this.projectSequencePropertiesToolStripMenuItem,
            this.toolStripSeparatorHelp,
            this.helpToolStripMenuItem});
            this.apContextMenuStrip1.Name = "apContextMenuStrip1";
            resources.ApplyResources(this.apContextMenuStrip1, "apContextMenuStrip1");
            this.apContextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.apContextMenuStrip1_Closed);
            this.apContextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.apContextMenuStrip1_Opening);
            // 
            // startSelectedSignalPathToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.startSelectedSignalPathToolStripMenuItem, 13);
            resources.ApplyResources(this.startSelectedSignalPathToolStripMenuItem, "startSelectedSignalPathToolStripMenuItem");
            this.startSelectedSignalPathToolStripMenuItem.Name = "startSelectedSignalPathToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.startSelectedSignalPathToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.startSelectedSignalPathToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemStartSignalPath_Activate);
            // 
            // startSelectedMeasurementToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.startSelectedMeasurementToolStripMenuItem, 13);
            resources.ApplyResources(this.startSelectedMeasurementToolStripMenuItem, "startSelectedMeasurementToolStripMenuItem");
            this.startSelectedMeasurementToolStripMenuItem.Name = "startSelectedMeasurementToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.startSelectedMeasurementToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.startSelectedMeasurementToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemRunMeasurement_Activate);
            // 
            // startSequenceFromHereToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.startSequenceFromHereToolStripMenuItem, 13);
            resources.ApplyResources(this.startSequenceFromHereToolStripMenuItem, "startSequenceFromHereToolStripMenuItem");
            this.startSequenceFromHereToolStripMenuItem.Name = "startSequenceFromHereToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.startSequenceFromHereToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.startSequenceFromHereToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemStartSequenceFromHere_Activate);
            // 
            // toolStripSeparatorStart
            // 
            this.toolStripSeparatorStart.Name = "toolStripSeparatorStart";
            resources.ApplyResources(this.toolStripSeparatorStart, "toolStripSeparatorStart");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorStart, DalleVex.API.SequenceStepType.Unset);
            // 
            // addSignalPathToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.addSignalPathToolStripMenuItem, 101);
            resources.ApplyResources(this.addSignalPathToolStripMenuItem, "addSignalPathToolStripMenuItem");
            this.addSignalPathToolStripMenuItem.Name = "addSignalPathToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.addSignalPathToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.addSignalPathToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAddPath_Click);
            // 
            // toolStripSeparatorSignalPath
            // 
            this.toolStripSeparatorSignalPath.Name = "toolStripSeparatorSignalPath";
            resources.ApplyResources(this.toolStripSeparatorSignalPath, "toolStripSeparatorSignalPath");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorSignalPath, DalleVex.API.SequenceStepType.Unset);
            // 
            // addMeasurementToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.addMeasurementToolStripMenuItem, 102);
            resources.ApplyResources(this.addMeasurementToolStripMenuItem, "addMeasurementToolStripMenuItem");
            this.addMeasurementToolStripMenuItem.Name = "addMeasurementToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.addMeasurementToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.addMeasurementToolStripMenuItem.DropDownOpening += new System.EventHandler(this.AddMeasurementToolStripMenuItemOnDropDownOpening);
            // 
            // insertMeasurementBeforeSelectionToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.insertMeasurementBeforeSelectionToolStripMenuItem, 102);
            resources.ApplyResources(this.insertMeasurementBeforeSelectionToolStripMenuItem, "insertMeasurementBeforeSelectionToolStripMenuItem");
            this.insertMeasurementBeforeSelectionToolStripMenuItem.Name = "insertMeasurementBeforeSelectionToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.insertMeasurementBeforeSelectionToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.insertMeasurementBeforeSelectionToolStripMenuItem.DropDownOpening += new System.EventHandler(this.InsertMeasurementBeforeSelectionToolStripMenuItemOnDropDownOpening);
            // 
            // insertMeasurementAfterSelectionToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.insertMeasurementAfterSelectionToolStripMenuItem, 102);
            resources.ApplyResources(this.insertMeasurementAfterSelectionToolStripMenuItem, "insertMeasurementAfterSelectionToolStripMenuItem");
            this.insertMeasurementAfterSelectionToolStripMenuItem.Name = "insertMeasurementAfterSelectionToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.insertMeasurementAfterSelectionToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.insertMeasurementAfterSelectionToolStripMenuItem.DropDownOpening += new System.EventHandler(this.InsertMeasurementAfterSelectionToolStripMenuItemOnDropDownOpening);
            // 
            // toolStripSeparatorMeasurement
            // 
            this.toolStripSeparatorMeasurement.Name = "toolStripSeparatorMeasurement";
            resources.ApplyResources(this.toolStripSeparatorMeasurement, "toolStripSeparatorMeasurement");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorMeasurement, DalleVex.API.SequenceStepType.Unset);
            // 
            // addPrimaryResultToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.addPrimaryResultToolStripMenuItem, -1);
            this.addPrimaryResultToolStripMenuItem.Name = "addPrimaryResultToolStripMenuItem";
            resources.ApplyResources(this.addPrimaryResultToolStripMenuItem, "addPrimaryResultToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.addPrimaryResultToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            // 
            // addDerivedResultToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.addDerivedResultToolStripMenuItem, 48);
            resources.ApplyResources(this.addDerivedResultToolStripMenuItem, "addDerivedResultToolStripMenuItem");
            this.addDerivedResultToolStripMenuItem.Name = "addDerivedResultToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.addDerivedResultToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            // 
            // addCustomResultToolStripMenuItem
            // 
            this.addCustomResultToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customXYGraphToolStripMenuItem,
            this.customBarGraphToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.addCustomResultToolStripMenuItem, -1);
            this.addCustomResultToolStripMenuItem.Name = "addCustomResultToolStripMenuItem";
            resources.ApplyResources(this.addCustomResultToolStripMenuItem, "addCustomResultToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.addCustomResultToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.apContextMenuStrip1.SetImageIndex(this.customXYGraphToolStripMenuItem, -1);
            this.customXYGraphToolStripMenuItem.Name = "customXYGraphToolStripMenuItem";
            resources.ApplyResources(this.customXYGraphToolStripMenuItem, "customXYGraphToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.customXYGraphToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.customXYGraphToolStripMenuItem.Click += new System.EventHandler(this.customXYGraphToolStripMenuItem_Click);
            this.apContextMenuStrip1.SetImageIndex(this.customBarGraphToolStripMenuItem, -1);
            this.customBarGraphToolStripMenuItem.Name = "customBarGraphToolStripMenuItem";
            resources.ApplyResources(this.customBarGraphToolStripMenuItem, "customBarGraphToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.customBarGraphToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.customBarGraphToolStripMenuItem.Click += new System.EventHandler(this.customBarGraphToolStripMenuItem_Click);
            // 
            // goToSourceToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.goToSourceToolStripMenuItem, -1);
            this.goToSourceToolStripMenuItem.Name = "goToSourceToolStripMenuItem";
            resources.ApplyResources(this.goToSourceToolStripMenuItem, "goToSourceToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.goToSourceToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            // 
            // goToDerivedToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.goToDerivedToolStripMenuItem, -1);
            this.goToDerivedToolStripMenuItem.Name = "goToDerivedToolStripMenuItem";
            resources.ApplyResources(this.goToDerivedToolStripMenuItem, "goToDerivedToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.goToDerivedToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            // 
            // toolStripSeparatorResults
            // 
            this.toolStripSeparatorResults.Name = "toolStripSeparatorResults";
            resources.ApplyResources(this.toolStripSeparatorResults, "toolStripSeparatorResults");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorResults, DalleVex.API.SequenceStepType.Unset);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSignalPathToolStripMenuItem,
            this.deleteUncheckedSignalPathsToolStripMenuItem,
            this.deleteMeasurementToolStripMenuItem,
            this.deleteUncheckedMeasurementsToolStripMenuItem,
            this.deleteREsultToolStripMenuItem,
            this.deleteUncheckedResultsToolStripMenuItem,
            this.deleteSequenceStepToolStripMenuItem,
            this.deleteUncheckedSequenceStepsToolStripMenuItem});
            this.apContextMenuStrip1.SetImageIndex(this.deleteToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.apContextMenuStrip1.SetImageIndex(this.deleteSignalPathToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteSignalPathToolStripMenuItem, "deleteSignalPathToolStripMenuItem");
            this.deleteSignalPathToolStripMenuItem.Name = "deleteSignalPathToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteSignalPathToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteSignalPathToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDeletePath_Activate);
            this.apContextMenuStrip1.SetImageIndex(this.deleteUncheckedSignalPathsToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteUncheckedSignalPathsToolStripMenuItem, "deleteUncheckedSignalPathsToolStripMenuItem");
            this.deleteUncheckedSignalPathsToolStripMenuItem.Name = "deleteUncheckedSignalPathsToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteUncheckedSignalPathsToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteUncheckedSignalPathsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedSignalPathsToolStripMenuItem_Click);
            this.apContextMenuStrip1.SetImageIndex(this.deleteMeasurementToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteMeasurementToolStripMenuItem, "deleteMeasurementToolStripMenuItem");
            this.deleteMeasurementToolStripMenuItem.Name = "deleteMeasurementToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteMeasurementToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteMeasurementToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDeleteMeasurement_Activate);
            this.apContextMenuStrip1.SetImageIndex(this.deleteUncheckedMeasurementsToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteUncheckedMeasurementsToolStripMenuItem, "deleteUncheckedMeasurementsToolStripMenuItem");
            this.deleteUncheckedMeasurementsToolStripMenuItem.Name = "deleteUncheckedMeasurementsToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteUncheckedMeasurementsToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteUncheckedMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDeleteUncheckedMeasurements_Activate);
            this.apContextMenuStrip1.SetImageIndex(this.deleteREsultToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteREsultToolStripMenuItem, "deleteREsultToolStripMenuItem");
            this.deleteREsultToolStripMenuItem.Name = "deleteREsultToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteREsultToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteREsultToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDeleteResult_Activate);
            this.apContextMenuStrip1.SetImageIndex(this.deleteUncheckedResultsToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteUncheckedResultsToolStripMenuItem, "deleteUncheckedResultsToolStripMenuItem");
            this.deleteUncheckedResultsToolStripMenuItem.Name = "deleteUncheckedResultsToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteUncheckedResultsToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteUncheckedResultsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDeleteUnusedResults_Activate);
            this.apContextMenuStrip1.SetImageIndex(this.deleteSequenceStepToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteSequenceStepToolStripMenuItem, "deleteSequenceStepToolStripMenuItem");
            this.deleteSequenceStepToolStripMenuItem.Name = "deleteSequenceStepToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteSequenceStepToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteSequenceStepToolStripMenuItem.Click += new System.EventHandler(this.deleteSequenceStepToolStripMenuItem_Click);
            this.apContextMenuStrip1.SetImageIndex(this.deleteUncheckedSequenceStepsToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteUncheckedSequenceStepsToolStripMenuItem, "deleteUncheckedSequenceStepsToolStripMenuItem");
            this.deleteUncheckedSequenceStepsToolStripMenuItem.Name = "deleteUncheckedSequenceStepsToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteUncheckedSequenceStepsToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteUncheckedSequenceStepsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedSequenceStepsToolStripMenuItem_Click);
            // 
            // toolStripSeparatorDelete
            // 
            this.toolStripSeparatorDelete.Name = "toolStripSeparatorDelete";
            resources.ApplyResources(this.toolStripSeparatorDelete, "toolStripSeparatorDelete");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorDelete, DalleVex.API.SequenceStepType.Unset);
            // 
            // copyToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.copyToolStripMenuItem, 17);
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.copyToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemCopy_Activate);
            // 
            // pasteToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.pasteToolStripMenuItem, 61);
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.pasteToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemPaste_Activate);
            // 
            // toolStripSeparatorClipboard
            // 
            this.toolStripSeparatorClipboard.Name = "toolStripSeparatorClipboard";
            resources.ApplyResources(this.toolStripSeparatorClipboard, "toolStripSeparatorClipboard");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorClipboard, DalleVex.API.SequenceStepType.Unset);
            // 
            // checkAllToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.checkAllToolStripMenuItem, -1);
            this.checkAllToolStripMenuItem.Name = "checkAllToolStripMenuItem";
            resources.ApplyResources(this.checkAllToolStripMenuItem, "checkAllToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.checkAllToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.checkAllToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemCheckAll_Activate);
            // 
            // uncheckAllToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.uncheckAllToolStripMenuItem, -1);
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            resources.ApplyResources(this.uncheckAllToolStripMenuItem, "uncheckAllToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.uncheckAllToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.uncheckAllToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemUncheckAll_Activate);
            // 
            // toolStripSeparatorCheck
            // 
            this.toolStripSeparatorCheck.Name = "toolStripSeparatorCheck";
            resources.ApplyResources(this.toolStripSeparatorCheck, "toolStripSeparatorCheck");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorCheck, DalleVex.API.SequenceStepType.Unset);
            // 
            // expandAllToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.expandAllToolStripMenuItem, -1);
            this.expandAllToolStripMenuItem.Name = "expandAllToolStripMenuItem";
            resources.ApplyResources(this.expandAllToolStripMenuItem, "expandAllToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.expandAllToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.expandAllToolStripMenuItem.Click += new System.EventHandler(this.expandAllToolStripMenuItem_Click);
            // 
            // collapseAllToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.collapseAllToolStripMenuItem, -1);
            this.collapseAllToolStripMenuItem.Name = "collapseAllToolStripMenuItem";
            resources.ApplyResources(this.collapseAllToolStripMenuItem, "collapseAllToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.collapseAllToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.collapseAllToolStripMenuItem.Click += new System.EventHandler(this.collapseAllToolStripMenuItem_Click);
            // 
            // toolStripSeparatorExpandCollapse
            // 
            this.toolStripSeparatorExpandCollapse.Name = "toolStripSeparatorExpandCollapse";
            resources.ApplyResources(this.toolStripSeparatorExpandCollapse, "toolStripSeparatorExpandCollapse");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorExpandCollapse, DalleVex.API.SequenceStepType.Unset);
            // 
            // renameToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.renameToolStripMenuItem, -1);
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            resources.ApplyResources(this.renameToolStripMenuItem, "renameToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.renameToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemRename_Activate);
            // 
            // showReportToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.showReportToolStripMenuItem, 3);
            resources.ApplyResources(this.showReportToolStripMenuItem, "showReportToolStripMenuItem");
            this.showReportToolStripMenuItem.Name = "showReportToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.showReportToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.showReportToolStripMenuItem.Click += new System.EventHandler(this.showReportToolStripMenuItem_Click);
            // 
            // clearReportDataToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.clearReportDataToolStripMenuItem, 98);
            resources.ApplyResources(this.clearReportDataToolStripMenuItem, "clearReportDataToolStripMenuItem");
            this.clearReportDataToolStripMenuItem.Name = "clearReportDataToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.clearReportDataToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.clearReportDataToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemResetReport_Activate);
            // 
            // toolStripSeparatorRename
            // 
            this.toolStripSeparatorRename.Name = "toolStripSeparatorRename";
            resources.ApplyResources(this.toolStripSeparatorRename, "toolStripSeparatorRename");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorRename, DalleVex.API.SequenceStepType.Unset);
            // 
            // editPropertiesToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.editPropertiesToolStripMenuItem, 2);
            resources.ApplyResources(this.editPropertiesToolStripMenuItem, "editPropertiesToolStripMenuItem");
            this.editPropertiesToolStripMenuItem.Name = "editPropertiesToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.editPropertiesToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.editPropertiesToolStripMenuItem.Click += new System.EventHandler(this.editPropertiesToolStripMenuItem_Click);
            // 
            // projectSequencePropertiesToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.projectSequencePropertiesToolStripMenuItem, 2);
            resources.ApplyResources(this.projectSequencePropertiesToolStripMenuItem, "projectSequencePropertiesToolStripMenuItem");
            this.projectSequencePropertiesToolStripMenuItem.Name = "projectSequencePropertiesToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.projectSequencePropertiesToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.projectSequencePropertiesToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSequenceProperties_Activate);
            // 
            // toolStripSeparatorHelp
            // 
            this.toolStripSeparatorHelp.Name = "toolStripSeparatorHelp";
            resources.ApplyResources(this.toolStripSeparatorHelp, "toolStripSeparatorHelp");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorHelp, DalleVex.API.SequenceStepType.Unset);
            // 
            // helpToolStripMenuItem
            // 
            this.apContextMenuStrip1.SetImageIndex(this.helpToolStripMenuItem, -1);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.helpToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemHelp_Activate);
            // 
            // apToolStripActions
            // 
            this.imageManager1.SetAPImageList(this.apToolStripActions, "ImageManager");
            this.apToolStripActions.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripActions.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripActions.ClickThrough = true;
            this.apToolStripActions.ColorMode = DalleVex.Components.APColorMode.Light;
            this.helpContextProvider1.SetContextId(this.apToolStripActions, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.apToolStripActions.CustomImageList = null;
            this.apToolStripActions.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripActions.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripActions.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonStartSequence,
            this.toolStripSeparator3,
            this.toolStripButtonAddSignalPath,
            this.toolStripButtonAddMeasurement,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonCopy,
            this.toolStripButtonPaste});
            resources.ApplyResources(this.apToolStripActions, "apToolStripActions");
            this.apToolStripActions.Name = "apToolStripActions";
            this.apToolStripActions.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripActions.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripActions.DoubleClick += new System.EventHandler(this.apToolStripActions_DoubleClick);
            // 
            // toolStripButtonStartSequence
            // 
            this.toolStripButtonStartSequence.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStartSequence.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonStartSequence, "toolStripButtonStartSequence");
            this.apToolStripActions.SetImageIndex(this.toolStripButtonStartSequence, -1);
            this.toolStripButtonStartSequence.Name = "toolStripButtonStartSequence";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonStartSequence, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonStartSequence.Click += new System.EventHandler(this.buttonItemStartSequence_Activate);
            // 
            // toolStripSeparator3
            // 
            this.apToolStripActions.SetImageIndex(this.toolStripSeparator3, -1);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparator3, DalleVex.API.SequenceStepType.Unset);
            // 
            // toolStripButtonAddSignalPath
            // 
            this.toolStripButtonAddSignalPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddSignalPath.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAddSignalPath, "toolStripButtonAddSignalPath");
            this.apToolStripActions.SetImageIndex(this.toolStripButtonAddSignalPath, 101);
            this.toolStripButtonAddSignalPath.Name = "toolStripButtonAddSignalPath";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonAddSignalPath, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonAddSignalPath.Click += new System.EventHandler(this.buttonItemAddSignalPath_Activate);
            // 
            // toolStripButtonAddMeasurement
            // 
            this.toolStripButtonAddMeasurement.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddMeasurement.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAddMeasurement, "toolStripButtonAddMeasurement");
            this.apToolStripActions.SetImageIndex(this.toolStripButtonAddMeasurement, 102);
            this.toolStripButtonAddMeasurement.Name = "toolStripButtonAddMeasurement";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonAddMeasurement, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonAddMeasurement.Click += new System.EventHandler(this.buttonItemAddMeasurement_Activate);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.apToolStripActions.SetImageIndex(this.toolStripButtonDelete, 98);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonDelete, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonDelete.Click += new System.EventHandler(this.buttonItemDeleteMeasurement_Activate);
            // 
            // toolStripSeparator1
            // 
            this.apToolStripActions.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparator1, DalleVex.API.SequenceStepType.Unset);
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonCopy, "toolStripButtonCopy");
            this.apToolStripActions.SetImageIndex(this.toolStripButtonCopy, 17);
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonCopy, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonCopy.Click += new System.EventHandler(this.menuButtonItemCopy_Activate);
            // 
            // toolStripButtonPaste
            // 
            this.toolStripButtonPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPaste.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonPaste, "toolStripButtonPaste");
            this.apToolStripActions.SetImageIndex(this.toolStripButtonPaste, 61);
            this.toolStripButtonPaste.Name = "toolStripButtonPaste";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonPaste, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonPaste.Click += new System.EventHandler(this.menuButtonItemPaste_Activate);
            // 
            // apToolStripMain
            // 
            this.imageManager1.SetAPImageList(this.apToolStripMain, "ImageManager");
            this.apToolStripMain.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripMain.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStripMain.ClickThrough = true;
            this.apToolStripMain.ColorMode = DalleVex.Components.APColorMode.Window;
            this.helpContextProvider1.SetContextId(this.apToolStripMain, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.apToolStripMain.CustomImageList = null;
            resources.ApplyResources(this.apToolStripMain, "apToolStripMain");
            this.apToolStripMain.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.apToolStripMain.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.apToolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonHide,
            this.toolStripLabel1});
            this.apToolStripMain.Name = "apToolStripMain";
            this.apToolStripMain.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStripMain.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripButtonHide
            // 
            this.toolStripButtonHide.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHide.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonHide, "toolStripButtonHide");
            this.apToolStripMain.SetImageIndex(this.toolStripButtonHide, 182);
            this.toolStripButtonHide.Name = "toolStripButtonHide";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonHide, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonHide.Click += new System.EventHandler(this.buttonItemHide_Activate);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = System.Drawing.Color.White;
            this.apToolStripMain.SetImageIndex(this.toolStripLabel1, -1);
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripLabel1, DalleVex.API.SequenceStepType.Unset);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apContextMenuStripSteps
            // 
            this.imageManager1.SetAPImageList(this.apContextMenuStripSteps, "ImageManager");
            this.helpContextProvider1.SetContextId(this.apContextMenuStripSteps, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.apContextMenuStripSteps.CustomImageList = null;
            this.apContextMenuStripSteps.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStepToolStripMenuItem,
            this.toolStripSeparator18,
            this.copyStepToolStripMenuItem,
            this.toolStripMenuItemCopyMultipleSteps,
            this.pasteStepToolStripMenuItem,
            this.deleteStepToolStripMenuItem,
            this.deleteUncheckedStepsToolStripMenuItem,
            this.toolStripSeparator5,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripSeparator6,
            this.editStepPropertiesToolStripMenuItem,
            this.toolStripSeparatorHelpSteps,
            this.helpStepsToolStripMenuItem});
            this.apContextMenuStripSteps.Name = "apContextMenuStripSteps";
            resources.ApplyResources(this.apContextMenuStripSteps, "apContextMenuStripSteps");
            this.apContextMenuStripSteps.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.apContextMenuStripSteps_Closed);
            this.apContextMenuStripSteps.Opening += new System.ComponentModel.CancelEventHandler(this.apContextMenuStripSteps_Opening);
            // 
            // addStepToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.addStepToolStripMenuItem, 107);
            resources.ApplyResources(this.addStepToolStripMenuItem, "addStepToolStripMenuItem");
            this.addStepToolStripMenuItem.Name = "addStepToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.addStepToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparator18, DalleVex.API.SequenceStepType.Unset);
            // 
            // copyStepToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.copyStepToolStripMenuItem, 17);
            resources.ApplyResources(this.copyStepToolStripMenuItem, "copyStepToolStripMenuItem");
            this.copyStepToolStripMenuItem.Name = "copyStepToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.copyStepToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.copyStepToolStripMenuItem.Click += new System.EventHandler(this.copyStepToolStripMenuItem_Click);
            // 
            // toolStripMenuItemCopyMultipleSteps
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.toolStripMenuItemCopyMultipleSteps, 17);
            resources.ApplyResources(this.toolStripMenuItemCopyMultipleSteps, "toolStripMenuItemCopyMultipleSteps");
            this.toolStripMenuItemCopyMultipleSteps.Name = "toolStripMenuItemCopyMultipleSteps";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripMenuItemCopyMultipleSteps, DalleVex.API.SequenceStepType.Unset);
            this.toolStripMenuItemCopyMultipleSteps.Click += new System.EventHandler(this.toolStripMenuItemCopyMultipleSteps_Click);
            // 
            // pasteStepToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.pasteStepToolStripMenuItem, 61);
            resources.ApplyResources(this.pasteStepToolStripMenuItem, "pasteStepToolStripMenuItem");
            this.pasteStepToolStripMenuItem.Name = "pasteStepToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.pasteStepToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.pasteStepToolStripMenuItem.Click += new System.EventHandler(this.pasteStepToolStripMenuItem_Click);
            // 
            // deleteStepToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.deleteStepToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteStepToolStripMenuItem, "deleteStepToolStripMenuItem");
            this.deleteStepToolStripMenuItem.Name = "deleteStepToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteStepToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteStepToolStripMenuItem.Click += new System.EventHandler(this.deleteStepToolStripMenuItem_Click);
            // 
            // deleteUncheckedStepsToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.deleteUncheckedStepsToolStripMenuItem, 98);
            resources.ApplyResources(this.deleteUncheckedStepsToolStripMenuItem, "deleteUncheckedStepsToolStripMenuItem");
            this.deleteUncheckedStepsToolStripMenuItem.Name = "deleteUncheckedStepsToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.deleteUncheckedStepsToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.deleteUncheckedStepsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedStepsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparator5, DalleVex.API.SequenceStepType.Unset);
            // 
            // moveUpToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.moveUpToolStripMenuItem, 99);
            resources.ApplyResources(this.moveUpToolStripMenuItem, "moveUpToolStripMenuItem");
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.moveUpToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.moveDownToolStripMenuItem, 100);
            resources.ApplyResources(this.moveDownToolStripMenuItem, "moveDownToolStripMenuItem");
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.moveDownToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparator6, DalleVex.API.SequenceStepType.Unset);
            // 
            // editStepPropertiesToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.editStepPropertiesToolStripMenuItem, 2);
            resources.ApplyResources(this.editStepPropertiesToolStripMenuItem, "editStepPropertiesToolStripMenuItem");
            this.editStepPropertiesToolStripMenuItem.Name = "editStepPropertiesToolStripMenuItem";
            this.sequenceStepMenuProvider1.SetStepType(this.editStepPropertiesToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.editStepPropertiesToolStripMenuItem.Click += new System.EventHandler(this.buttonItemEdit_Activate);
            // 
            // toolStripSeparatorHelpSteps
            // 
            this.toolStripSeparatorHelpSteps.Name = "toolStripSeparatorHelpSteps";
            resources.ApplyResources(this.toolStripSeparatorHelpSteps, "toolStripSeparatorHelpSteps");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripSeparatorHelpSteps, DalleVex.API.SequenceStepType.Unset);
            // 
            // helpStepsToolStripMenuItem
            // 
            this.apContextMenuStripSteps.SetImageIndex(this.helpStepsToolStripMenuItem, -1);
            this.helpStepsToolStripMenuItem.Name = "helpStepsToolStripMenuItem";
            resources.ApplyResources(this.helpStepsToolStripMenuItem, "helpStepsToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.helpStepsToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.helpStepsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemHelp_Activate);
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, "ImageManager");
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Light;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelGroup,
            this.toolStripComboBoxGroup,
            this.toolStripButtonEditGroup,
            this.toolStripButtonLock,
            this.toolStripButtonUnlock,
            this.toolStripDropDownButtonHelp});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripLabelGroup
            // 
            this.toolStripLabelGroup.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelGroup, -1);
            this.toolStripLabelGroup.Name = "toolStripLabelGroup";
            resources.ApplyResources(this.toolStripLabelGroup, "toolStripLabelGroup");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripLabelGroup, DalleVex.API.SequenceStepType.Unset);
            // 
            // toolStripComboBoxGroup
            // 
            this.toolStripComboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxGroup, -1);
            this.toolStripComboBoxGroup.Name = "toolStripComboBoxGroup";
            resources.ApplyResources(this.toolStripComboBoxGroup, "toolStripComboBoxGroup");
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripComboBoxGroup, DalleVex.API.SequenceStepType.Unset);
            this.toolStripComboBoxGroup.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxGroup_SelectedIndexChanged);
            // 
            // toolStripButtonEditGroup
            // 
            this.toolStripButtonEditGroup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEditGroup.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonEditGroup, "toolStripButtonEditGroup");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonEditGroup, 2);
            this.toolStripButtonEditGroup.Name = "toolStripButtonEditGroup";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonEditGroup, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonEditGroup.Click += new System.EventHandler(this.toolStripButtonEditGroup_Click);
            // 
            // toolStripButtonLock
            // 
            this.toolStripButtonLock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonLock, "toolStripButtonLock");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonLock, 53);
            this.toolStripButtonLock.Name = "toolStripButtonLock";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonLock, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonLock.Click += new System.EventHandler(this.toolStripButtonLock_Click);
            // 
            // toolStripButtonUnlock
            // 
            this.toolStripButtonUnlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUnlock.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonUnlock, "toolStripButtonUnlock");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonUnlock, 52);
            this.toolStripButtonUnlock.Name = "toolStripButtonUnlock";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripButtonUnlock, DalleVex.API.SequenceStepType.Unset);
            this.toolStripButtonUnlock.Click += new System.EventHandler(this.toolStripButtonUnlock_Click);
            // 
            // toolStripDropDownButtonHelp
            // 
            this.toolStripDropDownButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sequencerHelpToolStripMenuItem,
            this.navigatorHelpToolStripMenuItem});
            this.toolStripDropDownButtonHelp.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonHelp, 41);
            resources.ApplyResources(this.toolStripDropDownButtonHelp, "toolStripDropDownButtonHelp");
            this.toolStripDropDownButtonHelp.Name = "toolStripDropDownButtonHelp";
            this.sequenceStepMenuProvider1.SetStepType(this.toolStripDropDownButtonHelp, DalleVex.API.SequenceStepType.Unset);
            // 
            // sequencerHelpToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.sequencerHelpToolStripMenuItem, -1);
            this.sequencerHelpToolStripMenuItem.Name = "sequencerHelpToolStripMenuItem";
            resources.ApplyResources(this.sequencerHelpToolStripMenuItem, "sequencerHelpToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.sequencerHelpToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.sequencerHelpToolStripMenuItem.Click += new System.EventHandler(this.sequencerHelpToolStripMenuItem_Click);
            // 
            // navigatorHelpToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.navigatorHelpToolStripMenuItem, -1);
            this.navigatorHelpToolStripMenuItem.Name = "navigatorHelpToolStripMenuItem";
            resources.ApplyResources(this.navigatorHelpToolStripMenuItem, "navigatorHelpToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.navigatorHelpToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            this.navigatorHelpToolStripMenuItem.Click += new System.EventHandler(this.navigatorHelpToolStripMenuItem_Click);
            // 
            // treeViewTests
            // 
            this.treeViewTests.AllowDrop = true;
            this.imageManager1.SetAPImageList(this.treeViewTests, "ImageManager");
            this.treeViewTests.BackColor = System.Drawing.SystemColors.Window;
            this.treeViewTests.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewTests.CheckBoxes = true;
            this.helpContextProvider1.SetContextId(this.treeViewTests, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.treeViewTests.ContextMenuStrip = this.apContextMenuStrip1;
            resources.ApplyResources(this.treeViewTests, "treeViewTests");
            this.treeViewTests.FullRowSelect = true;
            this.treeViewTests.LabelEdit = true;
            this.treeViewTests.Name = "treeViewTests";
            this.treeViewTests.StateImageList = this.imageListTreeState;
            this.treeViewTests.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewTests_BeforeLabelEdit);
            this.treeViewTests.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeViewTests_AfterLabelEdit);
            this.treeViewTests.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTests_BeforeCheck);
            this.treeViewTests.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTests_AfterCheck);
            this.treeViewTests.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewTests_BeforeSelect);
            this.treeViewTests.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewTests_AfterSelect);
            this.treeViewTests.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTests_NodeMouseClick);
            this.treeViewTests.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewTests_NodeMouseDoubleClick);
            this.treeViewTests.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewTests_KeyDown);
            this.treeViewTests.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.treeViewTests_PreviewKeyDown);
            // 
            // imageListTreeState
            // 
            this.imageListTreeState.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageListTreeState, "imageListTreeState");
            this.imageListTreeState.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // inserthereToolStripMenuItem
            // 
            this.inserthereToolStripMenuItem.Name = "inserthereToolStripMenuItem";
            resources.ApplyResources(this.inserthereToolStripMenuItem, "inserthereToolStripMenuItem");
            this.sequenceStepMenuProvider1.SetStepType(this.inserthereToolStripMenuItem, DalleVex.API.SequenceStepType.Unset);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, default(DalleVex.FenmeVio.UserModel.HelpContextId));
            this.Controls.Add(this.treeViewTests);
            this.Controls.Add(this.apToolStripActions);
            this.Controls.Add(this.apToolStrip1);
            this.Controls.Add(this.apToolStripMain);
            this.Name = "ProjectTree";
            this.apContextMenuStrip1.ResumeLayout(false);
            this.apToolStripActions.ResumeLayout(false);
            this.apToolStripActions.PerformLayout();
            this.apToolStripMain.ResumeLayout(false);
            this.apToolStripMain.PerformLayout();
            this.apContextMenuStripSteps.ResumeLayout(false);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
