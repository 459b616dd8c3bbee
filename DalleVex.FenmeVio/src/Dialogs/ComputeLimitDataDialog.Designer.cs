using System.Drawing;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Dialogs
{
    partial class ComputeLimitDataDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label labelGraph;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelGraphName;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.CheckBox checkBoxTrackFirst;
        private DalleVex.Common.Controls.APSpread fpSpreadOffsets;
        private FarPoint.Win.Spread.SheetView fpSpreadOffsets_Sheet1;
        private System.Windows.Forms.RadioButton radioButtonOffsetCurve;
        private System.Windows.Forms.Label labelOffsetCurve;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox checkBoxInvert;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonOffsetScalar;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
        private DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox signalSelectorComboBoxLimitCurve;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panelOffsetChannels;
        private System.Windows.Forms.CheckedListBox checkedListBoxOffsetChannels;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCheckAll;
        private System.Windows.Forms.ToolStripButton toolStripButtonUncheckAll;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button buttonEditCurve;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputeLimitDataDialog));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.labelGraph = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelGraphName = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.checkBoxTrackFirst = new System.Windows.Forms.CheckBox();
            this.fpSpreadOffsets = new DalleVex.Common.Controls.APSpread();
            this.fpSpreadOffsets_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.labelOffsetCurve = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.signalSelectorComboBoxLimitCurve = new DalleVex.FenmeVio.GeneratorControls.SignalSelectorComboBox();
            this.buttonEditCurve = new System.Windows.Forms.Button();
            this.checkBoxInvert = new System.Windows.Forms.CheckBox();
            this.panelOffsetChannels = new System.Windows.Forms.Panel();
            this.checkedListBoxOffsetChannels = new System.Windows.Forms.CheckedListBox();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCheckAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUncheckAll = new System.Windows.Forms.ToolStripButton();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonOffsetCurve = new System.Windows.Forms.RadioButton();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.radioButtonOffsetScalar = new System.Windows.Forms.RadioButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOffsets)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOffsets_Sheet1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panelOffsetChannels.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelGraph
            // 
            resources.ApplyResources(this.labelGraph, "labelGraph");
            this.helpContextProvider1.SetContextId(this.labelGraph, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelGraph.Name = "labelGraph";
            // 
            // buttonCancel
            // 
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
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
            this.buttonOK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelGraphName
            // 
            this.labelGraphName.BorderStyle = BorderStyle.Fixed3D;
            this.helpContextProvider1.SetContextId(this.labelGraphName, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.labelGraphName, "labelGraphName");
            this.labelGraphName.Name = "labelGraphName";
            // 
            // checkBoxTrackFirst
            // 
            resources.ApplyResources(this.checkBoxTrackFirst, "checkBoxTrackFirst");
            this.checkBoxTrackFirst.Checked = true;
            this.checkBoxTrackFirst.CheckState = CheckState.Checked;
            this.helpContextProvider1.SetContextId(this.checkBoxTrackFirst, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxTrackFirst.Name = "checkBoxTrackFirst";
            this.checkBoxTrackFirst.UseVisualStyleBackColor = true;
            this.checkBoxTrackFirst.CheckedChanged += new System.EventHandler(this.checkBoxTrackFirst_CheckedChanged);
            // 
            // fpSpreadOffsets
            // 
            resources.ApplyResources(this.fpSpreadOffsets, "fpSpreadOffsets");
            this.fpSpreadOffsets.AllowUserZoom = false;
            this.fpSpreadOffsets.BackColor = Color.Transparent;
            this.fpSpreadOffsets.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.fpSpreadOffsets, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.fpSpreadOffsets.EditModeReplace = true;
            this.fpSpreadOffsets.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            // 
            // fpSpreadOffsets.HorizontalScrollBar
            // 
            this.fpSpreadOffsets.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadOffsets.HorizontalScrollBar.Name = "";
            this.fpSpreadOffsets.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpSpreadOffsets.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.fpSpreadOffsets.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadOffsets.Name = "fpSpreadOffsets";
            this.fpSpreadOffsets.RetainSelectionBlock = false;
            this.fpSpreadOffsets.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadOffsets.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpreadOffsets.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadOffsets_Sheet1});
            this.fpSpreadOffsets.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            // 
            // fpSpreadOffsets.VerticalScrollBar
            // 
            this.fpSpreadOffsets.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadOffsets.VerticalScrollBar.Name = "";
            this.fpSpreadOffsets.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpSpreadOffsets.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.fpSpreadOffsets.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadOffsets.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadOffsets_Sheet1.Reset();
            this.fpSpreadOffsets_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadOffsets_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadOffsets_Sheet1.ColumnCount = 2;
            this.fpSpreadOffsets_Sheet1.RowCount = 16;
            this.fpSpreadOffsets_Sheet1.AlternatingRows.Get(1).BackColor = SystemColors.Info;
            this.fpSpreadOffsets_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Channel";
            this.fpSpreadOffsets_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Offset";
            this.fpSpreadOffsets_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            this.fpSpreadOffsets_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadOffsets_Sheet1.Columns.Get(0).Label = "Channel";
            this.fpSpreadOffsets_Sheet1.Columns.Get(0).Locked = true;
            this.fpSpreadOffsets_Sheet1.Columns.Get(0).Resizable = false;
            this.fpSpreadOffsets_Sheet1.Columns.Get(0).Width = 100F;
            this.fpSpreadOffsets_Sheet1.Columns.Get(1).CellType = textCellType1;
            this.fpSpreadOffsets_Sheet1.Columns.Get(1).Label = "Offset";
            this.fpSpreadOffsets_Sheet1.Columns.Get(1).Locked = false;
            this.fpSpreadOffsets_Sheet1.Columns.Get(1).ShowSortIndicator = false;
            this.fpSpreadOffsets_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadOffsets_Sheet1.Columns.Get(1).Width = 140F;
            this.fpSpreadOffsets_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadOffsets_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            this.fpSpreadOffsets_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpSpreadOffsets_Sheet1.RowHeader.Visible = false;
            this.fpSpreadOffsets_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
            this.fpSpreadOffsets_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpSpreadOffsets_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpreadOffsets_Sheet1_CellChanged);
            // Restore the reference style to normal.
            this.fpSpreadOffsets_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // labelOffsetCurve
            // 
            resources.ApplyResources(this.labelOffsetCurve, "labelOffsetCurve");
            this.helpContextProvider1.SetContextId(this.labelOffsetCurve, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelOffsetCurve.Name = "labelOffsetCurve";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelOffsetChannels, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panelButtons, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelOffsetCurve, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonOffsetCurve, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.radioButtonOffsetScalar, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.checkBoxTrackFirst, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.fpSpreadOffsets, 3, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanel2.Controls.Add(this.signalSelectorComboBoxLimitCurve);
            this.flowLayoutPanel2.Controls.Add(this.buttonEditCurve);
            this.flowLayoutPanel2.Controls.Add(this.checkBoxInvert);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // signalSelectorComboBoxLimitCurve
            // 
            this.helpContextProvider1.SetContextId(this.signalSelectorComboBoxLimitCurve, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.signalSelectorComboBoxLimitCurve.FormattingEnabled = true;
            resources.ApplyResources(this.signalSelectorComboBoxLimitCurve, "signalSelectorComboBoxLimitCurve");
            this.signalSelectorComboBoxLimitCurve.Name = "signalSelectorComboBoxLimitCurve";
            // 
            // buttonEditCurve
            // 
            resources.ApplyResources(this.buttonEditCurve, "buttonEditCurve");
            this.helpContextProvider1.SetContextId(this.buttonEditCurve, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonEditCurve.Name = "buttonEditCurve";
            this.buttonEditCurve.UseVisualStyleBackColor = true;
            this.buttonEditCurve.Click += new System.EventHandler(this.buttonEditCurve_Click);
            // 
            // checkBoxInvert
            // 
            resources.ApplyResources(this.checkBoxInvert, "checkBoxInvert");
            this.helpContextProvider1.SetContextId(this.checkBoxInvert, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxInvert.Name = "checkBoxInvert";
            this.checkBoxInvert.UseVisualStyleBackColor = true;
            // 
            // panelOffsetChannels
            // 
            this.panelOffsetChannels.BackColor = SystemColors.ControlDark;
            this.tableLayoutPanel1.SetColumnSpan(this.panelOffsetChannels, 2);
            this.helpContextProvider1.SetContextId(this.panelOffsetChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelOffsetChannels.Controls.Add(this.checkedListBoxOffsetChannels);
            this.panelOffsetChannels.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.panelOffsetChannels, "panelOffsetChannels");
            this.panelOffsetChannels.Name = "panelOffsetChannels";
            // 
            // checkedListBoxOffsetChannels
            // 
            this.checkedListBoxOffsetChannels.CheckOnClick = true;
            this.helpContextProvider1.SetContextId(this.checkedListBoxOffsetChannels, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.checkedListBoxOffsetChannels, "checkedListBoxOffsetChannels");
            this.checkedListBoxOffsetChannels.FormattingEnabled = true;
            this.checkedListBoxOffsetChannels.Name = "checkedListBoxOffsetChannels";
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = Color.FromArgb(218, 226, 230);
            this.apToolStrip1.CheckedGradientStartColor = Color.FromArgb(218, 226, 230);
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.System;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GradientStartColor = Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripSeparator1,
            this.toolStripButtonCheckAll,
            this.toolStripButtonUncheckAll});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = Color.FromArgb(60, 88, 104);
            this.apToolStrip1.SelectedGradientStartColor = Color.FromArgb(60, 88, 104);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.ForeColor = Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabel1, -1);
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonCheckAll
            // 
            this.toolStripButtonCheckAll.ForeColor = Color.Black;
            resources.ApplyResources(this.toolStripButtonCheckAll, "toolStripButtonCheckAll");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonCheckAll, 192);
            this.toolStripButtonCheckAll.Name = "toolStripButtonCheckAll";
            this.toolStripButtonCheckAll.Click += new System.EventHandler(this.toolStripButtonCheckAll_Click);
            // 
            // toolStripButtonUncheckAll
            // 
            this.toolStripButtonUncheckAll.ForeColor = Color.Black;
            resources.ApplyResources(this.toolStripButtonUncheckAll, "toolStripButtonUncheckAll");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonUncheckAll, 191);
            this.toolStripButtonUncheckAll.Name = "toolStripButtonUncheckAll";
            this.toolStripButtonUncheckAll.Click += new System.EventHandler(this.toolStripButtonUncheckAll_Click);
            // 
            // panelButtons
            // 
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.tableLayoutPanel1.SetColumnSpan(this.panelButtons, 4);
            this.helpContextProvider1.SetContextId(this.panelButtons, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOK);
            this.panelButtons.Name = "panelButtons";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.flowLayoutPanel1.Controls.Add(this.labelGraph);
            this.flowLayoutPanel1.Controls.Add(this.labelGraphName);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // radioButtonOffsetCurve
            // 
            resources.ApplyResources(this.radioButtonOffsetCurve, "radioButtonOffsetCurve");
            this.tableLayoutPanel1.SetColumnSpan(this.radioButtonOffsetCurve, 2);
            this.helpContextProvider1.SetContextId(this.radioButtonOffsetCurve, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonOffsetCurve.Name = "radioButtonOffsetCurve";
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 4);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // radioButtonOffsetScalar
            // 
            resources.ApplyResources(this.radioButtonOffsetScalar, "radioButtonOffsetScalar");
            this.helpContextProvider1.SetContextId(this.radioButtonOffsetScalar, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonOffsetScalar.Name = "radioButtonOffsetScalar";
            this.radioButtonOffsetScalar.TabStop = true;
            this.radioButtonOffsetScalar.UseVisualStyleBackColor = true;
            this.radioButtonOffsetScalar.CheckedChanged += new System.EventHandler(this.radioButtonOffset_CheckedChanged);
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // ComputeLimitDataDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.OffsetGraph);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComputeLimitDataDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOffsets)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadOffsets_Sheet1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panelOffsetChannels.ResumeLayout(false);
            this.panelOffsetChannels.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
