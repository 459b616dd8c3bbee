namespace DalleVex.FenmeVio.EDID
{
    partial class EdidEditorWindow
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdidEditorWindow));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.tempContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerEdidAndWarnings = new System.Windows.Forms.SplitContainer();
            this.splitContainerEdidAndHex = new System.Windows.Forms.SplitContainer();
            this.hexBox1 = new Be.Windows.Forms.HexBox();
            this.listViewWarnings = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripDropDownButtonLoadEdid = new System.Windows.Forms.ToolStripDropDownButton();
            this.fromSourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fromAuxOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorFromFile = new System.Windows.Forms.ToolStripSeparator();
            this.fromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorHex = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowEdidBytes = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorAdd = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonAddTimingExtensionBlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorDelete2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDeleteSelected = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1 = new DalleVex.Components.APMenuStrip(this.components);
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadEDIDFromToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auxOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorRestore = new System.Windows.Forms.ToolStripSeparator();
            this.restoreDefaultTelviRixEDIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorClose = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDTDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addTimingDescriptorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMonitorDescriptorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMonitorSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addASCIIDataStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMonitorRangeLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addMonitorNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStandardTimingDescriptorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addColorPointDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addDisplayColorManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCVT3ByteTimingCodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEstablishedTimingIIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addManufacturerSpecifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempManufacturerSpecifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAddtionalTimingExtensionBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEAExtensionDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEAVideoDataBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addShortVideoDescriptorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEAAudioDataBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addShortAudioDescriptorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEASpeakerAllocationDataBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEAColorimetryDataBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addCEAVideoCapabilityDataBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceDTDWithToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceTimingDescriptorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceMonitorSerialNumberToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceASCIIDataStringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceMonitorRangeLimitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceMonitorNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceStandardTimingDescriptorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceColorPointDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceDisplayColorManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceCVT3ByteTimingCodesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceEstablishedTimingIIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceManufacturerSpecifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tempReplaceManufacturerSpecifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorDelete = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSelectedItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorMove = new System.Windows.Forms.ToolStripSeparator();
            this.moveSelectedItemUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveSelectedItemDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEdidAndWarnings)).BeginInit();
            this.splitContainerEdidAndWarnings.Panel1.SuspendLayout();
            this.splitContainerEdidAndWarnings.Panel2.SuspendLayout();
            this.splitContainerEdidAndWarnings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEdidAndHex)).BeginInit();
            this.splitContainerEdidAndHex.Panel1.SuspendLayout();
            this.splitContainerEdidAndHex.Panel2.SuspendLayout();
            this.splitContainerEdidAndHex.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.menuButtonItemClose_Activate);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // propertyGrid1
            // 
            this.helpContextProvider1.SetContextId(this.propertyGrid1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.propertyGrid1.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGrid1_SelectedGridItemChanged);
            // 
            // contextMenuStrip1
            // 
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStrip1.CustomImageList = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tempContextToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tempContextToolStripMenuItem
            // 
            resources.ApplyResources(this.tempContextToolStripMenuItem, "tempContextToolStripMenuItem");
            this.contextMenuStrip1.SetImageIndex(this.tempContextToolStripMenuItem, -1);
            this.tempContextToolStripMenuItem.Name = "tempContextToolStripMenuItem";
            // 
            // panel1
            // 
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "edid";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "edid";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "save.png");
            this.imageList1.Images.SetKeyName(1, "MoveDown.PNG");
            this.imageList1.Images.SetKeyName(2, "MoveUp.PNG");
            this.imageList1.Images.SetKeyName(3, "open project.png");
            this.imageList1.Images.SetKeyName(4, "delete2 icon.png");
            this.imageList1.Images.SetKeyName(5, "new project.png");
            this.imageList1.Images.SetKeyName(6, "Warning.png");
            // 
            // splitContainerEdidAndWarnings
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerEdidAndWarnings, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.splitContainerEdidAndWarnings, "splitContainerEdidAndWarnings");
            this.splitContainerEdidAndWarnings.Name = "splitContainerEdidAndWarnings";
            // 
            // splitContainerEdidAndWarnings.Panel1
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerEdidAndWarnings.Panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.splitContainerEdidAndWarnings.Panel1.Controls.Add(this.splitContainerEdidAndHex);
            // 
            // splitContainerEdidAndWarnings.Panel2
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerEdidAndWarnings.Panel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.splitContainerEdidAndWarnings.Panel2.Controls.Add(this.listViewWarnings);
            // 
            // splitContainerEdidAndHex
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerEdidAndHex, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.splitContainerEdidAndHex, "splitContainerEdidAndHex");
            this.splitContainerEdidAndHex.Name = "splitContainerEdidAndHex";
            // 
            // splitContainerEdidAndHex.Panel1
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerEdidAndHex.Panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.splitContainerEdidAndHex.Panel1.Controls.Add(this.propertyGrid1);
            // 
            // splitContainerEdidAndHex.Panel2
            // 
            this.helpContextProvider1.SetContextId(this.splitContainerEdidAndHex.Panel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.splitContainerEdidAndHex.Panel2.Controls.Add(this.hexBox1);
            // 
            // hexBox1
            // 
            this.helpContextProvider1.SetContextId(this.hexBox1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.hexBox1, "hexBox1");
            this.hexBox1.LineInfoForeColor = System.Drawing.Color.Empty;
            this.hexBox1.LineInfoVisible = true;
            this.hexBox1.Name = "hexBox1";
            this.hexBox1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.hexBox1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.hexBox1.ShadowSelectionColor = System.Drawing.Color.Turquoise;
            this.hexBox1.StringViewVisible = true;
            this.hexBox1.UseFixedBytesPerLine = true;
            this.hexBox1.VScrollBarVisible = true;
            // 
            // listViewWarnings
            // 
            this.listViewWarnings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.helpContextProvider1.SetContextId(this.listViewWarnings, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.listViewWarnings, "listViewWarnings");
            this.listViewWarnings.FullRowSelect = true;
            this.listViewWarnings.GridLines = true;
            this.listViewWarnings.Name = "listViewWarnings";
            this.listViewWarnings.SmallImageList = this.imageList1;
            this.listViewWarnings.UseCompatibleStateImageBehavior = false;
            this.listViewWarnings.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = this.imageList1;
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.ImageList = this.imageList1;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButtonLoadEdid,
            this.toolStripButtonSave,
            this.toolStripSeparatorHex,
            this.toolStripButtonShowEdidBytes,
            this.toolStripSeparatorAdd,
            this.toolStripButtonAddTimingExtensionBlock,
            this.toolStripSeparatorDelete2,
            this.toolStripButtonDeleteSelected,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown});
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripDropDownButtonLoadEdid
            // 
            this.toolStripDropDownButtonLoadEdid.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fromSourceToolStripMenuItem,
            this.fromAuxOutToolStripMenuItem,
            this.toolStripSeparatorFromFile,
            this.fromFileToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButtonLoadEdid, "toolStripDropDownButtonLoadEdid");
            this.toolStripDropDownButtonLoadEdid.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripDropDownButtonLoadEdid, 3);
            this.toolStripDropDownButtonLoadEdid.Name = "toolStripDropDownButtonLoadEdid";
            this.toolStripDropDownButtonLoadEdid.DropDownOpening += new System.EventHandler(this.toolStripDropDownButtonLoadEdid_DropDownOpening);
            // 
            // fromSourceToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.fromSourceToolStripMenuItem, -1);
            this.fromSourceToolStripMenuItem.Name = "fromSourceToolStripMenuItem";
            resources.ApplyResources(this.fromSourceToolStripMenuItem, "fromSourceToolStripMenuItem");
            this.fromSourceToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemLoadFromSource_Activate);
            // 
            // fromAuxOutToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.fromAuxOutToolStripMenuItem, -1);
            this.fromAuxOutToolStripMenuItem.Name = "fromAuxOutToolStripMenuItem";
            resources.ApplyResources(this.fromAuxOutToolStripMenuItem, "fromAuxOutToolStripMenuItem");
            this.fromAuxOutToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemLoadFromAuxOut_Activate);
            // 
            // toolStripSeparatorFromFile
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorFromFile, -1);
            this.toolStripSeparatorFromFile.Name = "toolStripSeparatorFromFile";
            resources.ApplyResources(this.toolStripSeparatorFromFile, "toolStripSeparatorFromFile");
            // 
            // fromFileToolStripMenuItem
            // 
            this.apToolStrip1.SetImageIndex(this.fromFileToolStripMenuItem, -1);
            this.fromFileToolStripMenuItem.Name = "fromFileToolStripMenuItem";
            resources.ApplyResources(this.fromFileToolStripMenuItem, "fromFileToolStripMenuItem");
            this.fromFileToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemLoadFromFile_Activate);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonSave, "toolStripButtonSave");
            this.toolStripButtonSave.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonSave, 0);
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Click += new System.EventHandler(this.menuButtonItemSave_Activate);
            // 
            // toolStripSeparatorHex
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorHex, -1);
            this.toolStripSeparatorHex.Name = "toolStripSeparatorHex";
            resources.ApplyResources(this.toolStripSeparatorHex, "toolStripSeparatorHex");
            // 
            // toolStripButtonShowEdidBytes
            // 
            this.toolStripButtonShowEdidBytes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.toolStripButtonShowEdidBytes, "toolStripButtonShowEdidBytes");
            this.toolStripButtonShowEdidBytes.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonShowEdidBytes, -1);
            this.toolStripButtonShowEdidBytes.Name = "toolStripButtonShowEdidBytes";
            this.toolStripButtonShowEdidBytes.Click += new System.EventHandler(this.buttonItemShowEdidBytes_Activate);
            // 
            // toolStripSeparatorAdd
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorAdd, -1);
            this.toolStripSeparatorAdd.Name = "toolStripSeparatorAdd";
            resources.ApplyResources(this.toolStripSeparatorAdd, "toolStripSeparatorAdd");
            // 
            // toolStripButtonAddTimingExtensionBlock
            // 
            this.toolStripButtonAddTimingExtensionBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAddTimingExtensionBlock, "toolStripButtonAddTimingExtensionBlock");
            this.toolStripButtonAddTimingExtensionBlock.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAddTimingExtensionBlock, 5);
            this.toolStripButtonAddTimingExtensionBlock.Name = "toolStripButtonAddTimingExtensionBlock";
            this.toolStripButtonAddTimingExtensionBlock.Click += new System.EventHandler(this.menuButtonItemAddTimingExtensionBlock_Activate);
            // 
            // toolStripSeparatorDelete2
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorDelete2, -1);
            this.toolStripSeparatorDelete2.Name = "toolStripSeparatorDelete2";
            resources.ApplyResources(this.toolStripSeparatorDelete2, "toolStripSeparatorDelete2");
            // 
            // toolStripButtonDeleteSelected
            // 
            this.toolStripButtonDeleteSelected.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDeleteSelected, "toolStripButtonDeleteSelected");
            this.toolStripButtonDeleteSelected.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDeleteSelected, 4);
            this.toolStripButtonDeleteSelected.Name = "toolStripButtonDeleteSelected";
            this.toolStripButtonDeleteSelected.Click += new System.EventHandler(this.menuButtonItemDeleteSelected_Activate);
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMoveUp, "toolStripButtonMoveUp");
            this.toolStripButtonMoveUp.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveUp, 2);
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.menuButtonItemMoveUp_Activate);
            // 
            // toolStripButtonMoveDown
            // 
            this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMoveDown, "toolStripButtonMoveDown");
            this.toolStripButtonMoveDown.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveDown, 1);
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.menuButtonItemMoveDown_Activate);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.menuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.menuStrip1.CustomImageList = null;
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadEDIDFromToolStripMenuItem,
            this.saveToFileToolStripMenuItem,
            this.toolStripSeparatorRestore,
            this.restoreDefaultTelviRixEDIDToolStripMenuItem,
            this.toolStripSeparatorClose,
            this.closeToolStripMenuItem});
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.menuStrip1.SetImageIndex(this.fileToolStripMenuItem, -1);
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // loadEDIDFromToolStripMenuItem
            // 
            this.loadEDIDFromToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sourceToolStripMenuItem,
            this.auxOutToolStripMenuItem,
            this.fileToolStripMenuItem1});
            this.loadEDIDFromToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.loadEDIDFromToolStripMenuItem, -1);
            this.loadEDIDFromToolStripMenuItem.Name = "loadEDIDFromToolStripMenuItem";
            resources.ApplyResources(this.loadEDIDFromToolStripMenuItem, "loadEDIDFromToolStripMenuItem");
            this.loadEDIDFromToolStripMenuItem.DropDownOpening += new System.EventHandler(this.loadEDIDFromToolStripMenuItem_DropDownOpening);
            // 
            // sourceToolStripMenuItem
            // 
            this.sourceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.sourceToolStripMenuItem, -1);
            this.sourceToolStripMenuItem.Name = "sourceToolStripMenuItem";
            resources.ApplyResources(this.sourceToolStripMenuItem, "sourceToolStripMenuItem");
            this.sourceToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemLoadFromSource_Activate);
            // 
            // auxOutToolStripMenuItem
            // 
            this.auxOutToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.auxOutToolStripMenuItem, -1);
            this.auxOutToolStripMenuItem.Name = "auxOutToolStripMenuItem";
            resources.ApplyResources(this.auxOutToolStripMenuItem, "auxOutToolStripMenuItem");
            this.auxOutToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemLoadFromAuxOut_Activate);
            // 
            // fileToolStripMenuItem1
            // 
            this.fileToolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.fileToolStripMenuItem1, -1);
            this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
            resources.ApplyResources(this.fileToolStripMenuItem1, "fileToolStripMenuItem1");
            this.fileToolStripMenuItem1.Click += new System.EventHandler(this.menuButtonItemLoadFromFile_Activate);
            // 
            // saveToFileToolStripMenuItem
            // 
            this.saveToFileToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.saveToFileToolStripMenuItem, -1);
            this.saveToFileToolStripMenuItem.Name = "saveToFileToolStripMenuItem";
            resources.ApplyResources(this.saveToFileToolStripMenuItem, "saveToFileToolStripMenuItem");
            this.saveToFileToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemSave_Activate);
            // 
            // toolStripSeparatorRestore
            // 
            this.toolStripSeparatorRestore.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.toolStripSeparatorRestore, -1);
            this.toolStripSeparatorRestore.Name = "toolStripSeparatorRestore";
            resources.ApplyResources(this.toolStripSeparatorRestore, "toolStripSeparatorRestore");
            // 
            // restoreDefaultTelviRixEDIDToolStripMenuItem
            // 
            this.restoreDefaultTelviRixEDIDToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.restoreDefaultTelviRixEDIDToolStripMenuItem, -1);
            this.restoreDefaultTelviRixEDIDToolStripMenuItem.Name = "restoreDefaultTelviRixEDIDToolStripMenuItem";
            resources.ApplyResources(this.restoreDefaultTelviRixEDIDToolStripMenuItem, "restoreDefaultTelviRixEDIDToolStripMenuItem");
            this.restoreDefaultTelviRixEDIDToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemRestoreDefaultEdid_Activate);
            // 
            // toolStripSeparatorClose
            // 
            this.toolStripSeparatorClose.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.toolStripSeparatorClose, -1);
            this.toolStripSeparatorClose.Name = "toolStripSeparatorClose";
            resources.ApplyResources(this.toolStripSeparatorClose, "toolStripSeparatorClose");
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.closeToolStripMenuItem, -1);
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemClose_Activate);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addDTDToolStripMenuItem,
            this.addAddtionalTimingExtensionBlockToolStripMenuItem,
            this.addCEAExtensionDataToolStripMenuItem,
            this.replaceDTDWithToolStripMenuItem,
            this.toolStripSeparatorDelete,
            this.deleteSelectedItemToolStripMenuItem,
            this.toolStripSeparatorMove,
            this.moveSelectedItemUpToolStripMenuItem,
            this.moveSelectedItemDownToolStripMenuItem});
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.menuStrip1.SetImageIndex(this.editToolStripMenuItem, -1);
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
            // 
            // addDTDToolStripMenuItem
            // 
            this.addDTDToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addTimingDescriptorToolStripMenuItem,
            this.addMonitorDescriptorToolStripMenuItem,
            this.addManufacturerSpecifiedToolStripMenuItem});
            this.addDTDToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addDTDToolStripMenuItem, -1);
            this.addDTDToolStripMenuItem.Name = "addDTDToolStripMenuItem";
            resources.ApplyResources(this.addDTDToolStripMenuItem, "addDTDToolStripMenuItem");
            // 
            // addTimingDescriptorToolStripMenuItem
            // 
            this.addTimingDescriptorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addTimingDescriptorToolStripMenuItem, -1);
            this.addTimingDescriptorToolStripMenuItem.Name = "addTimingDescriptorToolStripMenuItem";
            resources.ApplyResources(this.addTimingDescriptorToolStripMenuItem, "addTimingDescriptorToolStripMenuItem");
            this.addTimingDescriptorToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddTimingDescriptor_Activate);
            // 
            // addMonitorDescriptorToolStripMenuItem
            // 
            this.addMonitorDescriptorToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMonitorSerialNumberToolStripMenuItem,
            this.addASCIIDataStringToolStripMenuItem,
            this.addMonitorRangeLimitsToolStripMenuItem,
            this.addMonitorNameToolStripMenuItem,
            this.addStandardTimingDescriptorsToolStripMenuItem,
            this.addColorPointDataToolStripMenuItem,
            this.addDisplayColorManagementToolStripMenuItem,
            this.addCVT3ByteTimingCodesToolStripMenuItem,
            this.addEstablishedTimingIIIToolStripMenuItem});
            this.addMonitorDescriptorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addMonitorDescriptorToolStripMenuItem, -1);
            this.addMonitorDescriptorToolStripMenuItem.Name = "addMonitorDescriptorToolStripMenuItem";
            resources.ApplyResources(this.addMonitorDescriptorToolStripMenuItem, "addMonitorDescriptorToolStripMenuItem");
            // 
            // addMonitorSerialNumberToolStripMenuItem
            // 
            this.addMonitorSerialNumberToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addMonitorSerialNumberToolStripMenuItem, -1);
            this.addMonitorSerialNumberToolStripMenuItem.Name = "addMonitorSerialNumberToolStripMenuItem";
            resources.ApplyResources(this.addMonitorSerialNumberToolStripMenuItem, "addMonitorSerialNumberToolStripMenuItem");
            this.addMonitorSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddMonitorSerialNumber_Activate);
            // 
            // addASCIIDataStringToolStripMenuItem
            // 
            this.addASCIIDataStringToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addASCIIDataStringToolStripMenuItem, -1);
            this.addASCIIDataStringToolStripMenuItem.Name = "addASCIIDataStringToolStripMenuItem";
            resources.ApplyResources(this.addASCIIDataStringToolStripMenuItem, "addASCIIDataStringToolStripMenuItem");
            this.addASCIIDataStringToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddAsciiString_Activate);
            // 
            // addMonitorRangeLimitsToolStripMenuItem
            // 
            this.addMonitorRangeLimitsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addMonitorRangeLimitsToolStripMenuItem, -1);
            this.addMonitorRangeLimitsToolStripMenuItem.Name = "addMonitorRangeLimitsToolStripMenuItem";
            resources.ApplyResources(this.addMonitorRangeLimitsToolStripMenuItem, "addMonitorRangeLimitsToolStripMenuItem");
            this.addMonitorRangeLimitsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddMonitorRangeLimits_Activate);
            // 
            // addMonitorNameToolStripMenuItem
            // 
            this.addMonitorNameToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addMonitorNameToolStripMenuItem, -1);
            this.addMonitorNameToolStripMenuItem.Name = "addMonitorNameToolStripMenuItem";
            resources.ApplyResources(this.addMonitorNameToolStripMenuItem, "addMonitorNameToolStripMenuItem");
            this.addMonitorNameToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddMonitorName_Activate);
            // 
            // addStandardTimingDescriptorsToolStripMenuItem
            // 
            this.addStandardTimingDescriptorsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addStandardTimingDescriptorsToolStripMenuItem, -1);
            this.addStandardTimingDescriptorsToolStripMenuItem.Name = "addStandardTimingDescriptorsToolStripMenuItem";
            resources.ApplyResources(this.addStandardTimingDescriptorsToolStripMenuItem, "addStandardTimingDescriptorsToolStripMenuItem");
            this.addStandardTimingDescriptorsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddStandardTimingDescriptor_Activate);
            // 
            // addColorPointDataToolStripMenuItem
            // 
            this.addColorPointDataToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addColorPointDataToolStripMenuItem, -1);
            this.addColorPointDataToolStripMenuItem.Name = "addColorPointDataToolStripMenuItem";
            resources.ApplyResources(this.addColorPointDataToolStripMenuItem, "addColorPointDataToolStripMenuItem");
            this.addColorPointDataToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddColorPointData_Activate);
            // 
            // addDisplayColorManagementToolStripMenuItem
            // 
            this.addDisplayColorManagementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addDisplayColorManagementToolStripMenuItem, -1);
            this.addDisplayColorManagementToolStripMenuItem.Name = "addDisplayColorManagementToolStripMenuItem";
            resources.ApplyResources(this.addDisplayColorManagementToolStripMenuItem, "addDisplayColorManagementToolStripMenuItem");
            this.addDisplayColorManagementToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddDisplayColorManagement_Activate);
            // 
            // addCVT3ByteTimingCodesToolStripMenuItem
            // 
            this.addCVT3ByteTimingCodesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCVT3ByteTimingCodesToolStripMenuItem, -1);
            this.addCVT3ByteTimingCodesToolStripMenuItem.Name = "addCVT3ByteTimingCodesToolStripMenuItem";
            resources.ApplyResources(this.addCVT3ByteTimingCodesToolStripMenuItem, "addCVT3ByteTimingCodesToolStripMenuItem");
            this.addCVT3ByteTimingCodesToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddCVT3ByteTimingCodes_Activate);
            // 
            // addEstablishedTimingIIIToolStripMenuItem
            // 
            this.addEstablishedTimingIIIToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addEstablishedTimingIIIToolStripMenuItem, -1);
            this.addEstablishedTimingIIIToolStripMenuItem.Name = "addEstablishedTimingIIIToolStripMenuItem";
            resources.ApplyResources(this.addEstablishedTimingIIIToolStripMenuItem, "addEstablishedTimingIIIToolStripMenuItem");
            this.addEstablishedTimingIIIToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddEstablishedTimingIII_Activate);
            // 
            // addManufacturerSpecifiedToolStripMenuItem
            // 
            this.addManufacturerSpecifiedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tempManufacturerSpecifiedToolStripMenuItem});
            this.addManufacturerSpecifiedToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addManufacturerSpecifiedToolStripMenuItem, -1);
            this.addManufacturerSpecifiedToolStripMenuItem.Name = "addManufacturerSpecifiedToolStripMenuItem";
            resources.ApplyResources(this.addManufacturerSpecifiedToolStripMenuItem, "addManufacturerSpecifiedToolStripMenuItem");
            // 
            // tempManufacturerSpecifiedToolStripMenuItem
            // 
            this.tempManufacturerSpecifiedToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.tempManufacturerSpecifiedToolStripMenuItem, -1);
            this.tempManufacturerSpecifiedToolStripMenuItem.Name = "tempManufacturerSpecifiedToolStripMenuItem";
            resources.ApplyResources(this.tempManufacturerSpecifiedToolStripMenuItem, "tempManufacturerSpecifiedToolStripMenuItem");
            // 
            // addAddtionalTimingExtensionBlockToolStripMenuItem
            // 
            this.addAddtionalTimingExtensionBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addAddtionalTimingExtensionBlockToolStripMenuItem, -1);
            this.addAddtionalTimingExtensionBlockToolStripMenuItem.Name = "addAddtionalTimingExtensionBlockToolStripMenuItem";
            resources.ApplyResources(this.addAddtionalTimingExtensionBlockToolStripMenuItem, "addAddtionalTimingExtensionBlockToolStripMenuItem");
            this.addAddtionalTimingExtensionBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddTimingExtensionBlock_Activate);
            // 
            // addCEAExtensionDataToolStripMenuItem
            // 
            this.addCEAExtensionDataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addCEAVideoDataBlockToolStripMenuItem,
            this.addShortVideoDescriptorToolStripMenuItem,
            this.addCEAAudioDataBlockToolStripMenuItem,
            this.addShortAudioDescriptorToolStripMenuItem,
            this.addCEASpeakerAllocationDataBlockToolStripMenuItem,
            this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem,
            this.addCEAColorimetryDataBlockToolStripMenuItem,
            this.addCEAVideoCapabilityDataBlockToolStripMenuItem});
            this.addCEAExtensionDataToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEAExtensionDataToolStripMenuItem, -1);
            this.addCEAExtensionDataToolStripMenuItem.Name = "addCEAExtensionDataToolStripMenuItem";
            resources.ApplyResources(this.addCEAExtensionDataToolStripMenuItem, "addCEAExtensionDataToolStripMenuItem");
            // 
            // addCEAVideoDataBlockToolStripMenuItem
            // 
            this.addCEAVideoDataBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEAVideoDataBlockToolStripMenuItem, -1);
            this.addCEAVideoDataBlockToolStripMenuItem.Name = "addCEAVideoDataBlockToolStripMenuItem";
            resources.ApplyResources(this.addCEAVideoDataBlockToolStripMenuItem, "addCEAVideoDataBlockToolStripMenuItem");
            this.addCEAVideoDataBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddVideoDataBlock_Activate);
            // 
            // addShortVideoDescriptorToolStripMenuItem
            // 
            this.addShortVideoDescriptorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addShortVideoDescriptorToolStripMenuItem, -1);
            this.addShortVideoDescriptorToolStripMenuItem.Name = "addShortVideoDescriptorToolStripMenuItem";
            resources.ApplyResources(this.addShortVideoDescriptorToolStripMenuItem, "addShortVideoDescriptorToolStripMenuItem");
            this.addShortVideoDescriptorToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddShortVideoDescriptor_Activate);
            // 
            // addCEAAudioDataBlockToolStripMenuItem
            // 
            this.addCEAAudioDataBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEAAudioDataBlockToolStripMenuItem, -1);
            this.addCEAAudioDataBlockToolStripMenuItem.Name = "addCEAAudioDataBlockToolStripMenuItem";
            resources.ApplyResources(this.addCEAAudioDataBlockToolStripMenuItem, "addCEAAudioDataBlockToolStripMenuItem");
            this.addCEAAudioDataBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddAudioDataBlock_Activate);
            // 
            // addShortAudioDescriptorToolStripMenuItem
            // 
            this.addShortAudioDescriptorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addShortAudioDescriptorToolStripMenuItem, -1);
            this.addShortAudioDescriptorToolStripMenuItem.Name = "addShortAudioDescriptorToolStripMenuItem";
            resources.ApplyResources(this.addShortAudioDescriptorToolStripMenuItem, "addShortAudioDescriptorToolStripMenuItem");
            this.addShortAudioDescriptorToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddShortAudioDescriptor_Activate);
            // 
            // addCEASpeakerAllocationDataBlockToolStripMenuItem
            // 
            this.addCEASpeakerAllocationDataBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEASpeakerAllocationDataBlockToolStripMenuItem, -1);
            this.addCEASpeakerAllocationDataBlockToolStripMenuItem.Name = "addCEASpeakerAllocationDataBlockToolStripMenuItem";
            resources.ApplyResources(this.addCEASpeakerAllocationDataBlockToolStripMenuItem, "addCEASpeakerAllocationDataBlockToolStripMenuItem");
            this.addCEASpeakerAllocationDataBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddSpeakerAllocationDataBlock_Activate);
            // 
            // addCEAGenericVendorSpecificDataBlockToolStripMenuItem
            // 
            this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem, -1);
            this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem.Name = "addCEAGenericVendorSpecificDataBlockToolStripMenuItem";
            resources.ApplyResources(this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem, "addCEAGenericVendorSpecificDataBlockToolStripMenuItem");
            this.addCEAGenericVendorSpecificDataBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddVendorSpecificDataBlock_Activate);
            // 
            // addCEAColorimetryDataBlockToolStripMenuItem
            // 
            this.addCEAColorimetryDataBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEAColorimetryDataBlockToolStripMenuItem, -1);
            this.addCEAColorimetryDataBlockToolStripMenuItem.Name = "addCEAColorimetryDataBlockToolStripMenuItem";
            resources.ApplyResources(this.addCEAColorimetryDataBlockToolStripMenuItem, "addCEAColorimetryDataBlockToolStripMenuItem");
            this.addCEAColorimetryDataBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddColorimetryDataBlock_Activate);
            // 
            // addCEAVideoCapabilityDataBlockToolStripMenuItem
            // 
            this.addCEAVideoCapabilityDataBlockToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.addCEAVideoCapabilityDataBlockToolStripMenuItem, -1);
            this.addCEAVideoCapabilityDataBlockToolStripMenuItem.Name = "addCEAVideoCapabilityDataBlockToolStripMenuItem";
            resources.ApplyResources(this.addCEAVideoCapabilityDataBlockToolStripMenuItem, "addCEAVideoCapabilityDataBlockToolStripMenuItem");
            this.addCEAVideoCapabilityDataBlockToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemAddVideoCapabilityDataBlock_Activate);
            // 
            // replaceDTDWithToolStripMenuItem
            // 
            this.replaceDTDWithToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.replaceTimingDescriptorToolStripMenuItem,
            this.replaceMonitorSerialNumberToolStripMenuItem,
            this.replaceASCIIDataStringToolStripMenuItem,
            this.replaceMonitorRangeLimitsToolStripMenuItem,
            this.replaceMonitorNameToolStripMenuItem,
            this.replaceStandardTimingDescriptorToolStripMenuItem,
            this.replaceColorPointDataToolStripMenuItem,
            this.replaceDisplayColorManagementToolStripMenuItem,
            this.replaceCVT3ByteTimingCodesToolStripMenuItem,
            this.replaceEstablishedTimingIIIToolStripMenuItem,
            this.replaceManufacturerSpecifiedToolStripMenuItem});
            this.replaceDTDWithToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceDTDWithToolStripMenuItem, -1);
            this.replaceDTDWithToolStripMenuItem.Name = "replaceDTDWithToolStripMenuItem";
            resources.ApplyResources(this.replaceDTDWithToolStripMenuItem, "replaceDTDWithToolStripMenuItem");
            // 
            // replaceTimingDescriptorToolStripMenuItem
            // 
            this.replaceTimingDescriptorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceTimingDescriptorToolStripMenuItem, -1);
            this.replaceTimingDescriptorToolStripMenuItem.Name = "replaceTimingDescriptorToolStripMenuItem";
            resources.ApplyResources(this.replaceTimingDescriptorToolStripMenuItem, "replaceTimingDescriptorToolStripMenuItem");
            this.replaceTimingDescriptorToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceTimingDescriptor_Activate);
            // 
            // replaceMonitorSerialNumberToolStripMenuItem
            // 
            this.replaceMonitorSerialNumberToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceMonitorSerialNumberToolStripMenuItem, -1);
            this.replaceMonitorSerialNumberToolStripMenuItem.Name = "replaceMonitorSerialNumberToolStripMenuItem";
            resources.ApplyResources(this.replaceMonitorSerialNumberToolStripMenuItem, "replaceMonitorSerialNumberToolStripMenuItem");
            this.replaceMonitorSerialNumberToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceMonitorSerialNumber_Activate);
            // 
            // replaceASCIIDataStringToolStripMenuItem
            // 
            this.replaceASCIIDataStringToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceASCIIDataStringToolStripMenuItem, -1);
            this.replaceASCIIDataStringToolStripMenuItem.Name = "replaceASCIIDataStringToolStripMenuItem";
            resources.ApplyResources(this.replaceASCIIDataStringToolStripMenuItem, "replaceASCIIDataStringToolStripMenuItem");
            this.replaceASCIIDataStringToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceAsciiString_Activate);
            // 
            // replaceMonitorRangeLimitsToolStripMenuItem
            // 
            this.replaceMonitorRangeLimitsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceMonitorRangeLimitsToolStripMenuItem, -1);
            this.replaceMonitorRangeLimitsToolStripMenuItem.Name = "replaceMonitorRangeLimitsToolStripMenuItem";
            resources.ApplyResources(this.replaceMonitorRangeLimitsToolStripMenuItem, "replaceMonitorRangeLimitsToolStripMenuItem");
            this.replaceMonitorRangeLimitsToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceMonitorRangeLimits_Activate);
            // 
            // replaceMonitorNameToolStripMenuItem
            // 
            this.replaceMonitorNameToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceMonitorNameToolStripMenuItem, -1);
            this.replaceMonitorNameToolStripMenuItem.Name = "replaceMonitorNameToolStripMenuItem";
            resources.ApplyResources(this.replaceMonitorNameToolStripMenuItem, "replaceMonitorNameToolStripMenuItem");
            this.replaceMonitorNameToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceMonitorName_Activate);
            // 
            // replaceStandardTimingDescriptorToolStripMenuItem
            // 
            this.replaceStandardTimingDescriptorToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceStandardTimingDescriptorToolStripMenuItem, -1);
            this.replaceStandardTimingDescriptorToolStripMenuItem.Name = "replaceStandardTimingDescriptorToolStripMenuItem";
            resources.ApplyResources(this.replaceStandardTimingDescriptorToolStripMenuItem, "replaceStandardTimingDescriptorToolStripMenuItem");
            this.replaceStandardTimingDescriptorToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceStandardTimingDescriptor_Activate);
            // 
            // replaceColorPointDataToolStripMenuItem
            // 
            this.replaceColorPointDataToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceColorPointDataToolStripMenuItem, -1);
            this.replaceColorPointDataToolStripMenuItem.Name = "replaceColorPointDataToolStripMenuItem";
            resources.ApplyResources(this.replaceColorPointDataToolStripMenuItem, "replaceColorPointDataToolStripMenuItem");
            this.replaceColorPointDataToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceColorPointData_Activate);
            // 
            // replaceDisplayColorManagementToolStripMenuItem
            // 
            this.replaceDisplayColorManagementToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceDisplayColorManagementToolStripMenuItem, -1);
            this.replaceDisplayColorManagementToolStripMenuItem.Name = "replaceDisplayColorManagementToolStripMenuItem";
            resources.ApplyResources(this.replaceDisplayColorManagementToolStripMenuItem, "replaceDisplayColorManagementToolStripMenuItem");
            this.replaceDisplayColorManagementToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceDisplayColorManagement_Activate);
            // 
            // replaceCVT3ByteTimingCodesToolStripMenuItem
            // 
            this.replaceCVT3ByteTimingCodesToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceCVT3ByteTimingCodesToolStripMenuItem, -1);
            this.replaceCVT3ByteTimingCodesToolStripMenuItem.Name = "replaceCVT3ByteTimingCodesToolStripMenuItem";
            resources.ApplyResources(this.replaceCVT3ByteTimingCodesToolStripMenuItem, "replaceCVT3ByteTimingCodesToolStripMenuItem");
            this.replaceCVT3ByteTimingCodesToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceCVT3ByteTimingCodes_Activate);
            // 
            // replaceEstablishedTimingIIIToolStripMenuItem
            // 
            this.replaceEstablishedTimingIIIToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceEstablishedTimingIIIToolStripMenuItem, -1);
            this.replaceEstablishedTimingIIIToolStripMenuItem.Name = "replaceEstablishedTimingIIIToolStripMenuItem";
            resources.ApplyResources(this.replaceEstablishedTimingIIIToolStripMenuItem, "replaceEstablishedTimingIIIToolStripMenuItem");
            this.replaceEstablishedTimingIIIToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemReplaceEstablishedTimingIII_Activate);
            // 
            // replaceManufacturerSpecifiedToolStripMenuItem
            // 
            this.replaceManufacturerSpecifiedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tempReplaceManufacturerSpecifiedToolStripMenuItem});
            this.replaceManufacturerSpecifiedToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.replaceManufacturerSpecifiedToolStripMenuItem, -1);
            this.replaceManufacturerSpecifiedToolStripMenuItem.Name = "replaceManufacturerSpecifiedToolStripMenuItem";
            resources.ApplyResources(this.replaceManufacturerSpecifiedToolStripMenuItem, "replaceManufacturerSpecifiedToolStripMenuItem");
            // 
            // tempReplaceManufacturerSpecifiedToolStripMenuItem
            // 
            this.tempReplaceManufacturerSpecifiedToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.tempReplaceManufacturerSpecifiedToolStripMenuItem, -1);
            this.tempReplaceManufacturerSpecifiedToolStripMenuItem.Name = "tempReplaceManufacturerSpecifiedToolStripMenuItem";
            resources.ApplyResources(this.tempReplaceManufacturerSpecifiedToolStripMenuItem, "tempReplaceManufacturerSpecifiedToolStripMenuItem");
            // 
            // toolStripSeparatorDelete
            // 
            this.toolStripSeparatorDelete.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.toolStripSeparatorDelete, -1);
            this.toolStripSeparatorDelete.Name = "toolStripSeparatorDelete";
            resources.ApplyResources(this.toolStripSeparatorDelete, "toolStripSeparatorDelete");
            // 
            // deleteSelectedItemToolStripMenuItem
            // 
            this.deleteSelectedItemToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.deleteSelectedItemToolStripMenuItem, -1);
            this.deleteSelectedItemToolStripMenuItem.Name = "deleteSelectedItemToolStripMenuItem";
            resources.ApplyResources(this.deleteSelectedItemToolStripMenuItem, "deleteSelectedItemToolStripMenuItem");
            this.deleteSelectedItemToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemDeleteSelected_Activate);
            // 
            // toolStripSeparatorMove
            // 
            this.toolStripSeparatorMove.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.toolStripSeparatorMove, -1);
            this.toolStripSeparatorMove.Name = "toolStripSeparatorMove";
            resources.ApplyResources(this.toolStripSeparatorMove, "toolStripSeparatorMove");
            // 
            // moveSelectedItemUpToolStripMenuItem
            // 
            this.moveSelectedItemUpToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.moveSelectedItemUpToolStripMenuItem, -1);
            this.moveSelectedItemUpToolStripMenuItem.Name = "moveSelectedItemUpToolStripMenuItem";
            resources.ApplyResources(this.moveSelectedItemUpToolStripMenuItem, "moveSelectedItemUpToolStripMenuItem");
            this.moveSelectedItemUpToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemMoveUp_Activate);
            // 
            // moveSelectedItemDownToolStripMenuItem
            // 
            this.moveSelectedItemDownToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.menuStrip1.SetImageIndex(this.moveSelectedItemDownToolStripMenuItem, -1);
            this.moveSelectedItemDownToolStripMenuItem.Name = "moveSelectedItemDownToolStripMenuItem";
            resources.ApplyResources(this.moveSelectedItemDownToolStripMenuItem, "moveSelectedItemDownToolStripMenuItem");
            this.moveSelectedItemDownToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemMoveDown_Activate);
            // 
            // EdidEditorWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.TelviRixEditEDIDDialog);
            this.Controls.Add(this.splitContainerEdidAndWarnings);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.apToolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "EdidEditorWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.splitContainerEdidAndWarnings.Panel1.ResumeLayout(false);
            this.splitContainerEdidAndWarnings.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEdidAndWarnings)).EndInit();
            this.splitContainerEdidAndWarnings.ResumeLayout(false);
            this.splitContainerEdidAndHex.Panel1.ResumeLayout(false);
            this.splitContainerEdidAndHex.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEdidAndHex)).EndInit();
            this.splitContainerEdidAndHex.ResumeLayout(false);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private Be.Windows.Forms.HexBox hexBox1;
        private System.Windows.Forms.SplitContainer splitContainerEdidAndWarnings;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.SplitContainer splitContainerEdidAndHex;
        private System.Windows.Forms.ListView listViewWarnings;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButtonLoadEdid;
        private System.Windows.Forms.ToolStripMenuItem fromSourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromAuxOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fromFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorHex;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowEdidBytes;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddTimingExtensionBlock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDelete2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteSelected;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFromFile;
        private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
        private DalleVex.Components.APMenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadEDIDFromToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem auxOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorRestore;
        private System.Windows.Forms.ToolStripMenuItem restoreDefaultTelviRixEDIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorClose;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDTDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAddtionalTimingExtensionBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEAExtensionDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceDTDWithToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDelete;
        private System.Windows.Forms.ToolStripMenuItem deleteSelectedItemToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorMove;
        private System.Windows.Forms.ToolStripMenuItem moveSelectedItemUpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem moveSelectedItemDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addTimingDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMonitorDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMonitorSerialNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addASCIIDataStringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMonitorRangeLimitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addMonitorNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addStandardTimingDescriptorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addColorPointDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addManufacturerSpecifiedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempManufacturerSpecifiedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEAVideoDataBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addShortVideoDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEAAudioDataBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addShortAudioDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEASpeakerAllocationDataBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEAGenericVendorSpecificDataBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEAColorimetryDataBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCEAVideoCapabilityDataBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceTimingDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceMonitorSerialNumberToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceASCIIDataStringToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceMonitorRangeLimitsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceMonitorNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceStandardTimingDescriptorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceColorPointDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceManufacturerSpecifiedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempReplaceManufacturerSpecifiedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tempContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addDisplayColorManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addCVT3ByteTimingCodesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEstablishedTimingIIIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceDisplayColorManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceCVT3ByteTimingCodesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceEstablishedTimingIIIToolStripMenuItem;
    }
}
