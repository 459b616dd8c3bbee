namespace DalleVex.FenmeVio.Forms
{
    partial class SetInfoFramesControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelInfoFrameSettings;
        private DalleVex.Common.Controls.APSpread apSpreadInfoFrames;
        private FarPoint.Win.Spread.SheetView apSpreadInfoFrames_Sheet1;
        private DalleVex.Common.Controls.APSpread apSpreadHex;
        private FarPoint.Win.Spread.SheetView apSpreadHex_Sheet1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private DalleVex.Components.SettingCheckBox settingCheckBoxAuto;
        private System.Windows.Forms.Panel panelHex;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Label labelHex;
        private System.Windows.Forms.Label labelAudioInfoFrame;
        private System.Windows.Forms.ToolTip toolTip1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetInfoFramesControl));
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.panelInfoFrameSettings = new System.Windows.Forms.Panel();
            this.apSpreadInfoFrames = new DalleVex.Common.Controls.APSpread();
            this.apSpreadInfoFrames_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.labelAudioInfoFrame = new System.Windows.Forms.Label();
            this.apSpreadHex = new DalleVex.Common.Controls.APSpread();
            this.apSpreadHex_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.settingCheckBoxAuto = new DalleVex.Components.SettingCheckBox();
            this.panelHex = new System.Windows.Forms.Panel();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.labelHex = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelInfoFrameSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadInfoFrames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadInfoFrames_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadHex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadHex_Sheet1)).BeginInit();
            this.panelHex.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelInfoFrameSettings
            // 
            this.helpContextProvider1.SetContextId(this.panelInfoFrameSettings, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelInfoFrameSettings.Controls.Add(this.apSpreadInfoFrames);
            this.panelInfoFrameSettings.Controls.Add(this.labelAudioInfoFrame);
            resources.ApplyResources(this.panelInfoFrameSettings, "panelInfoFrameSettings");
            this.panelInfoFrameSettings.Name = "panelInfoFrameSettings";
            // 
            // apSpreadInfoFrames
            // 
            resources.ApplyResources(this.apSpreadInfoFrames, "apSpreadInfoFrames");
            this.apSpreadInfoFrames.AllowUserZoom = false;
            this.apSpreadInfoFrames.BackColor = System.Drawing.SystemColors.Control;
            this.apSpreadInfoFrames.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadInfoFrames, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apSpreadInfoFrames.EditModeReplace = true;
            this.apSpreadInfoFrames.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadInfoFrames.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadInfoFrames.HorizontalScrollBar.Name = "";
            this.apSpreadInfoFrames.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.apSpreadInfoFrames.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.apSpreadInfoFrames.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadInfoFrames.Name = "apSpreadInfoFrames";
            namedStyle1.BackColor = System.Drawing.SystemColors.Control;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
            columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer1.Name = "";
            columnHeaderRenderer1.TextRotationAngle = 0D;
            namedStyle1.Renderer = columnHeaderRenderer1;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle2.BackColor = System.Drawing.SystemColors.Control;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
            rowHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer1.Name = "";
            rowHeaderRenderer1.TextRotationAngle = 0D;
            namedStyle2.Renderer = rowHeaderRenderer1;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.SystemColors.Control;
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle3.Renderer = cornerRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.SystemColors.Window;
            namedStyle4.CellType = generalCellType1;
            namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle4.Renderer = generalCellType1;
            this.apSpreadInfoFrames.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
            this.apSpreadInfoFrames.RetainSelectionBlock = false;
            this.apSpreadInfoFrames.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadInfoFrames.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadInfoFrames.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.apSpreadInfoFrames_Sheet1});
            this.apSpreadInfoFrames.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadInfoFrames.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadInfoFrames.VerticalScrollBar.Name = "";
            this.apSpreadInfoFrames.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.apSpreadInfoFrames.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.apSpreadInfoFrames.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpreadInfoFrames.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpreadInfoFrames.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.apSpreadInfoFrames_EnterCell);
            this.apSpreadInfoFrames.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpreadInfoFrames_ComboCloseUp);
            this.apSpreadInfoFrames.ComboDropDown += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpreadInfoFrames_ComboDropDown);
            this.apSpreadInfoFrames.MouseMove += new System.Windows.Forms.MouseEventHandler(this.apSpreadInfoFrames_MouseMove);
            // 
            // apSpreadInfoFrames_Sheet1
            // 
            this.apSpreadInfoFrames_Sheet1.Reset();
            this.apSpreadInfoFrames_Sheet1.SheetName = "Sheet1";
            this.apSpreadInfoFrames_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadInfoFrames_Sheet1.ColumnCount = 2;
            this.apSpreadInfoFrames_Sheet1.RowCount = 0;
            this.apSpreadInfoFrames_Sheet1.ActiveRowIndex = -1;
            this.apSpreadInfoFrames_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.apSpreadInfoFrames_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Field";
            this.apSpreadInfoFrames_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Setting";
            this.apSpreadInfoFrames_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadInfoFrames_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadInfoFrames_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.apSpreadInfoFrames_Sheet1.Columns.Get(0).Label = "Field";
            this.apSpreadInfoFrames_Sheet1.Columns.Get(0).Locked = true;
            this.apSpreadInfoFrames_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadInfoFrames_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.apSpreadInfoFrames_Sheet1.Columns.Get(1).Label = "Setting";
            this.apSpreadInfoFrames_Sheet1.Columns.Get(1).Locked = false;
            this.apSpreadInfoFrames_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadInfoFrames_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.apSpreadInfoFrames_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadInfoFrames_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.apSpreadInfoFrames_Sheet1.RowHeader.Visible = false;
            this.apSpreadInfoFrames_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadInfoFrames_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.apSpreadInfoFrames_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadInfoFrames_Sheet1_CellChanged);
            this.apSpreadInfoFrames_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.apSpreadInfoFrames.SetActiveViewport(0, -1, 0);
            // 
            // labelAudioInfoFrame
            // 
            this.helpContextProvider1.SetContextId(this.labelAudioInfoFrame, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelAudioInfoFrame, "labelAudioInfoFrame");
            this.labelAudioInfoFrame.Name = "labelAudioInfoFrame";
            this.labelAudioInfoFrame.Paint += new System.Windows.Forms.PaintEventHandler(this.labelAudioInfoFrame_Paint);
            // 
            // apSpreadHex
            // 
            resources.ApplyResources(this.apSpreadHex, "apSpreadHex");
            this.apSpreadHex.AllowUserZoom = false;
            this.apSpreadHex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpreadHex.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpreadHex, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apSpreadHex.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpreadHex.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadHex.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.apSpreadHex.HorizontalScrollBar.Name = "";
            this.apSpreadHex.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.apSpreadHex.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex2")));
            this.apSpreadHex.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadHex.Name = "apSpreadHex";
            this.apSpreadHex.RetainSelectionBlock = false;
            this.apSpreadHex.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpreadHex.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.apSpreadHex.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.apSpreadHex_Sheet1});
            this.apSpreadHex.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpreadHex.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpreadHex.VerticalScrollBar.Name = "";
            this.apSpreadHex.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.apSpreadHex.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex3")));
            this.apSpreadHex.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.apSpreadHex.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpreadHex.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.apSpreadHex_EnterCell);
            this.apSpreadHex.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.apSpreadHex_CellClick);
            // 
            // apSpreadHex_Sheet1
            // 
            this.apSpreadHex_Sheet1.Reset();
            this.apSpreadHex_Sheet1.SheetName = "Sheet1";
            this.apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpreadHex_Sheet1.ColumnCount = 10;
            this.apSpreadHex_Sheet1.RowCount = 1;
            this.apSpreadHex_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Classic;
            this.apSpreadHex_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 0).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 1).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 2).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 3).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 4).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 5).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 6).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 7).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 8).Locked = false;
            this.apSpreadHex_Sheet1.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpreadHex_Sheet1.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.apSpreadHex_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Numbers;
            this.apSpreadHex_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadHex_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadHex_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadHex_Sheet1.Columns.Get(0).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(1).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(2).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(3).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(4).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(5).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(6).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(7).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(8).Width = 24F;
            this.apSpreadHex_Sheet1.Columns.Get(9).Width = 24F;
            this.apSpreadHex_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Letters;
            this.apSpreadHex_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadHex_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadHex_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpreadHex_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.apSpreadHex_Sheet1.Rows.Get(0).CellType = textCellType3;
            this.apSpreadHex_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpreadHex_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.apSpreadHex_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.apSpreadHex_Sheet1_CellChanged);
            this.apSpreadHex_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // settingCheckBoxAuto
            // 
            resources.ApplyResources(this.settingCheckBoxAuto, "settingCheckBoxAuto");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxAuto, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxAuto.Name = "settingCheckBoxAuto";
            this.settingCheckBoxAuto.Setting = null;
            this.settingCheckBoxAuto.UseVisualStyleBackColor = true;
            // 
            // panelHex
            // 
            this.panelHex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panelHex, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelHex.Controls.Add(this.apSpreadHex);
            this.panelHex.Controls.Add(this.horizontalDivider1);
            this.panelHex.Controls.Add(this.labelHex);
            resources.ApplyResources(this.panelHex, "panelHex");
            this.panelHex.Name = "panelHex";
            // 
            // horizontalDivider1
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // labelHex
            // 
            this.helpContextProvider1.SetContextId(this.labelHex, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelHex, "labelHex");
            this.labelHex.Name = "labelHex";
            // 
            // SetInfoFramesControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.HdmiAudioInfoFrames);
            this.Controls.Add(this.panelInfoFrameSettings);
            this.Controls.Add(this.panelHex);
            this.Controls.Add(this.settingCheckBoxAuto);
            this.Name = "SetInfoFramesControl";
            this.panelInfoFrameSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadInfoFrames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadInfoFrames_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadHex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpreadHex_Sheet1)).EndInit();
            this.panelHex.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
