using System;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Forms {
	internal partial class MainForm : Form, API.Internal.IStatusBar, API.Internal.IMenuBar, API.Internal.IToolBar, Common.IInvoker {

        #region Window Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panelFrame = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripStatusLabelStatusMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.openProjectDialog = new System.Windows.Forms.OpenFileDialog();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apMenuStrip1 = new DalleVex.Components.APMenuStrip(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorOpenProject = new System.Windows.Forms.ToolStripSeparator();
            this.lockProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unlockProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorLockUnlock = new System.Windows.Forms.ToolStripSeparator();
            this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProjectAsTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manageProjectTemplatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.manageAttachedProjectItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.importGraphDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportGraphDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorImportExport = new System.Windows.Forms.ToolStripSeparator();
            this.operatingModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.benchTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorOperatingMode = new System.Windows.Forms.ToolStripSeparator();
            this.recentProjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scopeMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fFTSpectrumMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metersMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auxControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hDMIMetadataAndCECToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bluetoothMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bt5MonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDMControlCodesVDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialReferenceClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analogSineGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSignalMonitors = new System.Windows.Forms.ToolStripSeparator();
            this.hideNavigatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showNavigatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showSelectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorHideShowSequenceItems = new System.Windows.Forms.ToolStripSeparator();
            this.turnMonitorsOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnMonitorsOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMenuAudibleMonitor = new System.Windows.Forms.ToolStripSeparator();
            this.audibleSignalMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audibleMonitorSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.audibleMonitorOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.audibleMonitorOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.measurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.analyzeFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMeasurements = new System.Windows.Forms.ToolStripSeparator();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorSignalPath = new System.Windows.Forms.ToolStripSeparator();
            this.addMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMeasurementBeforeSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertMeasurementAfterSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMeasurement = new System.Windows.Forms.ToolStripSeparator();
            this.addPrimaryResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDerivedResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCustomResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xYGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToDerivedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorResult = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedSignalPathsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedMeasurementsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedResultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delteSequenceStepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteUncheckedSequenceStepsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDelete = new System.Windows.Forms.ToolStripSeparator();
            this.startSequenceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSelectedSignalPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSelectedMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startSequenceFromSelectedMeasurementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorStart = new System.Windows.Forms.ToolStripSeparator();
            this.editReportPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editDataOutputPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorProperties = new System.Windows.Forms.ToolStripSeparator();
            this.projectSequencePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sequencePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpOnThisTopicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLicenseSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripDropDownButtonNewProject = new System.Windows.Forms.ToolStripSplitButton();
            this.newDefaultProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newProjectFromTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonOpenProject = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonProjectSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorMonitors = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonScopeMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonFftMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMetersMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAuxControl = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonStatusBitsMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHdmiAudioInfoFramesMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBluetoothMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonBt5Monitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPdmMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSerialRefClock = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAnalogMonitor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorAudibleMonitor = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripButtonAudibleMonitorSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAudibleMonitorOnOff = new System.Windows.Forms.ToolStripButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialogLicenseFiles = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.apMenuStrip1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelFrame
            // 
            this.panelFrame.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.helpContextProvider1.SetContextId(this.panelFrame, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFrame.Location = new System.Drawing.Point(0, 50);
            this.panelFrame.Name = "panelFrame";
            this.helpProvider1.SetShowHelp(this.panelFrame, false);
            this.panelFrame.Size = new System.Drawing.Size(1350, 731);
            this.panelFrame.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.imageManager1.SetAPImageList(this.statusStrip1, "(none)");
            this.helpContextProvider1.SetContextId(this.statusStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Status_Bar_);
            this.statusStrip1.ContextMenuStrip = this.contextMenuStrip1;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelStatusMessage,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 781);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.helpProvider1.SetShowHelp(this.statusStrip1, true);
            this.statusStrip1.Size = new System.Drawing.Size(1350, 22);
            this.statusStrip1.TabIndex = 20;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // contextMenuStrip1
            // 
            this.imageManager1.SetAPImageList(this.contextMenuStrip1, "(none)");
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(100, 26);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(99, 22);
            this.helpToolStripMenuItem1.Text = "&Help";
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // toolStripStatusLabelStatusMessage
            // 
            this.toolStripStatusLabelStatusMessage.Name = "toolStripStatusLabelStatusMessage";
            this.toolStripStatusLabelStatusMessage.Size = new System.Drawing.Size(1333, 17);
            this.toolStripStatusLabelStatusMessage.Spring = true;
            this.toolStripStatusLabelStatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(175, 18);
            this.toolStripProgressBar1.Visible = false;
            // 
            // openProjectDialog
            // 
            this.openProjectDialog.DefaultExt = "approj";
            this.openProjectDialog.Filter = "All TelviRix Projects (*.approj,*.approjx)|*.approjx;*.approj|TelviRix Projects (*.approjx)|" +
    "*.approjx|TelviRix XML Projects  (*.approj)|*.approj|All Files (*.*)|*.*";
            this.openProjectDialog.Title = "Open Project";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // helpContextProvider1
            // 
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // apMenuStrip1
            // 
            this.imageManager1.SetAPImageList(this.apMenuStrip1, "ImageManager");
            this.apMenuStrip1.ColorMode = DalleVex.Components.APColorMode.Dark;
            this.helpContextProvider1.SetContextId(this.apMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apMenuStrip1.CustomImageList = null;
            this.apMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.apMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.measurementsToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.internalToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.apMenuStrip1.Location = new System.Drawing.Point(0, 0);
            this.apMenuStrip1.Name = "apMenuStrip1";
            this.apMenuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.apMenuStrip1.Size = new System.Drawing.Size(1350, 25);
            this.apMenuStrip1.TabIndex = 22;
            this.apMenuStrip1.Text = "apMenuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newProjectToolStripMenuItem,
            this.toolStripSeparator15,
            this.openProjectToolStripMenuItem,
            this.toolStripSeparatorOpenProject,
            this.lockProjectToolStripMenuItem,
            this.unlockProjectToolStripMenuItem,
            this.toolStripSeparatorLockUnlock,
            this.saveProjectToolStripMenuItem,
            this.saveProjectAsToolStripMenuItem,
            this.saveProjectAsTemplateToolStripMenuItem,
            this.manageProjectTemplatesToolStripMenuItem,
            this.toolStripSeparator18,
            this.manageAttachedProjectItemsToolStripMenuItem,
            this.toolStripSeparator19,
            this.importGraphDataToolStripMenuItem,
            this.exportGraphDataToolStripMenuItem,
            this.toolStripSeparatorImportExport,
            this.operatingModeToolStripMenuItem,
            this.toolStripSeparatorOperatingMode,
            this.recentProjectsToolStripMenuItem,
            this.toolStripSeparator21,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.fileToolStripMenuItem, -1);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(42, 21);
            this.fileToolStripMenuItem.Text = "&File";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // newProjectToolStripMenuItem
            // 
            this.newProjectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.newProjectToolStripMenuItem.ImageIndex = 15;
            this.apMenuStrip1.SetImageIndex(this.newProjectToolStripMenuItem, 15);
            this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
            this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.newProjectToolStripMenuItem.Text = "&New Project...";
            this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.cmdNewProject_Activate);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparator15, -1);
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(278, 6);
            // 
            // openProjectToolStripMenuItem
            // 
            this.openProjectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.openProjectToolStripMenuItem.ImageIndex = 19;
            this.apMenuStrip1.SetImageIndex(this.openProjectToolStripMenuItem, 19);
            this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
            this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.openProjectToolStripMenuItem.Text = "&Open Project...";
            this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemOpenProject_Activate);
            // 
            // toolStripSeparatorOpenProject
            // 
            this.toolStripSeparatorOpenProject.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorOpenProject, -1);
            this.toolStripSeparatorOpenProject.Name = "toolStripSeparatorOpenProject";
            this.toolStripSeparatorOpenProject.Size = new System.Drawing.Size(278, 6);
            // 
            // lockProjectToolStripMenuItem
            // 
            this.lockProjectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.lockProjectToolStripMenuItem.ImageIndex = 53;
            this.apMenuStrip1.SetImageIndex(this.lockProjectToolStripMenuItem, 53);
            this.lockProjectToolStripMenuItem.Name = "lockProjectToolStripMenuItem";
            this.lockProjectToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.lockProjectToolStripMenuItem.Text = "&Lock Project...";
            this.lockProjectToolStripMenuItem.Click += new System.EventHandler(this.lockProjectToolStripMenuItem_Click);
            // 
            // unlockProjectToolStripMenuItem
            // 
            this.unlockProjectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.unlockProjectToolStripMenuItem.ImageIndex = 52;
            this.apMenuStrip1.SetImageIndex(this.unlockProjectToolStripMenuItem, 52);
            this.unlockProjectToolStripMenuItem.Name = "unlockProjectToolStripMenuItem";
            this.unlockProjectToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.unlockProjectToolStripMenuItem.Text = "Unloc&k Project...";
            this.unlockProjectToolStripMenuItem.Click += new System.EventHandler(this.unlockProjectToolStripMenuItem_Click);
            // 
            // toolStripSeparatorLockUnlock
            // 
            this.toolStripSeparatorLockUnlock.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorLockUnlock, -1);
            this.toolStripSeparatorLockUnlock.Name = "toolStripSeparatorLockUnlock";
            this.toolStripSeparatorLockUnlock.Size = new System.Drawing.Size(278, 6);
            // 
            // saveProjectToolStripMenuItem
            // 
            this.saveProjectToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.saveProjectToolStripMenuItem.ImageIndex = 18;
            this.apMenuStrip1.SetImageIndex(this.saveProjectToolStripMenuItem, 18);
            this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
            this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.saveProjectToolStripMenuItem.Text = "&Save Project";
            this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.menuItemSave_Activate);
            // 
            // saveProjectAsToolStripMenuItem
            // 
            this.saveProjectAsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.saveProjectAsToolStripMenuItem, -1);
            this.saveProjectAsToolStripMenuItem.Name = "saveProjectAsToolStripMenuItem";
            this.saveProjectAsToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.saveProjectAsToolStripMenuItem.Text = "Save Project &As...";
            this.saveProjectAsToolStripMenuItem.Click += new System.EventHandler(this.menuItemSaveAs_Activate);
            // 
            // saveProjectAsTemplateToolStripMenuItem
            // 
            this.saveProjectAsTemplateToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.saveProjectAsTemplateToolStripMenuItem, -1);
            this.saveProjectAsTemplateToolStripMenuItem.Name = "saveProjectAsTemplateToolStripMenuItem";
            this.saveProjectAsTemplateToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.saveProjectAsTemplateToolStripMenuItem.Text = "Save Project As &Template";
            this.saveProjectAsTemplateToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSaveAsTemplate_Activate);
            // 
            // manageProjectTemplatesToolStripMenuItem
            // 
            this.manageProjectTemplatesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.manageProjectTemplatesToolStripMenuItem, -1);
            this.manageProjectTemplatesToolStripMenuItem.Name = "manageProjectTemplatesToolStripMenuItem";
            this.manageProjectTemplatesToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.manageProjectTemplatesToolStripMenuItem.Text = "&Manage Project Templates...";
            this.manageProjectTemplatesToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemManageProjectTemplates_Activate);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparator18, -1);
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(278, 6);
            // 
            // manageAttachedProjectItemsToolStripMenuItem
            // 
            this.manageAttachedProjectItemsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.manageAttachedProjectItemsToolStripMenuItem, -1);
            this.manageAttachedProjectItemsToolStripMenuItem.Name = "manageAttachedProjectItemsToolStripMenuItem";
            this.manageAttachedProjectItemsToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.manageAttachedProjectItemsToolStripMenuItem.Text = "Manage Atta&ched Project Items...";
            this.manageAttachedProjectItemsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonManageAttachedProjectItems_Activate);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparator19, -1);
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(278, 6);
            // 
            // importGraphDataToolStripMenuItem
            // 
            this.importGraphDataToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.importGraphDataToolStripMenuItem.ImageIndex = 77;
            this.apMenuStrip1.SetImageIndex(this.importGraphDataToolStripMenuItem, 77);
            this.importGraphDataToolStripMenuItem.Name = "importGraphDataToolStripMenuItem";
            this.importGraphDataToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.importGraphDataToolStripMenuItem.Text = "&Import Graph Data...";
            this.importGraphDataToolStripMenuItem.Click += new System.EventHandler(this.importGraphDataToolStripMenuItem_Click);
            // 
            // exportGraphDataToolStripMenuItem
            // 
            this.exportGraphDataToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.exportGraphDataToolStripMenuItem.ImageIndex = 70;
            this.apMenuStrip1.SetImageIndex(this.exportGraphDataToolStripMenuItem, 70);
            this.exportGraphDataToolStripMenuItem.Name = "exportGraphDataToolStripMenuItem";
            this.exportGraphDataToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.exportGraphDataToolStripMenuItem.Text = "&Export Graph Data...";
            this.exportGraphDataToolStripMenuItem.Click += new System.EventHandler(this.exportGraphDataToolStripMenuItem_Click);
            // 
            // toolStripSeparatorImportExport
            // 
            this.toolStripSeparatorImportExport.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorImportExport, -1);
            this.toolStripSeparatorImportExport.Name = "toolStripSeparatorImportExport";
            this.toolStripSeparatorImportExport.Size = new System.Drawing.Size(278, 6);
            // 
            // operatingModeToolStripMenuItem
            // 
            this.operatingModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.benchTestToolStripMenuItem,
            this.sequenceToolStripMenuItem});
            this.operatingModeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.operatingModeToolStripMenuItem, -1);
            this.operatingModeToolStripMenuItem.Name = "operatingModeToolStripMenuItem";
            this.operatingModeToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.operatingModeToolStripMenuItem.Text = "&Operating Mode";
            this.operatingModeToolStripMenuItem.DropDownOpening += new System.EventHandler(this.operatingModeToolStripMenuItem_DropDownOpening);
            // 
            // benchTestToolStripMenuItem
            // 
            this.benchTestToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.benchTestToolStripMenuItem, -1);
            this.benchTestToolStripMenuItem.Name = "benchTestToolStripMenuItem";
            this.benchTestToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.benchTestToolStripMenuItem.Text = "&Bench Mode";
            this.benchTestToolStripMenuItem.Click += new System.EventHandler(this.benchTestToolStripMenuItem_Click);
            // 
            // sequenceToolStripMenuItem
            // 
            this.sequenceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.sequenceToolStripMenuItem, -1);
            this.sequenceToolStripMenuItem.Name = "sequenceToolStripMenuItem";
            this.sequenceToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.sequenceToolStripMenuItem.Text = "&Sequence Mode";
            this.sequenceToolStripMenuItem.Click += new System.EventHandler(this.sequenceToolStripMenuItem_Click);
            // 
            // toolStripSeparatorOperatingMode
            // 
            this.toolStripSeparatorOperatingMode.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorOperatingMode, -1);
            this.toolStripSeparatorOperatingMode.Name = "toolStripSeparatorOperatingMode";
            this.toolStripSeparatorOperatingMode.Size = new System.Drawing.Size(278, 6);
            // 
            // recentProjectsToolStripMenuItem
            // 
            this.recentProjectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noneToolStripMenuItem});
            this.recentProjectsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.recentProjectsToolStripMenuItem, -1);
            this.recentProjectsToolStripMenuItem.Name = "recentProjectsToolStripMenuItem";
            this.recentProjectsToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.recentProjectsToolStripMenuItem.Text = "&Recent Projects";
            this.recentProjectsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.recentProjectsToolStripMenuItem_DropDownOpening);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Enabled = false;
            this.noneToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.noneToolStripMenuItem, -1);
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.noneToolStripMenuItem.Text = "(none)";
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparator21, -1);
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(278, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.exitToolStripMenuItem, -1);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scopeMonitorToolStripMenuItem,
            this.fFTSpectrumMonitorToolStripMenuItem,
            this.metersMonitorToolStripMenuItem,
            this.auxControlToolStripMenuItem,
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem,
            this.hDMIMetadataAndCECToolStripMenuItem,
            this.bluetoothMonitorToolStripMenuItem,
            this.bt5MonitorToolStripMenuItem,
            this.pDMControlCodesVDDToolStripMenuItem,
            this.serialReferenceClockToolStripMenuItem,
            this.analogSineGeneratorToolStripMenuItem,
            this.toolStripSeparatorSignalMonitors,
            this.hideNavigatorToolStripMenuItem,
            this.showNavigatorToolStripMenuItem,
            this.hideSelectorToolStripMenuItem,
            this.showSelectorToolStripMenuItem,
            this.toolStripSeparatorHideShowSequenceItems,
            this.turnMonitorsOnToolStripMenuItem,
            this.turnMonitorsOffToolStripMenuItem,
            this.toolStripSeparatorMenuAudibleMonitor,
            this.audibleSignalMonitorToolStripMenuItem});
            this.viewToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.viewToolStripMenuItem, -1);
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(50, 21);
            this.viewToolStripMenuItem.Text = "&View";
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            // 
            // scopeMonitorToolStripMenuItem
            // 
            this.scopeMonitorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.scopeMonitorToolStripMenuItem.ImageIndex = 40;
            this.apMenuStrip1.SetImageIndex(this.scopeMonitorToolStripMenuItem, 40);
            this.scopeMonitorToolStripMenuItem.Name = "scopeMonitorToolStripMenuItem";
            this.scopeMonitorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.scopeMonitorToolStripMenuItem.Text = "&Scope Monitor";
            this.scopeMonitorToolStripMenuItem.Click += new System.EventHandler(this.scopeMonitorToolStripMenuItem_Click);
            // 
            // fFTSpectrumMonitorToolStripMenuItem
            // 
            this.fFTSpectrumMonitorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.fFTSpectrumMonitorToolStripMenuItem.ImageIndex = 8;
            this.apMenuStrip1.SetImageIndex(this.fFTSpectrumMonitorToolStripMenuItem, 8);
            this.fFTSpectrumMonitorToolStripMenuItem.Name = "fFTSpectrumMonitorToolStripMenuItem";
            this.fFTSpectrumMonitorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.fFTSpectrumMonitorToolStripMenuItem.Text = "&FFT Spectrum Monitor";
            this.fFTSpectrumMonitorToolStripMenuItem.Click += new System.EventHandler(this.fFTSpectrumMonitorToolStripMenuItem_Click);
            // 
            // metersMonitorToolStripMenuItem
            // 
            this.metersMonitorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.metersMonitorToolStripMenuItem.ImageIndex = 9;
            this.apMenuStrip1.SetImageIndex(this.metersMonitorToolStripMenuItem, 9);
            this.metersMonitorToolStripMenuItem.Name = "metersMonitorToolStripMenuItem";
            this.metersMonitorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.metersMonitorToolStripMenuItem.Text = "M&eters Monitor";
            this.metersMonitorToolStripMenuItem.Click += new System.EventHandler(this.metersMonitorToolStripMenuItem_Click);
            // 
            // auxControlToolStripMenuItem
            // 
            this.auxControlToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.auxControlToolStripMenuItem.ImageIndex = 121;
            this.apMenuStrip1.SetImageIndex(this.auxControlToolStripMenuItem, 121);
            this.auxControlToolStripMenuItem.Name = "auxControlToolStripMenuItem";
            this.auxControlToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.auxControlToolStripMenuItem.Text = "Au&x Control";
            this.auxControlToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAuxControl_Click);
            // 
            // metadataMonitorStatusBitsUserBitsToolStripMenuItem
            // 
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem.ImageIndex = 119;
            this.apMenuStrip1.SetImageIndex(this.metadataMonitorStatusBitsUserBitsToolStripMenuItem, 119);
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem.Name = "metadataMonitorStatusBitsUserBitsToolStripMenuItem";
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem.Text = "Metadata Monitor: Status &Bits/User Bits";
            this.metadataMonitorStatusBitsUserBitsToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonStatusBitsMonitor_Click);
            // 
            // hDMIMetadataAndCECToolStripMenuItem
            // 
            this.hDMIMetadataAndCECToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.hDMIMetadataAndCECToolStripMenuItem.ImageIndex = 120;
            this.apMenuStrip1.SetImageIndex(this.hDMIMetadataAndCECToolStripMenuItem, 120);
            this.hDMIMetadataAndCECToolStripMenuItem.Name = "hDMIMetadataAndCECToolStripMenuItem";
            this.hDMIMetadataAndCECToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.hDMIMetadataAndCECToolStripMenuItem.Text = "&HDMI: Metadata and CEC";
            this.hDMIMetadataAndCECToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonHdmiAudioInfoFramesMonitor_Click);
            // 
            // bluetoothMonitorToolStripMenuItem
            // 
            this.bluetoothMonitorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.bluetoothMonitorToolStripMenuItem.ImageIndex = 136;
            this.apMenuStrip1.SetImageIndex(this.bluetoothMonitorToolStripMenuItem, 136);
            this.bluetoothMonitorToolStripMenuItem.Name = "bluetoothMonitorToolStripMenuItem";
            this.bluetoothMonitorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.bluetoothMonitorToolStripMenuItem.Text = "Blue&tooth Monitor";
            this.bluetoothMonitorToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonBluetoothMonitor_Click);
            // 
            // bt5MonitorToolStripMenuItem
            // 
            this.bt5MonitorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.bt5MonitorToolStripMenuItem.ImageIndex = 136;
            this.apMenuStrip1.SetImageIndex(this.bt5MonitorToolStripMenuItem, 136);
            this.bt5MonitorToolStripMenuItem.Name = "bt5MonitorToolStripMenuItem";
            this.bt5MonitorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.bt5MonitorToolStripMenuItem.Text = "Blue&tooth 5 Monitor";
            this.bt5MonitorToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonBt5Monitor_Click);
            // 
            // pDMControlCodesVDDToolStripMenuItem
            // 
            this.pDMControlCodesVDDToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.pDMControlCodesVDDToolStripMenuItem.ImageIndex = 169;
            this.apMenuStrip1.SetImageIndex(this.pDMControlCodesVDDToolStripMenuItem, 169);
            this.pDMControlCodesVDDToolStripMenuItem.Name = "pDMControlCodesVDDToolStripMenuItem";
            this.pDMControlCodesVDDToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.pDMControlCodesVDDToolStripMenuItem.Text = "&PDM Control Codes/VDD";
            this.pDMControlCodesVDDToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonPdmMonitor_Click);
            // 
            // serialReferenceClockToolStripMenuItem
            // 
            this.serialReferenceClockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.serialReferenceClockToolStripMenuItem.ImageIndex = 174;
            this.apMenuStrip1.SetImageIndex(this.serialReferenceClockToolStripMenuItem, 174);
            this.serialReferenceClockToolStripMenuItem.Name = "serialReferenceClockToolStripMenuItem";
            this.serialReferenceClockToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.serialReferenceClockToolStripMenuItem.Text = "Serial Reference &Clock";
            this.serialReferenceClockToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonSerialRefClock_Click);
            // 
            // analogSineGeneratorToolStripMenuItem
            // 
            this.analogSineGeneratorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.analogSineGeneratorToolStripMenuItem.ImageIndex = 195;
            this.apMenuStrip1.SetImageIndex(this.analogSineGeneratorToolStripMenuItem, 195);
            this.analogSineGeneratorToolStripMenuItem.Name = "analogSineGeneratorToolStripMenuItem";
            this.analogSineGeneratorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.analogSineGeneratorToolStripMenuItem.Text = "Analog Sine &Generator";
            this.analogSineGeneratorToolStripMenuItem.Click += new System.EventHandler(this.toolStripButtonAnalogMonitor_Click);
            // 
            // toolStripSeparatorSignalMonitors
            // 
            this.toolStripSeparatorSignalMonitors.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorSignalMonitors, -1);
            this.toolStripSeparatorSignalMonitors.Name = "toolStripSeparatorSignalMonitors";
            this.toolStripSeparatorSignalMonitors.Size = new System.Drawing.Size(319, 6);
            // 
            // hideNavigatorToolStripMenuItem
            // 
            this.hideNavigatorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.hideNavigatorToolStripMenuItem.ImageIndex = 33;
            this.apMenuStrip1.SetImageIndex(this.hideNavigatorToolStripMenuItem, 33);
            this.hideNavigatorToolStripMenuItem.Name = "hideNavigatorToolStripMenuItem";
            this.hideNavigatorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.hideNavigatorToolStripMenuItem.Text = "Hide &Navigator";
            this.hideNavigatorToolStripMenuItem.Click += new System.EventHandler(this.hideMeasurementNavigatorToolStripMenuItem_Click);
            // 
            // showNavigatorToolStripMenuItem
            // 
            this.showNavigatorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.showNavigatorToolStripMenuItem.ImageIndex = 34;
            this.apMenuStrip1.SetImageIndex(this.showNavigatorToolStripMenuItem, 34);
            this.showNavigatorToolStripMenuItem.Name = "showNavigatorToolStripMenuItem";
            this.showNavigatorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.showNavigatorToolStripMenuItem.Text = "Show &Navigator";
            this.showNavigatorToolStripMenuItem.Click += new System.EventHandler(this.showMeasurementNavigatorToolStripMenuItem_Click);
            // 
            // hideSelectorToolStripMenuItem
            // 
            this.hideSelectorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.hideSelectorToolStripMenuItem.ImageIndex = 105;
            this.apMenuStrip1.SetImageIndex(this.hideSelectorToolStripMenuItem, 105);
            this.hideSelectorToolStripMenuItem.Name = "hideSelectorToolStripMenuItem";
            this.hideSelectorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.hideSelectorToolStripMenuItem.Text = "Hide Se&lector";
            this.hideSelectorToolStripMenuItem.Click += new System.EventHandler(this.hideSelectorToolStripMenuItem_Click);
            // 
            // showSelectorToolStripMenuItem
            // 
            this.showSelectorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.showSelectorToolStripMenuItem.ImageIndex = 104;
            this.apMenuStrip1.SetImageIndex(this.showSelectorToolStripMenuItem, 104);
            this.showSelectorToolStripMenuItem.Name = "showSelectorToolStripMenuItem";
            this.showSelectorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.showSelectorToolStripMenuItem.Text = "Show Se&lector";
            this.showSelectorToolStripMenuItem.Click += new System.EventHandler(this.showSelectorToolStripMenuItem_Click);
            // 
            // toolStripSeparatorHideShowSequenceItems
            // 
            this.toolStripSeparatorHideShowSequenceItems.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorHideShowSequenceItems, -1);
            this.toolStripSeparatorHideShowSequenceItems.Name = "toolStripSeparatorHideShowSequenceItems";
            this.toolStripSeparatorHideShowSequenceItems.Size = new System.Drawing.Size(319, 6);
            // 
            // turnMonitorsOnToolStripMenuItem
            // 
            this.turnMonitorsOnToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.turnMonitorsOnToolStripMenuItem.ImageIndex = 93;
            this.apMenuStrip1.SetImageIndex(this.turnMonitorsOnToolStripMenuItem, 93);
            this.turnMonitorsOnToolStripMenuItem.Name = "turnMonitorsOnToolStripMenuItem";
            this.turnMonitorsOnToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.turnMonitorsOnToolStripMenuItem.Text = "Turn Monitors &On";
            this.turnMonitorsOnToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemStartSignalMonitors_Activate);
            // 
            // turnMonitorsOffToolStripMenuItem
            // 
            this.turnMonitorsOffToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.turnMonitorsOffToolStripMenuItem.ImageIndex = 94;
            this.apMenuStrip1.SetImageIndex(this.turnMonitorsOffToolStripMenuItem, 94);
            this.turnMonitorsOffToolStripMenuItem.Name = "turnMonitorsOffToolStripMenuItem";
            this.turnMonitorsOffToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.turnMonitorsOffToolStripMenuItem.Text = "Turn Monitors &Off";
            this.turnMonitorsOffToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemStopSignalMonitors_Activate);
            // 
            // toolStripSeparatorMenuAudibleMonitor
            // 
            this.toolStripSeparatorMenuAudibleMonitor.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorMenuAudibleMonitor, -1);
            this.toolStripSeparatorMenuAudibleMonitor.Name = "toolStripSeparatorMenuAudibleMonitor";
            this.toolStripSeparatorMenuAudibleMonitor.Size = new System.Drawing.Size(319, 6);
            // 
            // audibleSignalMonitorToolStripMenuItem
            // 
            this.audibleSignalMonitorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.audibleMonitorSettingsToolStripMenuItem,
            this.toolStripSeparator14,
            this.audibleMonitorOnToolStripMenuItem,
            this.audibleMonitorOffToolStripMenuItem});
            this.audibleSignalMonitorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.audibleSignalMonitorToolStripMenuItem.ImageIndex = 194;
            this.apMenuStrip1.SetImageIndex(this.audibleSignalMonitorToolStripMenuItem, 194);
            this.audibleSignalMonitorToolStripMenuItem.Name = "audibleSignalMonitorToolStripMenuItem";
            this.audibleSignalMonitorToolStripMenuItem.Size = new System.Drawing.Size(322, 22);
            this.audibleSignalMonitorToolStripMenuItem.Text = "&Audible Signal Monitor...";
            // 
            // audibleMonitorSettingsToolStripMenuItem
            // 
            this.audibleMonitorSettingsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.audibleMonitorSettingsToolStripMenuItem, -1);
            this.audibleMonitorSettingsToolStripMenuItem.Name = "audibleMonitorSettingsToolStripMenuItem";
            this.audibleMonitorSettingsToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.audibleMonitorSettingsToolStripMenuItem.Text = "&Settings...";
            this.audibleMonitorSettingsToolStripMenuItem.Click += new System.EventHandler(this.buttonItemAudibleMonitorSettings_Activate);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparator14, -1);
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(135, 6);
            // 
            // audibleMonitorOnToolStripMenuItem
            // 
            this.audibleMonitorOnToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.audibleMonitorOnToolStripMenuItem, -1);
            this.audibleMonitorOnToolStripMenuItem.Name = "audibleMonitorOnToolStripMenuItem";
            this.audibleMonitorOnToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.audibleMonitorOnToolStripMenuItem.Text = "&On";
            this.audibleMonitorOnToolStripMenuItem.Click += new System.EventHandler(this.buttonItemAudibleMonitorOnOff_Activate);
            // 
            // audibleMonitorOffToolStripMenuItem
            // 
            this.audibleMonitorOffToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.audibleMonitorOffToolStripMenuItem, -1);
            this.audibleMonitorOffToolStripMenuItem.Name = "audibleMonitorOffToolStripMenuItem";
            this.audibleMonitorOffToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.audibleMonitorOffToolStripMenuItem.Text = "O&ff";
            this.audibleMonitorOffToolStripMenuItem.Click += new System.EventHandler(this.buttonItemAudibleMonitorOnOff_Activate);
            // 
            // measurementsToolStripMenuItem
            // 
            this.measurementsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startMeasurementToolStripMenuItem,
            this.stopMeasurementToolStripMenuItem,
            this.analyzeFilesToolStripMenuItem,
            this.toolStripSeparatorMeasurements});
            this.measurementsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.measurementsToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.measurementsToolStripMenuItem, -1);
            this.measurementsToolStripMenuItem.Name = "measurementsToolStripMenuItem";
            this.measurementsToolStripMenuItem.Size = new System.Drawing.Size(110, 21);
            this.measurementsToolStripMenuItem.Text = "&Measurements";
            this.measurementsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.measurementsToolStripMenuItem_DropDownOpening);
            // 
            // startMeasurementToolStripMenuItem
            // 
            this.startMeasurementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.startMeasurementToolStripMenuItem.ImageIndex = 42;
            this.apMenuStrip1.SetImageIndex(this.startMeasurementToolStripMenuItem, 42);
            this.startMeasurementToolStripMenuItem.Name = "startMeasurementToolStripMenuItem";
            this.startMeasurementToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.startMeasurementToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.startMeasurementToolStripMenuItem.Text = "&Start Measurement";
            this.startMeasurementToolStripMenuItem.Click += new System.EventHandler(this.startMeasurementToolStripMenuItem_Click);
            // 
            // stopMeasurementToolStripMenuItem
            // 
            this.stopMeasurementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.stopMeasurementToolStripMenuItem.ImageIndex = 43;
            this.apMenuStrip1.SetImageIndex(this.stopMeasurementToolStripMenuItem, 43);
            this.stopMeasurementToolStripMenuItem.Name = "stopMeasurementToolStripMenuItem";
            this.stopMeasurementToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.stopMeasurementToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.stopMeasurementToolStripMenuItem.Text = "Sto&p Measurement";
            this.stopMeasurementToolStripMenuItem.Click += new System.EventHandler(this.stopMeasurementToolStripMenuItem_Click);
            // 
            // analyzeFilesToolStripMenuItem
            // 
            this.analyzeFilesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.analyzeFilesToolStripMenuItem.ImageIndex = 42;
            this.apMenuStrip1.SetImageIndex(this.analyzeFilesToolStripMenuItem, 42);
            this.analyzeFilesToolStripMenuItem.Name = "analyzeFilesToolStripMenuItem";
            this.analyzeFilesToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.analyzeFilesToolStripMenuItem.Text = "&Analyze Files";
            this.analyzeFilesToolStripMenuItem.Click += new System.EventHandler(this.analyzeFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparatorMeasurements
            // 
            this.toolStripSeparatorMeasurements.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorMeasurements, -1);
            this.toolStripSeparatorMeasurements.Name = "toolStripSeparatorMeasurements";
            this.toolStripSeparatorMeasurements.Size = new System.Drawing.Size(218, 6);
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.toolStripSeparatorResult,
            this.deleteToolStripMenuItem,
            this.toolStripSeparatorDelete,
            this.startSequenceToolStripMenuItem,
            this.startSelectedSignalPathToolStripMenuItem,
            this.startSelectedMeasurementToolStripMenuItem,
            this.startSequenceFromSelectedMeasurementToolStripMenuItem,
            this.toolStripSeparatorStart,
            this.editReportPropertiesToolStripMenuItem,
            this.editDataOutputPropertiesToolStripMenuItem,
            this.toolStripSeparatorProperties,
            this.projectSequencePropertiesToolStripMenuItem,
            this.sequencePropertiesToolStripMenuItem});
            this.projectToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.projectToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.projectToolStripMenuItem, -1);
            this.projectToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(63, 21);
            this.projectToolStripMenuItem.Text = "&Project";
            this.projectToolStripMenuItem.DropDownOpening += new System.EventHandler(this.projectToolStripMenuItem_DropDownOpening);
            // 
            // addSignalPathToolStripMenuItem
            // 
            this.addSignalPathToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.addSignalPathToolStripMenuItem.ImageIndex = 101;
            this.apMenuStrip1.SetImageIndex(this.addSignalPathToolStripMenuItem, 101);
            this.addSignalPathToolStripMenuItem.Name = "addSignalPathToolStripMenuItem";
            this.addSignalPathToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.addSignalPathToolStripMenuItem.Text = "&Add Signal Path";
            this.addSignalPathToolStripMenuItem.Click += new System.EventHandler(this.addSignalPathToolStripMenuItem_Click);
            // 
            // toolStripSeparatorSignalPath
            // 
            this.toolStripSeparatorSignalPath.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorSignalPath, -1);
            this.toolStripSeparatorSignalPath.Name = "toolStripSeparatorSignalPath";
            this.toolStripSeparatorSignalPath.Size = new System.Drawing.Size(338, 6);
            // 
            // addMeasurementToolStripMenuItem
            // 
            this.addMeasurementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.addMeasurementToolStripMenuItem.ImageIndex = 102;
            this.apMenuStrip1.SetImageIndex(this.addMeasurementToolStripMenuItem, 102);
            this.addMeasurementToolStripMenuItem.Name = "addMeasurementToolStripMenuItem";
            this.addMeasurementToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.addMeasurementToolStripMenuItem.Text = "Add &Measurement";
            // 
            // insertMeasurementBeforeSelectionToolStripMenuItem
            // 
            this.insertMeasurementBeforeSelectionToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.insertMeasurementBeforeSelectionToolStripMenuItem.ImageIndex = 102;
            this.apMenuStrip1.SetImageIndex(this.insertMeasurementBeforeSelectionToolStripMenuItem, 102);
            this.insertMeasurementBeforeSelectionToolStripMenuItem.Name = "insertMeasurementBeforeSelectionToolStripMenuItem";
            this.insertMeasurementBeforeSelectionToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.insertMeasurementBeforeSelectionToolStripMenuItem.Text = "Insert Measurement &Before Selection";
            // 
            // insertMeasurementAfterSelectionToolStripMenuItem
            // 
            this.insertMeasurementAfterSelectionToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.insertMeasurementAfterSelectionToolStripMenuItem.ImageIndex = 102;
            this.apMenuStrip1.SetImageIndex(this.insertMeasurementAfterSelectionToolStripMenuItem, 102);
            this.insertMeasurementAfterSelectionToolStripMenuItem.Name = "insertMeasurementAfterSelectionToolStripMenuItem";
            this.insertMeasurementAfterSelectionToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.insertMeasurementAfterSelectionToolStripMenuItem.Text = "Insert Measurement After Sele&ction";
            // 
            // toolStripSeparatorMeasurement
            // 
            this.toolStripSeparatorMeasurement.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorMeasurement, -1);
            this.toolStripSeparatorMeasurement.Name = "toolStripSeparatorMeasurement";
            this.toolStripSeparatorMeasurement.Size = new System.Drawing.Size(338, 6);
            // 
            // addPrimaryResultToolStripMenuItem
            // 
            this.addPrimaryResultToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.addPrimaryResultToolStripMenuItem, -1);
            this.addPrimaryResultToolStripMenuItem.Name = "addPrimaryResultToolStripMenuItem";
            this.addPrimaryResultToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.addPrimaryResultToolStripMenuItem.Text = "Add &Primary Results...";
            // 
            // addDerivedResultToolStripMenuItem
            // 
            this.addDerivedResultToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.addDerivedResultToolStripMenuItem.ImageIndex = 48;
            this.apMenuStrip1.SetImageIndex(this.addDerivedResultToolStripMenuItem, 48);
            this.addDerivedResultToolStripMenuItem.Name = "addDerivedResultToolStripMenuItem";
            this.addDerivedResultToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.addDerivedResultToolStripMenuItem.Text = "Add &Derived Result...";
            // 
            // addCustomResultToolStripMenuItem
            // 
            this.addCustomResultToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.xYGraphToolStripMenuItem,
            this.barGraphToolStripMenuItem});
            this.addCustomResultToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.addCustomResultToolStripMenuItem, -1);
            this.addCustomResultToolStripMenuItem.Name = "addCustomResultToolStripMenuItem";
            this.addCustomResultToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.addCustomResultToolStripMenuItem.Text = "Add &From File";
            // 
            // xYGraphToolStripMenuItem
            // 
            this.xYGraphToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.xYGraphToolStripMenuItem, -1);
            this.xYGraphToolStripMenuItem.Name = "xYGraphToolStripMenuItem";
            this.xYGraphToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.xYGraphToolStripMenuItem.Text = "(&X, Y)";
            this.xYGraphToolStripMenuItem.Click += new System.EventHandler(this.customXYGraphToolStripMenuItem_Click);
            // 
            // barGraphToolStripMenuItem
            // 
            this.barGraphToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.barGraphToolStripMenuItem, -1);
            this.barGraphToolStripMenuItem.Name = "barGraphToolStripMenuItem";
            this.barGraphToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
            this.barGraphToolStripMenuItem.Text = "&Bar";
            this.barGraphToolStripMenuItem.Click += new System.EventHandler(this.customBarGraphToolStripMenuItem_Click);
            // 
            // goToSourceToolStripMenuItem
            // 
            this.goToSourceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.goToSourceToolStripMenuItem, -1);
            this.goToSourceToolStripMenuItem.Name = "goToSourceToolStripMenuItem";
            this.goToSourceToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.goToSourceToolStripMenuItem.Text = "&Go To Source";
            // 
            // goToDerivedToolStripMenuItem
            // 
            this.goToDerivedToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.goToDerivedToolStripMenuItem, -1);
            this.goToDerivedToolStripMenuItem.Name = "goToDerivedToolStripMenuItem";
            this.goToDerivedToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.goToDerivedToolStripMenuItem.Text = "Go &To Derived";
            // 
            // toolStripSeparatorResult
            // 
            this.toolStripSeparatorResult.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorResult, -1);
            this.toolStripSeparatorResult.Name = "toolStripSeparatorResult";
            this.toolStripSeparatorResult.Size = new System.Drawing.Size(338, 6);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteSignalPathToolStripMenuItem,
            this.deleteUncheckedSignalPathsToolStripMenuItem,
            this.deleteMeasurementToolStripMenuItem,
            this.deleteUncheckedMeasurementsToolStripMenuItem,
            this.deleteResultToolStripMenuItem,
            this.deleteUncheckedResultsToolStripMenuItem,
            this.delteSequenceStepToolStripMenuItem,
            this.deleteUncheckedSequenceStepsToolStripMenuItem});
            this.deleteToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteToolStripMenuItem, 98);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            // 
            // deleteSignalPathToolStripMenuItem
            // 
            this.deleteSignalPathToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteSignalPathToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteSignalPathToolStripMenuItem, 98);
            this.deleteSignalPathToolStripMenuItem.Name = "deleteSignalPathToolStripMenuItem";
            this.deleteSignalPathToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteSignalPathToolStripMenuItem.Text = "&Delete Signal Path";
            this.deleteSignalPathToolStripMenuItem.Click += new System.EventHandler(this.deleteSignalPathToolStripMenuItem_Click);
            // 
            // deleteUncheckedSignalPathsToolStripMenuItem
            // 
            this.deleteUncheckedSignalPathsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteUncheckedSignalPathsToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteUncheckedSignalPathsToolStripMenuItem, 98);
            this.deleteUncheckedSignalPathsToolStripMenuItem.Name = "deleteUncheckedSignalPathsToolStripMenuItem";
            this.deleteUncheckedSignalPathsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteUncheckedSignalPathsToolStripMenuItem.Text = "Delete Unchecked &Signal Paths";
            this.deleteUncheckedSignalPathsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedSignalPathsToolStripMenuItem_Click);
            // 
            // deleteMeasurementToolStripMenuItem
            // 
            this.deleteMeasurementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteMeasurementToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteMeasurementToolStripMenuItem, 98);
            this.deleteMeasurementToolStripMenuItem.Name = "deleteMeasurementToolStripMenuItem";
            this.deleteMeasurementToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteMeasurementToolStripMenuItem.Text = "De&lete Measurement";
            this.deleteMeasurementToolStripMenuItem.Click += new System.EventHandler(this.deleteMeasurementToolStripMenuItem_Click);
            // 
            // deleteUncheckedMeasurementsToolStripMenuItem
            // 
            this.deleteUncheckedMeasurementsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteUncheckedMeasurementsToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteUncheckedMeasurementsToolStripMenuItem, 98);
            this.deleteUncheckedMeasurementsToolStripMenuItem.Name = "deleteUncheckedMeasurementsToolStripMenuItem";
            this.deleteUncheckedMeasurementsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteUncheckedMeasurementsToolStripMenuItem.Text = "D&elete Unchecked Measurements";
            this.deleteUncheckedMeasurementsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedMeasurementsToolStripMenuItem_Click);
            // 
            // deleteResultToolStripMenuItem
            // 
            this.deleteResultToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteResultToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteResultToolStripMenuItem, 98);
            this.deleteResultToolStripMenuItem.Name = "deleteResultToolStripMenuItem";
            this.deleteResultToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteResultToolStripMenuItem.Text = "D&elete Result";
            this.deleteResultToolStripMenuItem.Click += new System.EventHandler(this.deleteResultToolStripMenuItem_Click);
            // 
            // deleteUncheckedResultsToolStripMenuItem
            // 
            this.deleteUncheckedResultsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteUncheckedResultsToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteUncheckedResultsToolStripMenuItem, 98);
            this.deleteUncheckedResultsToolStripMenuItem.Name = "deleteUncheckedResultsToolStripMenuItem";
            this.deleteUncheckedResultsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteUncheckedResultsToolStripMenuItem.Text = "De&lete Unchecked Results";
            this.deleteUncheckedResultsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedResultsToolStripMenuItem_Click);
            // 
            // delteSequenceStepToolStripMenuItem
            // 
            this.delteSequenceStepToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.delteSequenceStepToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.delteSequenceStepToolStripMenuItem, 98);
            this.delteSequenceStepToolStripMenuItem.Name = "delteSequenceStepToolStripMenuItem";
            this.delteSequenceStepToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.delteSequenceStepToolStripMenuItem.Text = "D&elete Sequence Step";
            this.delteSequenceStepToolStripMenuItem.Click += new System.EventHandler(this.deleteSequenceStepToolStripMenuItem_Click);
            // 
            // deleteUncheckedSequenceStepsToolStripMenuItem
            // 
            this.deleteUncheckedSequenceStepsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deleteUncheckedSequenceStepsToolStripMenuItem.ImageIndex = 98;
            this.apMenuStrip1.SetImageIndex(this.deleteUncheckedSequenceStepsToolStripMenuItem, 98);
            this.deleteUncheckedSequenceStepsToolStripMenuItem.Name = "deleteUncheckedSequenceStepsToolStripMenuItem";
            this.deleteUncheckedSequenceStepsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.deleteUncheckedSequenceStepsToolStripMenuItem.Text = "Delete Unchecked Sequence Steps";
            this.deleteUncheckedSequenceStepsToolStripMenuItem.Click += new System.EventHandler(this.deleteUncheckedSequenceStepsToolStripMenuItem_Click);
            // 
            // toolStripSeparatorDelete
            // 
            this.toolStripSeparatorDelete.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorDelete, -1);
            this.toolStripSeparatorDelete.Name = "toolStripSeparatorDelete";
            this.toolStripSeparatorDelete.Size = new System.Drawing.Size(338, 6);
            // 
            // startSequenceToolStripMenuItem
            // 
            this.startSequenceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.startSequenceToolStripMenuItem.ImageIndex = 13;
            this.apMenuStrip1.SetImageIndex(this.startSequenceToolStripMenuItem, 13);
            this.startSequenceToolStripMenuItem.Name = "startSequenceToolStripMenuItem";
            this.startSequenceToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.startSequenceToolStripMenuItem.Text = "&Run Sequence";
            this.startSequenceToolStripMenuItem.Click += new System.EventHandler(this.startSequenceToolStripMenuItem_Click);
            // 
            // startSelectedSignalPathToolStripMenuItem
            // 
            this.startSelectedSignalPathToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.startSelectedSignalPathToolStripMenuItem.ImageIndex = 13;
            this.apMenuStrip1.SetImageIndex(this.startSelectedSignalPathToolStripMenuItem, 13);
            this.startSelectedSignalPathToolStripMenuItem.Name = "startSelectedSignalPathToolStripMenuItem";
            this.startSelectedSignalPathToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.startSelectedSignalPathToolStripMenuItem.Text = "Run S&elected Signal Path";
            this.startSelectedSignalPathToolStripMenuItem.Click += new System.EventHandler(this.startSelectedSignalPathToolStripMenuItem_Click);
            // 
            // startSelectedMeasurementToolStripMenuItem
            // 
            this.startSelectedMeasurementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.startSelectedMeasurementToolStripMenuItem.ImageIndex = 13;
            this.apMenuStrip1.SetImageIndex(this.startSelectedMeasurementToolStripMenuItem, 13);
            this.startSelectedMeasurementToolStripMenuItem.Name = "startSelectedMeasurementToolStripMenuItem";
            this.startSelectedMeasurementToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.startSelectedMeasurementToolStripMenuItem.Text = "Run Selec&ted Measurement";
            this.startSelectedMeasurementToolStripMenuItem.Click += new System.EventHandler(this.startSelectedMeasurementToolStripMenuItem_Click);
            // 
            // startSequenceFromSelectedMeasurementToolStripMenuItem
            // 
            this.startSequenceFromSelectedMeasurementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.startSequenceFromSelectedMeasurementToolStripMenuItem.ImageIndex = 13;
            this.apMenuStrip1.SetImageIndex(this.startSequenceFromSelectedMeasurementToolStripMenuItem, 13);
            this.startSequenceFromSelectedMeasurementToolStripMenuItem.Name = "startSequenceFromSelectedMeasurementToolStripMenuItem";
            this.startSequenceFromSelectedMeasurementToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.startSequenceFromSelectedMeasurementToolStripMenuItem.Text = "Run Sequence &From Selected Measurement";
            this.startSequenceFromSelectedMeasurementToolStripMenuItem.Click += new System.EventHandler(this.startSequenceFromSelectedMeasurementToolStripMenuItem_Click);
            // 
            // toolStripSeparatorStart
            // 
            this.toolStripSeparatorStart.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorStart, -1);
            this.toolStripSeparatorStart.Name = "toolStripSeparatorStart";
            this.toolStripSeparatorStart.Size = new System.Drawing.Size(338, 6);
            // 
            // editReportPropertiesToolStripMenuItem
            // 
            this.editReportPropertiesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.editReportPropertiesToolStripMenuItem.ImageIndex = 3;
            this.apMenuStrip1.SetImageIndex(this.editReportPropertiesToolStripMenuItem, 3);
            this.editReportPropertiesToolStripMenuItem.Name = "editReportPropertiesToolStripMenuItem";
            this.editReportPropertiesToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.editReportPropertiesToolStripMenuItem.Text = "Edit &Report Properties...";
            this.editReportPropertiesToolStripMenuItem.Click += new System.EventHandler(this.editReportPropertiesToolStripMenuItem_Click);
            // 
            // editDataOutputPropertiesToolStripMenuItem
            // 
            this.editDataOutputPropertiesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.editDataOutputPropertiesToolStripMenuItem.ImageIndex = 163;
            this.apMenuStrip1.SetImageIndex(this.editDataOutputPropertiesToolStripMenuItem, 163);
            this.editDataOutputPropertiesToolStripMenuItem.Name = "editDataOutputPropertiesToolStripMenuItem";
            this.editDataOutputPropertiesToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.editDataOutputPropertiesToolStripMenuItem.Text = "Edit Data &Output Properties...";
            this.editDataOutputPropertiesToolStripMenuItem.Click += new System.EventHandler(this.editDataOutputPropertiesToolStripMenuItem_Click);
            // 
            // toolStripSeparatorProperties
            // 
            this.toolStripSeparatorProperties.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparatorProperties, -1);
            this.toolStripSeparatorProperties.Name = "toolStripSeparatorProperties";
            this.toolStripSeparatorProperties.Size = new System.Drawing.Size(338, 6);
            // 
            // projectSequencePropertiesToolStripMenuItem
            // 
            this.projectSequencePropertiesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.projectSequencePropertiesToolStripMenuItem.ImageIndex = 2;
            this.apMenuStrip1.SetImageIndex(this.projectSequencePropertiesToolStripMenuItem, 2);
            this.projectSequencePropertiesToolStripMenuItem.Name = "projectSequencePropertiesToolStripMenuItem";
            this.projectSequencePropertiesToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.projectSequencePropertiesToolStripMenuItem.Text = "Se&quencer Properties...";
            this.projectSequencePropertiesToolStripMenuItem.Click += new System.EventHandler(this.projectSequencePropertiesToolStripMenuItem_Click);
            // 
            // sequencePropertiesToolStripMenuItem
            // 
            this.sequencePropertiesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.sequencePropertiesToolStripMenuItem.ImageIndex = 2;
            this.apMenuStrip1.SetImageIndex(this.sequencePropertiesToolStripMenuItem, 2);
            this.sequencePropertiesToolStripMenuItem.Name = "sequencePropertiesToolStripMenuItem";
            this.sequencePropertiesToolStripMenuItem.Size = new System.Drawing.Size(341, 22);
            this.sequencePropertiesToolStripMenuItem.Text = "&Project Properties...";
            this.sequencePropertiesToolStripMenuItem.Click += new System.EventHandler(this.sequencePropertiesToolStripMenuItem_Click);
            // 
            // internalToolStripMenuItem
            // 
            this.internalToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.internalToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.internalToolStripMenuItem, -1);
            this.internalToolStripMenuItem.Name = "internalToolStripMenuItem";
            this.internalToolStripMenuItem.Size = new System.Drawing.Size(68, 21);
            this.internalToolStripMenuItem.Text = "&Internal";
            // 
            // windowToolStripMenuItem
            // 
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windowsToolStripMenuItem});
            this.windowToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.windowToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.windowToolStripMenuItem, -1);
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Size = new System.Drawing.Size(71, 21);
            this.windowToolStripMenuItem.Text = "&Window";
            this.windowToolStripMenuItem.DropDownOpening += new System.EventHandler(this.windowToolStripMenuItem_DropDownOpening);
            // 
            // windowsToolStripMenuItem
            // 
            this.windowsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.windowsToolStripMenuItem, -1);
            this.windowsToolStripMenuItem.Name = "windowsToolStripMenuItem";
            this.windowsToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
            this.windowsToolStripMenuItem.Text = "&Windows";
            this.windowsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemWindowsList_Activate);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpOnThisTopicToolStripMenuItem,
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.toolStripSeparator3,
            this.addLicenseToolStripMenuItem,
            this.addLicenseSeperator,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.apMenuStrip1.SetImageIndex(this.helpToolStripMenuItem, -1);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(49, 21);
            this.helpToolStripMenuItem.Text = "&Help";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // helpOnThisTopicToolStripMenuItem
            // 
            this.helpOnThisTopicToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.helpOnThisTopicToolStripMenuItem, -1);
            this.helpOnThisTopicToolStripMenuItem.Name = "helpOnThisTopicToolStripMenuItem";
            this.helpOnThisTopicToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.helpOnThisTopicToolStripMenuItem.Text = "&Help on this topic";
            this.helpOnThisTopicToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemHelpCurrentTopic_Activate);
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.contentsToolStripMenuItem, -1);
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.contentsToolStripMenuItem.Text = "&Contents...";
            this.contentsToolStripMenuItem.Click += new System.EventHandler(this.cmdHelpContents_Click);
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.indexToolStripMenuItem, -1);
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.indexToolStripMenuItem.Text = "&Index...";
            this.indexToolStripMenuItem.Click += new System.EventHandler(this.cmdHelpIndex_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.toolStripSeparator3, -1);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(206, 6);
            // 
            // addLicenseToolStripMenuItem
            // 
            this.addLicenseToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.addLicenseToolStripMenuItem, -1);
            this.addLicenseToolStripMenuItem.Name = "addLicenseToolStripMenuItem";
            this.addLicenseToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.addLicenseToolStripMenuItem.Text = "Add &License...";
            this.addLicenseToolStripMenuItem.Click += new System.EventHandler(this.addLicenseToolStripMenuItem_Click);
            // 
            // addLicenseSeperator
            // 
            this.addLicenseSeperator.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.addLicenseSeperator, -1);
            this.addLicenseSeperator.Name = "addLicenseSeperator";
            this.addLicenseSeperator.Size = new System.Drawing.Size(206, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.apMenuStrip1.SetImageIndex(this.aboutToolStripMenuItem, -1);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, "ImageManager");
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Dark;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(146)))), ((int)(((byte)(169)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonNewProject,
            this.toolStripButtonOpenProject,
            this.toolStripButtonSave,
            this.toolStripButtonProjectSettings,
            this.toolStripSeparatorMonitors,
            this.toolStripButtonScopeMonitor,
            this.toolStripButtonFftMonitor,
            this.toolStripButtonMetersMonitor,
            this.toolStripButtonAuxControl,
            this.toolStripButtonStatusBitsMonitor,
            this.toolStripButtonHdmiAudioInfoFramesMonitor,
            this.toolStripButtonBluetoothMonitor,
            this.toolStripButtonBt5Monitor,
            this.toolStripButtonPdmMonitor,
            this.toolStripButtonSerialRefClock,
            this.toolStripButtonAnalogMonitor,
            this.toolStripSeparatorAudibleMonitor,
            this.toolStripDropDownButtonMode,
            this.toolStripButtonAudibleMonitorSettings,
            this.toolStripButtonAudibleMonitorOnOff});
            this.apToolStrip1.Location = new System.Drawing.Point(0, 25);
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.Size = new System.Drawing.Size(1350, 25);
            this.apToolStrip1.TabIndex = 23;
            this.apToolStrip1.Text = "apToolStrip1";
            // 
            // toolStripDropDownButtonNewProject
            // 
            this.toolStripDropDownButtonNewProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButtonNewProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newDefaultProjectToolStripMenuItem,
            this.newProjectFromTemplateToolStripMenuItem});
            this.toolStripDropDownButtonNewProject.ImageIndex = 15;
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonNewProject, 15);
            this.toolStripDropDownButtonNewProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonNewProject.Name = "toolStripDropDownButtonNewProject";
            this.toolStripDropDownButtonNewProject.Size = new System.Drawing.Size(32, 22);
            this.toolStripDropDownButtonNewProject.ToolTipText = "New Project";
            this.toolStripDropDownButtonNewProject.ButtonClick += new System.EventHandler(this.menuButtonItemNewDefaultProject_Activate);
            // 
            // newDefaultProjectToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.newDefaultProjectToolStripMenuItem, -1);
            this.newDefaultProjectToolStripMenuItem.Name = "newDefaultProjectToolStripMenuItem";
            this.newDefaultProjectToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.newDefaultProjectToolStripMenuItem.Text = "New &Default Project";
            this.newDefaultProjectToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemNewDefaultProject_Activate);
            // 
            // newProjectFromTemplateToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.newProjectFromTemplateToolStripMenuItem, -1);
            this.newProjectFromTemplateToolStripMenuItem.Name = "newProjectFromTemplateToolStripMenuItem";
            this.newProjectFromTemplateToolStripMenuItem.Size = new System.Drawing.Size(259, 22);
            this.newProjectFromTemplateToolStripMenuItem.Text = "New Project From &Template...";
            this.newProjectFromTemplateToolStripMenuItem.Click += new System.EventHandler(this.cmdNewProject_Activate);
            // 
            // toolStripButtonOpenProject
            // 
            this.toolStripButtonOpenProject.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOpenProject.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonOpenProject.ImageIndex = 19;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonOpenProject, 19);
            this.toolStripButtonOpenProject.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOpenProject.Name = "toolStripButtonOpenProject";
            this.toolStripButtonOpenProject.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOpenProject.ToolTipText = "Open Project";
            this.toolStripButtonOpenProject.Click += new System.EventHandler(this.menuButtonItemOpenProject_Activate);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSave.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonSave.ImageIndex = 18;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonSave, 18);
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSave.ToolTipText = "Save Project";
            this.toolStripButtonSave.Click += new System.EventHandler(this.buttonItemSave_Activate);
            // 
            // toolStripButtonProjectSettings
            // 
            this.toolStripButtonProjectSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonProjectSettings.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonProjectSettings.ImageIndex = 2;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonProjectSettings, 2);
            this.toolStripButtonProjectSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonProjectSettings.Name = "toolStripButtonProjectSettings";
            this.toolStripButtonProjectSettings.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonProjectSettings.ToolTipText = "Project Properties";
            this.toolStripButtonProjectSettings.Click += new System.EventHandler(this.menuButtonItemSequenceProperties_Activate);
            // 
            // toolStripSeparatorMonitors
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorMonitors, -1);
            this.toolStripSeparatorMonitors.Name = "toolStripSeparatorMonitors";
            this.toolStripSeparatorMonitors.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparatorMonitors.Visible = false;
            // 
            // toolStripButtonScopeMonitor
            // 
            this.toolStripButtonScopeMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonScopeMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonScopeMonitor.ImageIndex = 40;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonScopeMonitor, 40);
            this.toolStripButtonScopeMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonScopeMonitor.Name = "toolStripButtonScopeMonitor";
            this.toolStripButtonScopeMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonScopeMonitor.Text = "Scope Monitor";
            this.toolStripButtonScopeMonitor.Visible = false;
            this.toolStripButtonScopeMonitor.Click += new System.EventHandler(this.scopeMonitorToolStripMenuItem_Click);
            // 
            // toolStripButtonFftMonitor
            // 
            this.toolStripButtonFftMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFftMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonFftMonitor.ImageIndex = 8;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonFftMonitor, 8);
            this.toolStripButtonFftMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFftMonitor.Name = "toolStripButtonFftMonitor";
            this.toolStripButtonFftMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonFftMonitor.Text = "FFT Spectrum Monitor";
            this.toolStripButtonFftMonitor.Visible = false;
            this.toolStripButtonFftMonitor.Click += new System.EventHandler(this.fFTSpectrumMonitorToolStripMenuItem_Click);
            // 
            // toolStripButtonMetersMonitor
            // 
            this.toolStripButtonMetersMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMetersMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonMetersMonitor.ImageIndex = 9;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMetersMonitor, 9);
            this.toolStripButtonMetersMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMetersMonitor.Name = "toolStripButtonMetersMonitor";
            this.toolStripButtonMetersMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMetersMonitor.Text = "Meters Monitor";
            this.toolStripButtonMetersMonitor.Visible = false;
            this.toolStripButtonMetersMonitor.Click += new System.EventHandler(this.metersMonitorToolStripMenuItem_Click);
            // 
            // toolStripButtonAuxControl
            // 
            this.toolStripButtonAuxControl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAuxControl.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonAuxControl.ImageIndex = 121;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAuxControl, 121);
            this.toolStripButtonAuxControl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAuxControl.Name = "toolStripButtonAuxControl";
            this.toolStripButtonAuxControl.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAuxControl.ToolTipText = "Aux Control";
            this.toolStripButtonAuxControl.Visible = false;
            this.toolStripButtonAuxControl.Click += new System.EventHandler(this.toolStripButtonAuxControl_Click);
            // 
            // toolStripButtonStatusBitsMonitor
            // 
            this.toolStripButtonStatusBitsMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonStatusBitsMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonStatusBitsMonitor.ImageIndex = 119;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonStatusBitsMonitor, 119);
            this.toolStripButtonStatusBitsMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonStatusBitsMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonStatusBitsMonitor.Name = "toolStripButtonStatusBitsMonitor";
            this.toolStripButtonStatusBitsMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonStatusBitsMonitor.ToolTipText = "Metadata Monitor: Status Bits/User Bits";
            this.toolStripButtonStatusBitsMonitor.Visible = false;
            this.toolStripButtonStatusBitsMonitor.Click += new System.EventHandler(this.toolStripButtonStatusBitsMonitor_Click);
            // 
            // toolStripButtonHdmiAudioInfoFramesMonitor
            // 
            this.toolStripButtonHdmiAudioInfoFramesMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ImageIndex = 120;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonHdmiAudioInfoFramesMonitor, 120);
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.Name = "toolStripButtonHdmiAudioInfoFramesMonitor";
            this.toolStripButtonHdmiAudioInfoFramesMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonHdmiAudioInfoFramesMonitor.ToolTipText = "HDMI: Metadata and CEC";
            this.toolStripButtonHdmiAudioInfoFramesMonitor.Visible = false;
            this.toolStripButtonHdmiAudioInfoFramesMonitor.Click += new System.EventHandler(this.toolStripButtonHdmiAudioInfoFramesMonitor_Click);
            // 
            // toolStripButtonBluetoothMonitor
            // 
            this.toolStripButtonBluetoothMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBluetoothMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonBluetoothMonitor.ImageIndex = 136;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonBluetoothMonitor, 136);
            this.toolStripButtonBluetoothMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBluetoothMonitor.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripButtonBluetoothMonitor.Name = "toolStripButtonBluetoothMonitor";
            this.toolStripButtonBluetoothMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBluetoothMonitor.ToolTipText = "Bluetooth Monitor";
            this.toolStripButtonBluetoothMonitor.Visible = false;
            this.toolStripButtonBluetoothMonitor.Click += new System.EventHandler(this.toolStripButtonBluetoothMonitor_Click);
            // 
            // toolStripButtonBt5Monitor
            // 
            this.toolStripButtonBt5Monitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonBt5Monitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonBt5Monitor.ImageIndex = 136;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonBt5Monitor, 136);
            this.toolStripButtonBt5Monitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonBt5Monitor.Name = "toolStripButtonBt5Monitor";
            this.toolStripButtonBt5Monitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonBt5Monitor.Text = "Bluetooth 5 Monitor";
            this.toolStripButtonBt5Monitor.ToolTipText = "Bluetooth 5 Monitor";
            this.toolStripButtonBt5Monitor.Click += new System.EventHandler(this.toolStripButtonBt5Monitor_Click);
            // 
            // toolStripButtonPdmMonitor
            // 
            this.toolStripButtonPdmMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPdmMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonPdmMonitor.ImageIndex = 169;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonPdmMonitor, 169);
            this.toolStripButtonPdmMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPdmMonitor.Name = "toolStripButtonPdmMonitor";
            this.toolStripButtonPdmMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonPdmMonitor.ToolTipText = "PDM Control Codes/VDD";
            this.toolStripButtonPdmMonitor.Visible = false;
            this.toolStripButtonPdmMonitor.Click += new System.EventHandler(this.toolStripButtonPdmMonitor_Click);
            // 
            // toolStripButtonSerialRefClock
            // 
            this.toolStripButtonSerialRefClock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSerialRefClock.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonSerialRefClock.ImageIndex = 174;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonSerialRefClock, 174);
            this.toolStripButtonSerialRefClock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSerialRefClock.Name = "toolStripButtonSerialRefClock";
            this.toolStripButtonSerialRefClock.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSerialRefClock.Text = "Serial Reference Clock";
            this.toolStripButtonSerialRefClock.Visible = false;
            this.toolStripButtonSerialRefClock.Click += new System.EventHandler(this.toolStripButtonSerialRefClock_Click);
            // 
            // toolStripButtonAnalogMonitor
            // 
            this.toolStripButtonAnalogMonitor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAnalogMonitor.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonAnalogMonitor.ImageIndex = 195;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAnalogMonitor, 195);
            this.toolStripButtonAnalogMonitor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAnalogMonitor.Name = "toolStripButtonAnalogMonitor";
            this.toolStripButtonAnalogMonitor.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAnalogMonitor.ToolTipText = "Analog Sine Generator";
            this.toolStripButtonAnalogMonitor.Visible = false;
            this.toolStripButtonAnalogMonitor.Click += new System.EventHandler(this.toolStripButtonAnalogMonitor_Click);
            // 
            // toolStripSeparatorAudibleMonitor
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorAudibleMonitor, -1);
            this.toolStripSeparatorAudibleMonitor.Name = "toolStripSeparatorAudibleMonitor";
            this.toolStripSeparatorAudibleMonitor.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripDropDownButtonMode
            // 
            this.toolStripDropDownButtonMode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripDropDownButtonMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonMode.ForeColor = System.Drawing.Color.White;
            this.toolStripDropDownButtonMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonMode.Image")));
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonMode, -1);
            this.toolStripDropDownButtonMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonMode.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.toolStripDropDownButtonMode.Name = "toolStripDropDownButtonMode";
            this.toolStripDropDownButtonMode.Size = new System.Drawing.Size(56, 22);
            this.toolStripDropDownButtonMode.Text = "Mode";
            this.toolStripDropDownButtonMode.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonMode_DropDownOpening);
            // 
            // toolStripButtonAudibleMonitorSettings
            // 
            this.toolStripButtonAudibleMonitorSettings.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonAudibleMonitorSettings.ImageIndex = 124;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAudibleMonitorSettings, 124);
            this.toolStripButtonAudibleMonitorSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAudibleMonitorSettings.Name = "toolStripButtonAudibleMonitorSettings";
            this.toolStripButtonAudibleMonitorSettings.Size = new System.Drawing.Size(130, 22);
            this.toolStripButtonAudibleMonitorSettings.Text = "Audible Monitor";
            this.toolStripButtonAudibleMonitorSettings.ToolTipText = "Audible Signal Monitor Settings";
            this.toolStripButtonAudibleMonitorSettings.Click += new System.EventHandler(this.buttonItemAudibleMonitorSettings_Activate);
            // 
            // toolStripButtonAudibleMonitorOnOff
            // 
            this.toolStripButtonAudibleMonitorOnOff.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAudibleMonitorOnOff.ForeColor = System.Drawing.Color.White;
            this.toolStripButtonAudibleMonitorOnOff.Image = global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAudibleMonitorOnOff, -1);
            this.toolStripButtonAudibleMonitorOnOff.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonAudibleMonitorOnOff.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAudibleMonitorOnOff.Name = "toolStripButtonAudibleMonitorOnOff";
            this.toolStripButtonAudibleMonitorOnOff.Size = new System.Drawing.Size(49, 22);
            this.toolStripButtonAudibleMonitorOnOff.ToolTipText = "Audible Monitor On/Off";
            this.toolStripButtonAudibleMonitorOnOff.Click += new System.EventHandler(this.buttonItemAudibleMonitorOnOff_Activate);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "approj";
            this.saveFileDialog1.Filter = "TelviRix Projects (*.approjx)|*.approjx|All Files (*.*)|*.*";
            this.saveFileDialog1.Title = "Save Project";
            // 
            // openFileDialogLicenseFiles
            // 
            this.openFileDialogLicenseFiles.DefaultExt = "apxlic";
            this.openFileDialogLicenseFiles.Filter = "TelviRix License Files (*.apxlic)|*.apxlic";
            this.openFileDialogLicenseFiles.Title = "Choose License File";
            // 
            // MainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 803);
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.Controls.Add(this.panelFrame);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.apToolStrip1);
            this.Controls.Add(this.apMenuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.IsMdiContainer = false;
            this.KeyPreview = true;
            this.MainMenuStrip = this.apMenuStrip1;
            this.MinimumSize = new System.Drawing.Size(1366, 768);
            this.Name = "MainForm";
            this.helpProvider1.SetShowHelp(this, false);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FenmeVio";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MainForm_DragOver);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.apMenuStrip1.ResumeLayout(false);
            this.apMenuStrip1.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
