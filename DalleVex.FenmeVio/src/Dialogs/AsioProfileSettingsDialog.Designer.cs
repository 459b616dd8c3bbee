namespace DalleVex.FenmeVio.Dialogs
{
    partial class AsioProfileSettingsDialog
    {
        private System.ComponentModel.IContainer components;
        private DalleVex.Components.ImageManager imageManager1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageOutput;
        private System.Windows.Forms.Panel panelAsioOutputChannels;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Button buttonSelectOutputChannel;
        private System.Windows.Forms.Panel panelTelvirixOutputChannels;
        private DalleVex.Common.Controls.APSpread spreadOutputChannels;
        private FarPoint.Win.Spread.SheetView sheetTelvirixOutputChannels;
        private System.Windows.Forms.TabPage tabPageInput;
        private System.Windows.Forms.Panel panelAsioInputChannels;
        private System.Windows.Forms.Button buttonSelectInputChannel;
        private System.Windows.Forms.Panel panelTelvirixInputChannels;
        private DalleVex.Common.Controls.APSpread spreadInputChannels;
        private FarPoint.Win.Spread.SheetView sheetTelvirixInputChannels;
        private DalleVex.Components.APToolStrip toolStripTelvirixOutput;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUpOut;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDownOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteOut;
        private System.Windows.Forms.Label labelClockSource;
        private DalleVex.Components.SettingComboBox settingComboBoxClockSource;
        private System.Windows.Forms.Label labelSamples;
        private System.Windows.Forms.Label labelBufferSize;
        private DalleVex.Components.SettingNumericUpDown settingNumericUpDownBufferSize;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private DalleVex.Components.APToolStrip toolStripTelvirixInput;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUpIn;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDownIn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteIn;
        private DalleVex.Components.APToolStrip toolStripAsioInput;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private DalleVex.Components.APToolStrip toolStripAsioOutput;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.Button buttonControlPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.FenmeVio.Controls.AlternatingRowColorListView listViewOutputChannels;
        private System.Windows.Forms.ColumnHeader Channel;
        private System.Windows.Forms.ColumnHeader colName;
        private DalleVex.FenmeVio.Controls.AlternatingRowColorListView listViewInputChannels;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DalleVex.Components.SettingComboBox settingComboBoxOutputSampleRate;
        private System.Windows.Forms.Panel panelSampleRate;
        private System.Windows.Forms.Label labelSampleRate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefreshOutput;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefreshInput;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanel1;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider3;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAutoMap;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonHelp;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer focusIndicatorRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer outputHorizontalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle outputHeaderStyle = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle outputRowHeaderStyle = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle outputCornerStyle = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer outputCornerRenderer = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle outputDataAreaStyle = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType outputGeneralCellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer outputVerticalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType outputTextCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer inputHorizontalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle inputHeaderStyle = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle inputRowHeaderStyle = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle inputCornerStyle = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer inputCornerRenderer = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle inputDataAreaStyle = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType inputGeneralCellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer inputVerticalScrollBarRenderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType inputTextCellType = new FarPoint.Win.Spread.CellType.TextCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AsioProfileSettingsDialog));
            imageManager1 = new DalleVex.Components.ImageManager(components);
            tabControl = new System.Windows.Forms.TabControl();
            tabPageOutput = new System.Windows.Forms.TabPage();
            panelAsioOutputChannels = new System.Windows.Forms.Panel();
            listViewOutputChannels = new DalleVex.FenmeVio.Controls.AlternatingRowColorListView();
            Channel = new System.Windows.Forms.ColumnHeader();
            colName = new System.Windows.Forms.ColumnHeader();
            horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            toolStripAsioOutput = new DalleVex.Components.APToolStrip();
            toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonRefreshOutput = new System.Windows.Forms.ToolStripButton();
            buttonSelectOutputChannel = new System.Windows.Forms.Button();
            panelTelvirixOutputChannels = new System.Windows.Forms.Panel();
            spreadOutputChannels = new DalleVex.Common.Controls.APSpread();
            sheetTelvirixOutputChannels = new FarPoint.Win.Spread.SheetView();
            horizontalDivider3 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            toolStripTelvirixOutput = new DalleVex.Components.APToolStrip();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonMoveUpOut = new System.Windows.Forms.ToolStripButton();
            toolStripButtonMoveDownOut = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonDeleteOut = new System.Windows.Forms.ToolStripButton();
            tabPageInput = new System.Windows.Forms.TabPage();
            panelAsioInputChannels = new System.Windows.Forms.Panel();
            listViewInputChannels = new DalleVex.FenmeVio.Controls.AlternatingRowColorListView();
            columnHeader1 = new System.Windows.Forms.ColumnHeader();
            columnHeader2 = new System.Windows.Forms.ColumnHeader();
            horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            toolStripAsioInput = new DalleVex.Components.APToolStrip();
            toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonRefreshInput = new System.Windows.Forms.ToolStripButton();
            buttonSelectInputChannel = new System.Windows.Forms.Button();
            panelTelvirixInputChannels = new System.Windows.Forms.Panel();
            spreadInputChannels = new DalleVex.Common.Controls.APSpread();
            sheetTelvirixInputChannels = new FarPoint.Win.Spread.SheetView();
            toolStripTelvirixInput = new DalleVex.Components.APToolStrip();
            toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonMoveUpIn = new System.Windows.Forms.ToolStripButton();
            toolStripButtonMoveDownIn = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            toolStripButtonDeleteIn = new System.Windows.Forms.ToolStripButton();
            labelClockSource = new System.Windows.Forms.Label();
            labelSamples = new System.Windows.Forms.Label();
            labelBufferSize = new System.Windows.Forms.Label();
            buttonControlPanel = new System.Windows.Forms.Button();
            labelSampleRate = new System.Windows.Forms.Label();
            buttonConnect = new System.Windows.Forms.Button();
            settingCheckBoxAutoMap = new DalleVex.Components.SettingCheckBox();
            buttonOk = new System.Windows.Forms.Button();
            buttonHelp = new System.Windows.Forms.Button();
            settingComboBoxClockSource = new DalleVex.Components.SettingComboBox();
            settingNumericUpDownBufferSize = new DalleVex.Components.SettingNumericUpDown();
            tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            panelSampleRate = new System.Windows.Forms.Panel();
            settingComboBoxOutputSampleRate = new DalleVex.Components.SettingComboBox();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            helpContextProvider1 = new DalleVex.Components.HelpContextProvider(components);
            errorProvider = new System.Windows.Forms.ErrorProvider(components);
            tabControl.SuspendLayout();
            tabPageOutput.SuspendLayout();
            panelAsioOutputChannels.SuspendLayout();
            toolStripAsioOutput.SuspendLayout();
            panelTelvirixOutputChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spreadOutputChannels).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sheetTelvirixOutputChannels).BeginInit();
            toolStripTelvirixOutput.SuspendLayout();
            tabPageInput.SuspendLayout();
            panelAsioInputChannels.SuspendLayout();
            toolStripAsioInput.SuspendLayout();
            panelTelvirixInputChannels.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spreadInputChannels).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sheetTelvirixInputChannels).BeginInit();
            toolStripTelvirixInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)settingNumericUpDownBufferSize).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            panelSampleRate.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();
            // 
            // tabControl
            // 
            imageManager1.SetAPImageList(tabControl, "(none)");
            tableLayoutPanel1.SetColumnSpan(tabControl, 3);
            helpContextProvider1.SetContextId(tabControl, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            tabControl.Controls.Add(tabPageOutput);
            tabControl.Controls.Add(tabPageInput);
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            // 
            // tabPageOutput
            // 
            helpContextProvider1.SetContextId(tabPageOutput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            tabPageOutput.Controls.Add(panelAsioOutputChannels);
            tabPageOutput.Controls.Add(buttonSelectOutputChannel);
            tabPageOutput.Controls.Add(panelTelvirixOutputChannels);
            resources.ApplyResources(tabPageOutput, "tabPageOutput");
            tabPageOutput.Name = "tabPageOutput";
            tabPageOutput.UseVisualStyleBackColor = true;
            // 
            // panelAsioOutputChannels
            // 
            resources.ApplyResources(panelAsioOutputChannels, "panelAsioOutputChannels");
            panelAsioOutputChannels.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(panelAsioOutputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            panelAsioOutputChannels.Controls.Add(listViewOutputChannels);
            panelAsioOutputChannels.Controls.Add(horizontalDivider1);
            panelAsioOutputChannels.Controls.Add(toolStripAsioOutput);
            panelAsioOutputChannels.Name = "panelAsioOutputChannels";
            // 
            // listViewOutputChannels
            // 
            imageManager1.SetAPImageList(listViewOutputChannels, "(none)");
            listViewOutputChannels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listViewOutputChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { Channel, colName });
            helpContextProvider1.SetContextId(listViewOutputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(listViewOutputChannels, "listViewOutputChannels");
            listViewOutputChannels.FullRowSelect = true;
            listViewOutputChannels.GridLines = true;
            listViewOutputChannels.HideSelection = false;
            listViewOutputChannels.Name = "listViewOutputChannels";
            listViewOutputChannels.UseCompatibleStateImageBehavior = false;
            listViewOutputChannels.View = System.Windows.Forms.View.Details;
            listViewOutputChannels.ItemDrag += treeViewOutputChannels_ItemDrag;
            listViewOutputChannels.SelectedIndexChanged += listViewOutputChannels_SelectedIndexChanged;
            // 
            // Channel
            // 
            resources.ApplyResources(Channel, "Channel");
            // 
            // colName
            // 
            resources.ApplyResources(colName, "colName");
            // 
            // horizontalDivider1
            // 
            helpContextProvider1.SetContextId(horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
            horizontalDivider1.Label = null;
            horizontalDivider1.Name = "horizontalDivider1";
            horizontalDivider1.TabStop = false;
            // 
            // toolStripAsioOutput
            // 
            imageManager1.SetAPImageList(toolStripAsioOutput, "ImageManager");
            toolStripAsioOutput.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioOutput.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioOutput.ClickThrough = true;
            toolStripAsioOutput.ColorMode = DalleVex.Components.APColorMode.Custom;
            helpContextProvider1.SetContextId(toolStripAsioOutput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            toolStripAsioOutput.CustomImageList = null;
            toolStripAsioOutput.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioOutput.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioOutput.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripAsioOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel1, toolStripSeparator1, toolStripButtonRefreshOutput });
            resources.ApplyResources(toolStripAsioOutput, "toolStripAsioOutput");
            toolStripAsioOutput.Name = "toolStripAsioOutput";
            toolStripAsioOutput.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            toolStripAsioOutput.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabel1
            // 
            toolStripLabel1.ForeColor = System.Drawing.Color.Black;
            toolStripAsioOutput.SetImageIndex(toolStripLabel1, -1);
            toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator1
            // 
            toolStripAsioOutput.SetImageIndex(toolStripSeparator1, -1);
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonRefreshOutput
            // 
            toolStripButtonRefreshOutput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonRefreshOutput.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonRefreshOutput, "toolStripButtonRefreshOutput");
            toolStripAsioOutput.SetImageIndex(toolStripButtonRefreshOutput, -1);
            toolStripButtonRefreshOutput.Name = "toolStripButtonRefreshOutput";
            toolStripButtonRefreshOutput.Click += toolStripButtonRefreshDevice_Click;
            // 
            // buttonSelectOutputChannel
            // 
            imageManager1.SetAPImageList(buttonSelectOutputChannel, "(none)");
            helpContextProvider1.SetContextId(buttonSelectOutputChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(buttonSelectOutputChannel, "buttonSelectOutputChannel");
            buttonSelectOutputChannel.Name = "buttonSelectOutputChannel";
            buttonSelectOutputChannel.UseVisualStyleBackColor = true;
            buttonSelectOutputChannel.Click += buttonSelectOutputChannel_Click;
            // 
            // panelTelvirixOutputChannels
            // 
            panelTelvirixOutputChannels.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(panelTelvirixOutputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            panelTelvirixOutputChannels.Controls.Add(spreadOutputChannels);
            panelTelvirixOutputChannels.Controls.Add(horizontalDivider3);
            panelTelvirixOutputChannels.Controls.Add(toolStripTelvirixOutput);
            resources.ApplyResources(panelTelvirixOutputChannels, "panelTelvirixOutputChannels");
            panelTelvirixOutputChannels.Name = "panelTelvirixOutputChannels";
            // 
            // spreadOutputChannels
            // 
            resources.ApplyResources(spreadOutputChannels, "spreadOutputChannels");
            spreadOutputChannels.AllowDragDrop = true;
            spreadOutputChannels.AllowDrop = true;
            spreadOutputChannels.AllowUserZoom = false;
            spreadOutputChannels.BackColor = System.Drawing.Color.Transparent;
            spreadOutputChannels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            spreadOutputChannels.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            helpContextProvider1.SetContextId(spreadOutputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            spreadOutputChannels.FocusRenderer = focusIndicatorRenderer;
            spreadOutputChannels.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            spreadOutputChannels.HorizontalScrollBar.Name = "";
            spreadOutputChannels.HorizontalScrollBar.Renderer = outputHorizontalScrollBarRenderer;
            spreadOutputChannels.HorizontalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex");
            spreadOutputChannels.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            spreadOutputChannels.Name = "spreadOutputChannels";
            outputHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            outputHeaderStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            outputHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            outputHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            outputHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            outputRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            outputRowHeaderStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            outputRowHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            outputRowHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            outputRowHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            outputCornerStyle.BackColor = System.Drawing.SystemColors.Control;
            outputCornerStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            outputCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            outputCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            outputCornerStyle.Renderer = outputCornerRenderer;
            outputCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            outputDataAreaStyle.BackColor = System.Drawing.SystemColors.Window;
            outputDataAreaStyle.CellType = outputGeneralCellType;
            outputDataAreaStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            outputDataAreaStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            outputDataAreaStyle.Renderer = outputGeneralCellType;
            spreadOutputChannels.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] { outputHeaderStyle, outputRowHeaderStyle, outputCornerStyle, outputDataAreaStyle });
            spreadOutputChannels.RetainSelectionBlock = true;
            spreadOutputChannels.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            spreadOutputChannels.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            spreadOutputChannels.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { sheetTelvirixOutputChannels });
            spreadOutputChannels.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            spreadOutputChannels.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            spreadOutputChannels.VerticalScrollBar.Name = "";
            spreadOutputChannels.VerticalScrollBar.Renderer = outputVerticalScrollBarRenderer;
            spreadOutputChannels.VerticalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex1");
            spreadOutputChannels.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            spreadOutputChannels.VisualStyles = FarPoint.Win.VisualStyles.Off;
            spreadOutputChannels.SelectionChanged += spreadOutputChannels_SelectionChanged;
            spreadOutputChannels.DragDrop += spreadOutputChannels_DragDrop;
            spreadOutputChannels.DragOver += spreadOutputChannels_DragOver;
            spreadOutputChannels.DragLeave += spreadOutputChannels_DragLeave;
            // 
            // sheetTelvirixOutputChannels
            // 
            sheetTelvirixOutputChannels.Reset();
            sheetTelvirixOutputChannels.SheetName = "Sheet1";
            sheetTelvirixOutputChannels.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            sheetTelvirixOutputChannels.ColumnCount = 1;
            sheetTelvirixOutputChannels.ColumnHeader.RowCount = 0;
            sheetTelvirixOutputChannels.RowCount = 16;
            sheetTelvirixOutputChannels.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            sheetTelvirixOutputChannels.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            sheetTelvirixOutputChannels.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            sheetTelvirixOutputChannels.ColumnHeader.Rows.Default.Height = 23F;
            sheetTelvirixOutputChannels.Columns.Get(0).CellType = outputTextCellType;
            sheetTelvirixOutputChannels.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            sheetTelvirixOutputChannels.Columns.Get(0).Locked = true;
            sheetTelvirixOutputChannels.Columns.Get(0).Width = 150F;
            sheetTelvirixOutputChannels.FrozenColumnCount = 3;
            sheetTelvirixOutputChannels.FrozenRowCount = 16;
            sheetTelvirixOutputChannels.RowHeader.Columns.Default.Resizable = false;
            sheetTelvirixOutputChannels.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            sheetTelvirixOutputChannels.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            sheetTelvirixOutputChannels.Rows.Default.Height = 23F;
            sheetTelvirixOutputChannels.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            sheetTelvirixOutputChannels.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            sheetTelvirixOutputChannels.SheetCornerStyle.Parent = "CornerDefault";
            sheetTelvirixOutputChannels.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            spreadOutputChannels.SetViewportLeftColumn(0, 0, 3);
            spreadOutputChannels.SetViewportTopRow(0, 0, 16);
            spreadOutputChannels.SetActiveViewport(0, -1, -1);
            // 
            // horizontalDivider3
            // 
            helpContextProvider1.SetContextId(horizontalDivider3, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(horizontalDivider3, "horizontalDivider3");
            horizontalDivider3.Label = null;
            horizontalDivider3.Name = "horizontalDivider3";
            horizontalDivider3.TabStop = false;
            // 
            // toolStripTelvirixOutput
            // 
            imageManager1.SetAPImageList(toolStripTelvirixOutput, "ImageManager");
            toolStripTelvirixOutput.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixOutput.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixOutput.ClickThrough = true;
            toolStripTelvirixOutput.ColorMode = DalleVex.Components.APColorMode.Custom;
            helpContextProvider1.SetContextId(toolStripTelvirixOutput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            toolStripTelvirixOutput.CustomImageList = null;
            toolStripTelvirixOutput.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixOutput.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixOutput.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripTelvirixOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel2, toolStripSeparator4, toolStripButtonMoveUpOut, toolStripButtonMoveDownOut, toolStripSeparator2, toolStripButtonDeleteOut });
            resources.ApplyResources(toolStripTelvirixOutput, "toolStripTelvirixOutput");
            toolStripTelvirixOutput.Name = "toolStripTelvirixOutput";
            toolStripTelvirixOutput.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            toolStripTelvirixOutput.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.ForeColor = System.Drawing.Color.Black;
            toolStripTelvirixOutput.SetImageIndex(toolStripLabel2, -1);
            toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(toolStripLabel2, "toolStripLabel2");
            // 
            // toolStripSeparator4
            // 
            toolStripTelvirixOutput.SetImageIndex(toolStripSeparator4, -1);
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonMoveUpOut
            // 
            toolStripButtonMoveUpOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonMoveUpOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonMoveUpOut, "toolStripButtonMoveUpOut");
            toolStripTelvirixOutput.SetImageIndex(toolStripButtonMoveUpOut, 99);
            toolStripButtonMoveUpOut.Name = "toolStripButtonMoveUpOut";
            toolStripButtonMoveUpOut.Click += toolStripButtonMoveUpOut_Click;
            // 
            // toolStripButtonMoveDownOut
            // 
            toolStripButtonMoveDownOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonMoveDownOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonMoveDownOut, "toolStripButtonMoveDownOut");
            toolStripTelvirixOutput.SetImageIndex(toolStripButtonMoveDownOut, 100);
            toolStripButtonMoveDownOut.Name = "toolStripButtonMoveDownOut";
            toolStripButtonMoveDownOut.Click += toolStripButtonMoveDownOut_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripTelvirixOutput.SetImageIndex(toolStripSeparator2, -1);
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonDeleteOut
            // 
            toolStripButtonDeleteOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonDeleteOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonDeleteOut, "toolStripButtonDeleteOut");
            toolStripTelvirixOutput.SetImageIndex(toolStripButtonDeleteOut, 98);
            toolStripButtonDeleteOut.Name = "toolStripButtonDeleteOut";
            toolStripButtonDeleteOut.Click += toolStripButtonDeleteOut_Click;
            // 
            // tabPageInput
            // 
            helpContextProvider1.SetContextId(tabPageInput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            tabPageInput.Controls.Add(panelAsioInputChannels);
            tabPageInput.Controls.Add(buttonSelectInputChannel);
            tabPageInput.Controls.Add(panelTelvirixInputChannels);
            resources.ApplyResources(tabPageInput, "tabPageInput");
            tabPageInput.Name = "tabPageInput";
            tabPageInput.UseVisualStyleBackColor = true;
            // 
            // panelAsioInputChannels
            // 
            resources.ApplyResources(panelAsioInputChannels, "panelAsioInputChannels");
            panelAsioInputChannels.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(panelAsioInputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            panelAsioInputChannels.Controls.Add(listViewInputChannels);
            panelAsioInputChannels.Controls.Add(horizontalDivider2);
            panelAsioInputChannels.Controls.Add(toolStripAsioInput);
            panelAsioInputChannels.Name = "panelAsioInputChannels";
            // 
            // listViewInputChannels
            // 
            imageManager1.SetAPImageList(listViewInputChannels, "(none)");
            listViewInputChannels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            listViewInputChannels.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { columnHeader1, columnHeader2 });
            helpContextProvider1.SetContextId(listViewInputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(listViewInputChannels, "listViewInputChannels");
            listViewInputChannels.FullRowSelect = true;
            listViewInputChannels.GridLines = true;
            listViewInputChannels.HideSelection = false;
            listViewInputChannels.Name = "listViewInputChannels";
            listViewInputChannels.UseCompatibleStateImageBehavior = false;
            listViewInputChannels.View = System.Windows.Forms.View.Details;
            listViewInputChannels.ItemDrag += treeViewInputChannels_ItemDrag;
            listViewInputChannels.SelectedIndexChanged += listViewInputChannels_SelectedIndexChanged;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(columnHeader2, "columnHeader2");
            // 
            // horizontalDivider2
            // 
            helpContextProvider1.SetContextId(horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(horizontalDivider2, "horizontalDivider2");
            horizontalDivider2.Label = null;
            horizontalDivider2.Name = "horizontalDivider2";
            horizontalDivider2.TabStop = false;
            // 
            // toolStripAsioInput
            // 
            imageManager1.SetAPImageList(toolStripAsioInput, "ImageManager");
            toolStripAsioInput.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioInput.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioInput.ClickThrough = true;
            toolStripAsioInput.ColorMode = DalleVex.Components.APColorMode.Custom;
            helpContextProvider1.SetContextId(toolStripAsioInput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            toolStripAsioInput.CustomImageList = null;
            toolStripAsioInput.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioInput.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripAsioInput.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripAsioInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel3, toolStripSeparator5, toolStripButtonRefreshInput });
            resources.ApplyResources(toolStripAsioInput, "toolStripAsioInput");
            toolStripAsioInput.Name = "toolStripAsioInput";
            toolStripAsioInput.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            toolStripAsioInput.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.ForeColor = System.Drawing.Color.Black;
            toolStripAsioInput.SetImageIndex(toolStripLabel3, -1);
            toolStripLabel3.Name = "toolStripLabel3";
            resources.ApplyResources(toolStripLabel3, "toolStripLabel3");
            // 
            // toolStripSeparator5
            // 
            toolStripAsioInput.SetImageIndex(toolStripSeparator5, -1);
            toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(toolStripSeparator5, "toolStripSeparator5");
            // 
            // toolStripButtonRefreshInput
            // 
            toolStripButtonRefreshInput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonRefreshInput.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonRefreshInput, "toolStripButtonRefreshInput");
            toolStripAsioInput.SetImageIndex(toolStripButtonRefreshInput, -1);
            toolStripButtonRefreshInput.Name = "toolStripButtonRefreshInput";
            toolStripButtonRefreshInput.Click += toolStripButtonRefreshDevice_Click;
            // 
            // buttonSelectInputChannel
            // 
            imageManager1.SetAPImageList(buttonSelectInputChannel, "(none)");
            helpContextProvider1.SetContextId(buttonSelectInputChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(buttonSelectInputChannel, "buttonSelectInputChannel");
            buttonSelectInputChannel.Name = "buttonSelectInputChannel";
            buttonSelectInputChannel.UseVisualStyleBackColor = true;
            buttonSelectInputChannel.Click += buttonSelectInputChannel_Click;
            // 
            // panelTelvirixInputChannels
            // 
            panelTelvirixInputChannels.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            helpContextProvider1.SetContextId(panelTelvirixInputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            panelTelvirixInputChannels.Controls.Add(spreadInputChannels);
            panelTelvirixInputChannels.Controls.Add(toolStripTelvirixInput);
            resources.ApplyResources(panelTelvirixInputChannels, "panelTelvirixInputChannels");
            panelTelvirixInputChannels.Name = "panelTelvirixInputChannels";
            // 
            // spreadInputChannels
            // 
            resources.ApplyResources(spreadInputChannels, "spreadInputChannels");
            spreadInputChannels.AllowDragDrop = true;
            spreadInputChannels.AllowDrop = true;
            spreadInputChannels.AllowUserZoom = false;
            spreadInputChannels.BackColor = System.Drawing.Color.Transparent;
            spreadInputChannels.BorderStyle = System.Windows.Forms.BorderStyle.None;
            spreadInputChannels.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            helpContextProvider1.SetContextId(spreadInputChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            spreadInputChannels.FocusRenderer = focusIndicatorRenderer;
            spreadInputChannels.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            spreadInputChannels.HorizontalScrollBar.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("resource.ImeMode");
            spreadInputChannels.HorizontalScrollBar.Name = "";
            spreadInputChannels.HorizontalScrollBar.Renderer = inputHorizontalScrollBarRenderer;
            spreadInputChannels.HorizontalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex2");
            spreadInputChannels.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            spreadInputChannels.Name = "spreadInputChannels";
            inputHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            inputHeaderStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            inputHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            inputHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            inputHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            inputRowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            inputRowHeaderStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            inputRowHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            inputRowHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            inputRowHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            inputCornerStyle.BackColor = System.Drawing.SystemColors.Control;
            inputCornerStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            inputCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            inputCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            inputCornerStyle.Renderer = inputCornerRenderer;
            inputCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            inputDataAreaStyle.BackColor = System.Drawing.SystemColors.Window;
            inputDataAreaStyle.CellType = inputGeneralCellType;
            inputDataAreaStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            inputDataAreaStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            inputDataAreaStyle.Renderer = inputGeneralCellType;
            spreadInputChannels.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] { inputHeaderStyle, inputRowHeaderStyle, inputCornerStyle, inputDataAreaStyle });
            spreadInputChannels.RetainSelectionBlock = true;
            spreadInputChannels.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            spreadInputChannels.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            spreadInputChannels.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { sheetTelvirixInputChannels });
            spreadInputChannels.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            spreadInputChannels.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            spreadInputChannels.VerticalScrollBar.Name = "";
            spreadInputChannels.VerticalScrollBar.Renderer = inputVerticalScrollBarRenderer;
            spreadInputChannels.VerticalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex3");
            spreadInputChannels.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            spreadInputChannels.VisualStyles = FarPoint.Win.VisualStyles.Off;
            spreadInputChannels.SelectionChanged += spreadInputChannels_SelectionChanged;
            spreadInputChannels.DragDrop += spreadInputChannels_DragDrop;
            spreadInputChannels.DragOver += spreadInputChannels_DragOver;
            spreadInputChannels.DragLeave += spreadInputChannels_DragLeave;
            // 
            // sheetTelvirixInputChannels
            // 
            sheetTelvirixInputChannels.Reset();
            sheetTelvirixInputChannels.SheetName = "Sheet1";
            sheetTelvirixInputChannels.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            sheetTelvirixInputChannels.ColumnCount = 1;
            sheetTelvirixInputChannels.ColumnHeader.RowCount = 0;
            sheetTelvirixInputChannels.RowCount = 16;
            sheetTelvirixInputChannels.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            sheetTelvirixInputChannels.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            sheetTelvirixInputChannels.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            sheetTelvirixInputChannels.ColumnHeader.Rows.Default.Height = 23F;
            sheetTelvirixInputChannels.Columns.Get(0).CellType = inputTextCellType;
            sheetTelvirixInputChannels.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            sheetTelvirixInputChannels.Columns.Get(0).Locked = true;
            sheetTelvirixInputChannels.Columns.Get(0).Width = 150F;
            sheetTelvirixInputChannels.FrozenColumnCount = 3;
            sheetTelvirixInputChannels.FrozenRowCount = 16;
            sheetTelvirixInputChannels.RowHeader.Columns.Default.Resizable = false;
            sheetTelvirixInputChannels.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            sheetTelvirixInputChannels.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            sheetTelvirixInputChannels.Rows.Default.Height = 23F;
            sheetTelvirixInputChannels.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            sheetTelvirixInputChannels.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            sheetTelvirixInputChannels.SheetCornerStyle.Parent = "CornerDefault";
            sheetTelvirixInputChannels.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            spreadInputChannels.SetViewportLeftColumn(0, 0, 3);
            spreadInputChannels.SetViewportTopRow(0, 0, 16);
            spreadInputChannels.SetActiveViewport(0, -1, -1);
            // 
            // toolStripTelvirixInput
            // 
            imageManager1.SetAPImageList(toolStripTelvirixInput, "ImageManager");
            toolStripTelvirixInput.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixInput.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixInput.ClickThrough = true;
            toolStripTelvirixInput.ColorMode = DalleVex.Components.APColorMode.Custom;
            helpContextProvider1.SetContextId(toolStripTelvirixInput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            toolStripTelvirixInput.CustomImageList = null;
            toolStripTelvirixInput.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixInput.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            toolStripTelvirixInput.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            toolStripTelvirixInput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel4, toolStripSeparator6, toolStripButtonMoveUpIn, toolStripButtonMoveDownIn, toolStripSeparator3, toolStripButtonDeleteIn });
            resources.ApplyResources(toolStripTelvirixInput, "toolStripTelvirixInput");
            toolStripTelvirixInput.Name = "toolStripTelvirixInput";
            toolStripTelvirixInput.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            toolStripTelvirixInput.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabel4
            // 
            toolStripLabel4.ForeColor = System.Drawing.Color.Black;
            toolStripTelvirixInput.SetImageIndex(toolStripLabel4, -1);
            toolStripLabel4.Name = "toolStripLabel4";
            resources.ApplyResources(toolStripLabel4, "toolStripLabel4");
            // 
            // toolStripSeparator6
            // 
            toolStripTelvirixInput.SetImageIndex(toolStripSeparator6, -1);
            toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolStripButtonMoveUpIn
            // 
            toolStripButtonMoveUpIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonMoveUpIn.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonMoveUpIn, "toolStripButtonMoveUpIn");
            toolStripTelvirixInput.SetImageIndex(toolStripButtonMoveUpIn, 99);
            toolStripButtonMoveUpIn.Name = "toolStripButtonMoveUpIn";
            toolStripButtonMoveUpIn.Click += toolStripButtonMoveUpIn_Click;
            // 
            // toolStripButtonMoveDownIn
            // 
            toolStripButtonMoveDownIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonMoveDownIn.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonMoveDownIn, "toolStripButtonMoveDownIn");
            toolStripTelvirixInput.SetImageIndex(toolStripButtonMoveDownIn, 100);
            toolStripButtonMoveDownIn.Name = "toolStripButtonMoveDownIn";
            toolStripButtonMoveDownIn.Click += toolStripButtonMoveDownIn_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripTelvirixInput.SetImageIndex(toolStripSeparator3, -1);
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonDeleteIn
            // 
            toolStripButtonDeleteIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolStripButtonDeleteIn.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(toolStripButtonDeleteIn, "toolStripButtonDeleteIn");
            toolStripTelvirixInput.SetImageIndex(toolStripButtonDeleteIn, 98);
            toolStripButtonDeleteIn.Name = "toolStripButtonDeleteIn";
            toolStripButtonDeleteIn.Click += toolStripButtonDeleteIn_Click;
            // 
            // labelClockSource
            // 
            imageManager1.SetAPImageList(labelClockSource, "(none)");
            resources.ApplyResources(labelClockSource, "labelClockSource");
            helpContextProvider1.SetContextId(labelClockSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelClockSource.Name = "labelClockSource";
            // 
            // labelSamples
            // 
            imageManager1.SetAPImageList(labelSamples, "(none)");
            resources.ApplyResources(labelSamples, "labelSamples");
            helpContextProvider1.SetContextId(labelSamples, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelSamples.Name = "labelSamples";
            // 
            // labelBufferSize
            // 
            imageManager1.SetAPImageList(labelBufferSize, "(none)");
            resources.ApplyResources(labelBufferSize, "labelBufferSize");
            helpContextProvider1.SetContextId(labelBufferSize, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelBufferSize.Name = "labelBufferSize";
            // 
            // buttonControlPanel
            // 
            imageManager1.SetAPImageList(buttonControlPanel, "(none)");
            helpContextProvider1.SetContextId(buttonControlPanel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(buttonControlPanel, "buttonControlPanel");
            buttonControlPanel.Name = "buttonControlPanel";
            buttonControlPanel.UseVisualStyleBackColor = true;
            buttonControlPanel.Click += buttonControlPanel_Click;
            // 
            // labelSampleRate
            // 
            imageManager1.SetAPImageList(labelSampleRate, "(none)");
            resources.ApplyResources(labelSampleRate, "labelSampleRate");
            helpContextProvider1.SetContextId(labelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            labelSampleRate.Name = "labelSampleRate";
            // 
            // buttonConnect
            // 
            imageManager1.SetAPImageList(buttonConnect, "(none)");
            helpContextProvider1.SetContextId(buttonConnect, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(buttonConnect, "buttonConnect");
            buttonConnect.Name = "buttonConnect";
            buttonConnect.UseVisualStyleBackColor = true;
            buttonConnect.Click += buttonConnect_Click;
            // 
            // settingCheckBoxAutoMap
            // 
            imageManager1.SetAPImageList(settingCheckBoxAutoMap, "(none)");
            resources.ApplyResources(settingCheckBoxAutoMap, "settingCheckBoxAutoMap");
            helpContextProvider1.SetContextId(settingCheckBoxAutoMap, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            settingCheckBoxAutoMap.Name = "settingCheckBoxAutoMap";
            settingCheckBoxAutoMap.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            resources.ApplyResources(buttonOk, "buttonOk");
            imageManager1.SetAPImageList(buttonOk, "(none)");
            helpContextProvider1.SetContextId(buttonOk, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOk.Name = "buttonOk";
            buttonOk.UseVisualStyleBackColor = true;
            buttonOk.Click += buttonOk_Click;
            // 
            // buttonHelp
            // 
            resources.ApplyResources(buttonHelp, "buttonHelp");
            imageManager1.SetAPImageList(buttonHelp, "(none)");
            helpContextProvider1.SetContextId(buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.UseVisualStyleBackColor = true;
            buttonHelp.Click += buttonHelp_Click;
            // 
            // settingComboBoxClockSource
            // 
            helpContextProvider1.SetContextId(settingComboBoxClockSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            settingComboBoxClockSource.FormattingEnabled = true;
            settingComboBoxClockSource.HideTextWhenDisabled = false;
            resources.ApplyResources(settingComboBoxClockSource, "settingComboBoxClockSource");
            settingComboBoxClockSource.Name = "settingComboBoxClockSource";
            settingComboBoxClockSource.ShowUpownButtons = false;
            // 
            // settingNumericUpDownBufferSize
            // 
            helpContextProvider1.SetContextId(settingNumericUpDownBufferSize, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            settingNumericUpDownBufferSize.HideTextWhenDisabled = false;
            settingNumericUpDownBufferSize.Increment = new decimal(new int[] { 1152, 0, 0, 0 });
            resources.ApplyResources(settingNumericUpDownBufferSize, "settingNumericUpDownBufferSize");
            settingNumericUpDownBufferSize.Maximum = new decimal(new int[] { 9216, 0, 0, 0 });
            settingNumericUpDownBufferSize.Minimum = new decimal(new int[] { 1152, 0, 0, 0 });
            settingNumericUpDownBufferSize.Name = "settingNumericUpDownBufferSize";
            settingNumericUpDownBufferSize.Value = new decimal(new int[] { 1152, 0, 0, 0 });
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            helpContextProvider1.SetContextId(tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            tableLayoutPanel1.Controls.Add(labelSampleRate, 0, 0);
            tableLayoutPanel1.Controls.Add(panelSampleRate, 1, 0);
            tableLayoutPanel1.Controls.Add(labelBufferSize, 0, 1);
            tableLayoutPanel1.Controls.Add(tabControl, 0, 6);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 1, 1);
            tableLayoutPanel1.Controls.Add(buttonControlPanel, 2, 1);
            tableLayoutPanel1.Controls.Add(labelClockSource, 0, 2);
            tableLayoutPanel1.Controls.Add(settingComboBoxClockSource, 1, 2);
            tableLayoutPanel1.Controls.Add(buttonConnect, 2, 0);
            tableLayoutPanel1.Controls.Add(settingCheckBoxAutoMap, 1, 5);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panelSampleRate
            // 
            resources.ApplyResources(panelSampleRate, "panelSampleRate");
            helpContextProvider1.SetContextId(panelSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            panelSampleRate.Controls.Add(settingComboBoxOutputSampleRate);
            panelSampleRate.Name = "panelSampleRate";
            // 
            // settingComboBoxOutputSampleRate
            // 
            helpContextProvider1.SetContextId(settingComboBoxOutputSampleRate, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            settingComboBoxOutputSampleRate.FormattingEnabled = true;
            settingComboBoxOutputSampleRate.HideTextWhenDisabled = false;
            resources.ApplyResources(settingComboBoxOutputSampleRate, "settingComboBoxOutputSampleRate");
            settingComboBoxOutputSampleRate.Name = "settingComboBoxOutputSampleRate";
            settingComboBoxOutputSampleRate.ShowUpownButtons = false;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
            helpContextProvider1.SetContextId(flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            flowLayoutPanel1.Controls.Add(settingNumericUpDownBufferSize);
            flowLayoutPanel1.Controls.Add(labelSamples);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // helpContextProvider1
            // 
            helpContextProvider1.CustomHelpFile = null;
            // 
            // errorProvider
            // 
            errorProvider.ContainerControl = this;
            // 
            // AsioProfileSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.AsioProfileSettings);
            Controls.Add(buttonOk);
            Controls.Add(buttonHelp);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AsioProfileSettingsDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            FormClosing += AsioProfileSettingsDialog_FormClosing;
            GiveFeedback += AsioProfileSettingsDialog_GiveFeedback;
            QueryContinueDrag += AsioProfileSettingsDialog_QueryContinueDrag;
            tabControl.ResumeLayout(false);
            tabPageOutput.ResumeLayout(false);
            panelAsioOutputChannels.ResumeLayout(false);
            panelAsioOutputChannels.PerformLayout();
            toolStripAsioOutput.ResumeLayout(false);
            toolStripAsioOutput.PerformLayout();
            panelTelvirixOutputChannels.ResumeLayout(false);
            panelTelvirixOutputChannels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spreadOutputChannels).EndInit();
            ((System.ComponentModel.ISupportInitialize)sheetTelvirixOutputChannels).EndInit();
            toolStripTelvirixOutput.ResumeLayout(false);
            toolStripTelvirixOutput.PerformLayout();
            tabPageInput.ResumeLayout(false);
            panelAsioInputChannels.ResumeLayout(false);
            panelAsioInputChannels.PerformLayout();
            toolStripAsioInput.ResumeLayout(false);
            toolStripAsioInput.PerformLayout();
            panelTelvirixInputChannels.ResumeLayout(false);
            panelTelvirixInputChannels.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spreadInputChannels).EndInit();
            ((System.ComponentModel.ISupportInitialize)sheetTelvirixInputChannels).EndInit();
            toolStripTelvirixInput.ResumeLayout(false);
            toolStripTelvirixInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)settingNumericUpDownBufferSize).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelSampleRate.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
