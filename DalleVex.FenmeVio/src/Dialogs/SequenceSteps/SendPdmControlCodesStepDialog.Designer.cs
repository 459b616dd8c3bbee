namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    partial class SendPdmControlCodesStepDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.NumberCellType numberCellType1 = new FarPoint.Win.Spread.CellType.NumberCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendPdmControlCodesStepDialog));
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.textBoxStepName = new System.Windows.Forms.TextBox();
            this.labelStepName = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelMultipleCodes = new System.Windows.Forms.Panel();
            this.apSpread1 = new DalleVex.Common.Controls.APSpread();
            this.apSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonMoveUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMoveDown = new System.Windows.Forms.ToolStripButton();
            this.settingCheckBoxMsbFirst = new DalleVex.Components.SettingCheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.settingComboBoxEdge = new System.Windows.Forms.ComboBox();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelMultipleCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).BeginInit();
            this.apToolStrip1.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // textBoxStepName
            // 
            resources.ApplyResources(this.textBoxStepName, "textBoxStepName");
            this.helpContextProvider1.SetContextId(this.textBoxStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.textBoxStepName.Name = "textBoxStepName";
            // 
            // labelStepName
            // 
            resources.ApplyResources(this.labelStepName, "labelStepName");
            this.helpContextProvider1.SetContextId(this.labelStepName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelStepName.Name = "labelStepName";
            this.labelStepName.Click += new System.EventHandler(this.labelStepName_Click);
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonHelp
            // 
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonOK
            // 
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // panelMultipleCodes
            // 
            this.panelMultipleCodes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.panelMultipleCodes, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelMultipleCodes.Controls.Add(this.apSpread1);
            this.panelMultipleCodes.Controls.Add(this.horizontalDivider2);
            this.panelMultipleCodes.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.panelMultipleCodes, "panelMultipleCodes");
            this.panelMultipleCodes.Name = "panelMultipleCodes";
            // 
            // apSpread1
            // 
            resources.ApplyResources(this.apSpread1, "apSpread1");
            this.apSpread1.AllowUserZoom = false;
            this.apSpread1.BackColor = System.Drawing.SystemColors.Control;
            this.apSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.apSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.apSpread1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apSpread1.EditModeReplace = true;
            this.apSpread1.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.apSpread1.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpread1.HorizontalScrollBar.Name = "";
            this.apSpread1.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.apSpread1.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.apSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpread1.Name = "apSpread1";
            this.apSpread1.RetainSelectionBlock = false;
            this.apSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.apSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.apSpread1_Sheet1});
            this.apSpread1.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.apSpread1.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.apSpread1.VerticalScrollBar.Name = "";
            this.apSpread1.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.apSpread1.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.apSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.apSpread1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.apSpread1.CustomEditModeOff += new System.EventHandler<DalleVex.Common.Controls.APSpread.EditModeOffEventArgs>(this.apSpread1_EditModeOff);
            this.apSpread1.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.apSpread1_SelectionChanged);
            this.apSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.apSpread1_EditChange);
            this.apSpread1.EditError += new FarPoint.Win.Spread.EditErrorEventHandler(this.apSpread1_EditError);
            // 
            // apSpread1_Sheet1
            // 
            this.apSpread1_Sheet1.Reset();
            this.apSpread1_Sheet1.SheetName = "Sheet1";
            this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.apSpread1_Sheet1.ColumnCount = 2;
            this.apSpread1_Sheet1.RowCount = 5;
            this.apSpread1_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Value (hex)";
            this.apSpread1_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Repetitions";
            this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpread1_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.apSpread1_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.apSpread1_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpread1_Sheet1.Columns.Get(0).Label = "Value (hex)";
            this.apSpread1_Sheet1.Columns.Get(0).Width = 80F;
            numberCellType1.DecimalPlaces = 0;
            numberCellType1.MaximumValue = 1024D;
            numberCellType1.MinimumValue = 16D;
            numberCellType1.SpinButton = true;
            this.apSpread1_Sheet1.Columns.Get(1).CellType = numberCellType1;
            this.apSpread1_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.apSpread1_Sheet1.Columns.Get(1).Label = "Repetitions";
            this.apSpread1_Sheet1.Columns.Get(1).Width = 80F;
            this.apSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.apSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.apSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.apSpread1_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.apSpread1_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.apSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // horizontalDivider2
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAdd,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonMoveUp,
            this.toolStripButtonMoveDown});
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripButtonAdd
            // 
            resources.ApplyResources(this.toolStripButtonAdd, "toolStripButtonAdd");
            this.toolStripButtonAdd.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAdd, 15);
            this.toolStripButtonAdd.Name = "toolStripButtonAdd";
            this.toolStripButtonAdd.Click += new System.EventHandler(this.toolStripButtonAdd_Click);
            // 
            // toolStripButtonDelete
            // 
            resources.ApplyResources(this.toolStripButtonDelete, "toolStripButtonDelete");
            this.toolStripButtonDelete.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDelete, 98);
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonMoveUp
            // 
            this.toolStripButtonMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMoveUp, "toolStripButtonMoveUp");
            this.toolStripButtonMoveUp.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveUp, 99);
            this.toolStripButtonMoveUp.Name = "toolStripButtonMoveUp";
            this.toolStripButtonMoveUp.Click += new System.EventHandler(this.toolStripButtonMoveUp_Click);
            // 
            // toolStripButtonMoveDown
            // 
            this.toolStripButtonMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonMoveDown, "toolStripButtonMoveDown");
            this.toolStripButtonMoveDown.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonMoveDown, 100);
            this.toolStripButtonMoveDown.Name = "toolStripButtonMoveDown";
            this.toolStripButtonMoveDown.Click += new System.EventHandler(this.toolStripButtonMoveDown_Click);
            // 
            // settingCheckBoxMsbFirst
            // 
            resources.ApplyResources(this.settingCheckBoxMsbFirst, "settingCheckBoxMsbFirst");
            this.helpContextProvider1.SetContextId(this.settingCheckBoxMsbFirst, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingCheckBoxMsbFirst.Name = "settingCheckBoxMsbFirst";
            this.settingCheckBoxMsbFirst.Setting = null;
            this.settingCheckBoxMsbFirst.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.helpContextProvider1.SetContextId(this.label1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.label1.Name = "label1";
            // 
            // settingComboBoxEdge
            // 
            this.helpContextProvider1.SetContextId(this.settingComboBoxEdge, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.settingComboBoxEdge.FormattingEnabled = true;
            resources.ApplyResources(this.settingComboBoxEdge, "settingComboBoxEdge");
            this.settingComboBoxEdge.Name = "settingComboBoxEdge";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.labelStepName, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.panelMultipleCodes, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxEdge, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxStepName, 1, 0);
            this.apTableLayoutPanel1.Controls.Add(this.settingCheckBoxMsbFirst, 1, 1);
            this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
            this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonHelp);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Name = "panel1";
            // 
            // SendPdmControlCodesStepDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SendPdmControlCodesStepDialog);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendPdmControlCodesStepDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panelMultipleCodes.ResumeLayout(false);
            this.panelMultipleCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apSpread1_Sheet1)).EndInit();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.TextBox textBoxStepName;
        private System.Windows.Forms.Label labelStepName;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panelMultipleCodes;
        private DalleVex.Common.Controls.APSpread apSpread1;
        private FarPoint.Win.Spread.SheetView apSpread1_Sheet1;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonMoveDown;
        private DalleVex.Components.SettingCheckBox settingCheckBoxMsbFirst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox settingComboBoxEdge;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
    }
}
