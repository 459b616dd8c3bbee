using DalleVex.FenmeVio.Controls;
using DalleVex.Common.Controls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs
{
    partial class EditEQTableDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                _defaultLevel = null;
                eqGraph.xAxisModel.DisplayUnitChanged -= XAxisUnitChanged;
                eqGraph.leftAxisModel.DisplayUnitChanged -= LeftAxisUnitChanged;
                eqGraph.SelectedPointChanged -= SelectedPointChanged;
                _editArray = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEQTableDialog));
            FarPoint.Win.Spread.CellType.RowHeaderRenderer rowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.RowHeaderRenderer();
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.errorProviderInvalidArray = new System.Windows.Forms.ErrorProvider(this.components);
            this.fpSpreadSweepPoints = new DalleVex.Common.Controls.APSpread();
            this.fpSpreadSweepPoints_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripLabelXUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxXUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelYUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxYUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripButtonClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSortAscend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorImportExport = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonImport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelPoles = new System.Windows.Forms.Label();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.eqGraph = new DalleVex.FenmeVio.Graphs.EqGraph();
            this.legendPanel = new DalleVex.FenmeVio.Controls.LegendPanel();
            this.apToolStrip2 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAddPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeletePoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInvert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonResetZoomPan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGraphProperies = new System.Windows.Forms.ToolStripButton();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInvalidArray)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSweepPoints)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSweepPoints_Sheet1)).BeginInit();
            this.apToolStrip1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.apToolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeaderRenderer1
            // 
            columnHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            this.helpContextProvider1.SetContextId(columnHeaderRenderer1, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            resources.ApplyResources(columnHeaderRenderer1, "columnHeaderRenderer1");
            columnHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            columnHeaderRenderer1.Name = "columnHeaderRenderer1";
            columnHeaderRenderer1.TextRotationAngle = ((double)(0));
            // 
            // rowHeaderRenderer1
            // 
            rowHeaderRenderer1.BackColor = System.Drawing.SystemColors.Control;
            this.helpContextProvider1.SetContextId(rowHeaderRenderer1, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            resources.ApplyResources(rowHeaderRenderer1, "rowHeaderRenderer1");
            rowHeaderRenderer1.ForeColor = System.Drawing.SystemColors.ControlText;
            rowHeaderRenderer1.Name = "rowHeaderRenderer1";
            rowHeaderRenderer1.TextRotationAngle = ((double)(0));
            // 
            // errorProviderInvalidArray
            // 
            this.errorProviderInvalidArray.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProviderInvalidArray.ContainerControl = this;
            // 
            // fpSpreadSweepPoints
            // 
            this.fpSpreadSweepPoints.AllowUserZoom = false;
            this.fpSpreadSweepPoints.BackColor = System.Drawing.Color.Transparent;
            this.fpSpreadSweepPoints.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.fpSpreadSweepPoints, "fpSpreadSweepPoints");
            this.fpSpreadSweepPoints.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.fpSpreadSweepPoints, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.fpSpreadSweepPoints.EditModeReplace = true;
            this.fpSpreadSweepPoints.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpSpreadSweepPoints.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadSweepPoints.HorizontalScrollBar.Name = "";
            this.fpSpreadSweepPoints.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSpreadSweepPoints.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.fpSpreadSweepPoints.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadSweepPoints.Name = "fpSpreadSweepPoints";
            namedStyle1.BackColor = System.Drawing.SystemColors.Control;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle1.Renderer = columnHeaderRenderer1;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle2.BackColor = System.Drawing.SystemColors.Control;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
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
            this.fpSpreadSweepPoints.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4});
            this.fpSpreadSweepPoints.RetainSelectionBlock = false;
            this.fpSpreadSweepPoints.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadSweepPoints.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpSpreadSweepPoints.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSpreadSweepPoints.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadSweepPoints_Sheet1});
            this.fpSpreadSweepPoints.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpSpreadSweepPoints.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadSweepPoints.VerticalScrollBar.Name = "";
            this.fpSpreadSweepPoints.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.fpSpreadSweepPoints.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.fpSpreadSweepPoints.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadSweepPoints.VisualStyles = FarPoint.Win.VisualStyles.ForceOn;
            this.fpSpreadSweepPoints.VerticalScrollBarChanged += new System.EventHandler(this.fpSpreadSweepPoints_VerticalScrollBarChanged);
            this.fpSpreadSweepPoints.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpSpreadSweepPoints_EnterCell);
            // 
            // fpSpreadSweepPoints_Sheet1
            // 
            this.fpSpreadSweepPoints_Sheet1.Reset();
            this.fpSpreadSweepPoints_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadSweepPoints_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadSweepPoints_Sheet1.ColumnCount = 2;
            this.fpSpreadSweepPoints_Sheet1.RowCount = 0;
            this.fpSpreadSweepPoints_Sheet1.ActiveRowIndex = -1;
            this.fpSpreadSweepPoints_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpreadSweepPoints_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Frequency (Hz)";
            this.fpSpreadSweepPoints_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Level";
            this.fpSpreadSweepPoints_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpSpreadSweepPoints_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadSweepPoints_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadSweepPoints_Sheet1.Columns.Default.Resizable = false;
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(0).CellType = textCellType1;
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(0).Label = "Frequency (Hz)";
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(0).Locked = false;
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(0).Width = 110F;
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(1).CellType = textCellType2;
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(1).Label = "Level";
            this.fpSpreadSweepPoints_Sheet1.Columns.Get(1).Width = 110F;
            this.fpSpreadSweepPoints_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadSweepPoints_Sheet1.RowHeader.Columns.Get(0).Width = 48F;
            this.fpSpreadSweepPoints_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadSweepPoints_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpSpreadSweepPoints_Sheet1.RowHeader.Rows.Default.Resizable = false;
            this.fpSpreadSweepPoints_Sheet1.Rows.Default.Resizable = false;
            this.fpSpreadSweepPoints_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadSweepPoints_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpSpreadSweepPoints_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpreadSweepPoints_Sheet1_CellChanged);
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadSweepPoints_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            this.fpSpreadSweepPoints.SetActiveViewport(0, -1, 0);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelXUnit,
            this.toolStripComboBoxXUnit,
            this.toolStripLabelYUnit,
            this.toolStripComboBoxYUnit,
            this.toolStripButtonClear,
            this.toolStripSeparator1,
            this.toolStripButtonSortAscend,
            this.toolStripSeparatorImportExport,
            this.toolStripButtonImport,
            this.toolStripButtonExport});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripLabelXUnit
            // 
            this.toolStripLabelXUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelXUnit, -1);
            this.toolStripLabelXUnit.Name = "toolStripLabelXUnit";
            resources.ApplyResources(this.toolStripLabelXUnit, "toolStripLabelXUnit");
            // 
            // toolStripComboBoxXUnit
            // 
            resources.ApplyResources(this.toolStripComboBoxXUnit, "toolStripComboBoxXUnit");
            this.toolStripComboBoxXUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxXUnit, -1);
            this.toolStripComboBoxXUnit.Name = "toolStripComboBoxXUnit";
            // 
            // toolStripLabelYUnit
            // 
            this.toolStripLabelYUnit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripLabelYUnit, -1);
            this.toolStripLabelYUnit.Name = "toolStripLabelYUnit";
            resources.ApplyResources(this.toolStripLabelYUnit, "toolStripLabelYUnit");
            // 
            // toolStripComboBoxYUnit
            // 
            resources.ApplyResources(this.toolStripComboBoxYUnit, "toolStripComboBoxYUnit");
            this.toolStripComboBoxYUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxYUnit, -1);
            this.toolStripComboBoxYUnit.Name = "toolStripComboBoxYUnit";
            // 
            // toolStripButtonClear
            // 
            this.toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonClear.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonClear, "toolStripButtonClear");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonClear, 79);
            this.toolStripButtonClear.Name = "toolStripButtonClear";
            this.toolStripButtonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonSortAscend
            // 
            this.toolStripButtonSortAscend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSortAscend.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonSortAscend, "toolStripButtonSortAscend");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonSortAscend, 155);
            this.toolStripButtonSortAscend.Name = "toolStripButtonSortAscend";
            this.toolStripButtonSortAscend.Click += new System.EventHandler(this.buttonSort_Click);
            // 
            // toolStripSeparatorImportExport
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorImportExport, -1);
            this.toolStripSeparatorImportExport.Name = "toolStripSeparatorImportExport";
            resources.ApplyResources(this.toolStripSeparatorImportExport, "toolStripSeparatorImportExport");
            // 
            // toolStripButtonImport
            // 
            this.toolStripButtonImport.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonImport, "toolStripButtonImport");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonImport, 77);
            this.toolStripButtonImport.Name = "toolStripButtonImport";
            this.toolStripButtonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonExport, "toolStripButtonExport");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonExport, 70);
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // panelBottom
            // 
            this.helpContextProvider1.SetContextId(this.panelBottom, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.panelBottom.Controls.Add(this.buttonHelp);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED232);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.imageManager1.SetAPImageList(this.buttonCancel, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.imageManager1.SetAPImageList(this.buttonOK, "(none)");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelPoles
            // 
            this.imageManager1.SetAPImageList(this.labelPoles, "(none)");
            this.helpContextProvider1.SetContextId(this.labelPoles, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            resources.ApplyResources(this.labelPoles, "labelPoles");
            this.labelPoles.Name = "labelPoles";
            // 
            // panelGraph
            // 
            this.panelGraph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.helpContextProvider1.SetContextId(this.panelGraph, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.panelGraph.Controls.Add(this.eqGraph);
            this.panelGraph.Controls.Add(this.legendPanel);
            this.panelGraph.Controls.Add(this.apToolStrip2);
            resources.ApplyResources(this.panelGraph, "panelGraph");
            this.panelGraph.Name = "panelGraph";
            // 
            // eqGraph
            // 
            // 
            // 
            // 
            this.eqGraph.Aspect.ColorPaletteIndex = 0;
            this.eqGraph.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            this.eqGraph.Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.eqGraph.Aspect.View3D = false;
            this.eqGraph.Aspect.ZOffset = 0D;
            this.eqGraph.Aspect.ZoomText = false;
            // 
            // 
            // 
            this.eqGraph.Axes.Bottom.Automatic = false;
            this.eqGraph.Axes.Bottom.AutomaticMaximum = false;
            this.eqGraph.Axes.Bottom.AutomaticMinimum = false;
            this.eqGraph.Axes.Bottom.AxisPen.Visible = false;
            this.eqGraph.Axes.Bottom.Grid.Color = System.Drawing.Color.LightGray;
            this.eqGraph.Axes.Bottom.Grid.Transparency = 65;
            this.eqGraph.Axes.Bottom.Grid.Visible = false;
            this.eqGraph.Axes.Bottom.Labels.OnAxis = false;
            this.eqGraph.Axes.Bottom.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.eqGraph.Axes.Bottom.Maximum = 0D;
            this.eqGraph.Axes.Bottom.Minimum = 0D;
            this.eqGraph.Axes.Bottom.Ticks.Visible = false;
            this.eqGraph.Axes.Bottom.Title.Visible = false;
            // 
            // 
            // 
            this.eqGraph.Axes.Depth.Automatic = false;
            this.eqGraph.Axes.Depth.AutomaticMaximum = false;
            this.eqGraph.Axes.Depth.AutomaticMinimum = false;
            this.eqGraph.Axes.Depth.AxisPen.Visible = false;
            this.eqGraph.Axes.Depth.Grid.Visible = false;
            this.eqGraph.Axes.Depth.Labels.OnAxis = false;
            this.eqGraph.Axes.Depth.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.eqGraph.Axes.Depth.Maximum = 0D;
            this.eqGraph.Axes.Depth.Minimum = 0D;
            this.eqGraph.Axes.Depth.Ticks.Visible = false;
            this.eqGraph.Axes.Depth.Title.Visible = false;
            // 
            // 
            // 
            this.eqGraph.Axes.DepthTop.Automatic = false;
            this.eqGraph.Axes.DepthTop.AutomaticMaximum = false;
            this.eqGraph.Axes.DepthTop.AutomaticMinimum = false;
            this.eqGraph.Axes.DepthTop.AxisPen.Visible = false;
            this.eqGraph.Axes.DepthTop.Grid.Visible = false;
            this.eqGraph.Axes.DepthTop.Labels.OnAxis = false;
            this.eqGraph.Axes.DepthTop.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.eqGraph.Axes.DepthTop.Maximum = 0D;
            this.eqGraph.Axes.DepthTop.Minimum = 0D;
            this.eqGraph.Axes.DepthTop.Ticks.Visible = false;
            this.eqGraph.Axes.DepthTop.Title.Visible = false;
            // 
            // 
            // 
            this.eqGraph.Axes.Left.Automatic = false;
            this.eqGraph.Axes.Left.AutomaticMaximum = false;
            this.eqGraph.Axes.Left.AutomaticMinimum = false;
            this.eqGraph.Axes.Left.AxisPen.Visible = false;
            this.eqGraph.Axes.Left.Grid.Color = System.Drawing.Color.LightGray;
            this.eqGraph.Axes.Left.Grid.Transparency = 65;
            this.eqGraph.Axes.Left.Grid.Visible = false;
            this.eqGraph.Axes.Left.Labels.OnAxis = false;
            this.eqGraph.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.eqGraph.Axes.Left.Maximum = 0D;
            this.eqGraph.Axes.Left.Minimum = 0D;
            this.eqGraph.Axes.Left.Ticks.Visible = false;
            this.eqGraph.Axes.Left.Title.Visible = false;
            // 
            // 
            // 
            this.eqGraph.Axes.Right.Automatic = false;
            this.eqGraph.Axes.Right.AutomaticMaximum = false;
            this.eqGraph.Axes.Right.AutomaticMinimum = false;
            this.eqGraph.Axes.Right.AxisPen.Visible = false;
            this.eqGraph.Axes.Right.Grid.Color = System.Drawing.Color.LightGray;
            this.eqGraph.Axes.Right.Grid.Transparency = 65;
            this.eqGraph.Axes.Right.Grid.Visible = false;
            this.eqGraph.Axes.Right.Labels.OnAxis = false;
            this.eqGraph.Axes.Right.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.eqGraph.Axes.Right.Maximum = 0D;
            this.eqGraph.Axes.Right.Minimum = 0D;
            this.eqGraph.Axes.Right.Ticks.Visible = false;
            this.eqGraph.Axes.Right.Title.Visible = false;
            // 
            // 
            // 
            this.eqGraph.Axes.Top.Automatic = false;
            this.eqGraph.Axes.Top.AutomaticMaximum = false;
            this.eqGraph.Axes.Top.AutomaticMinimum = false;
            this.eqGraph.Axes.Top.AxisPen.Visible = false;
            this.eqGraph.Axes.Top.Grid.Visible = false;
            this.eqGraph.Axes.Top.Labels.OnAxis = false;
            this.eqGraph.Axes.Top.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.eqGraph.Axes.Top.Maximum = 0D;
            this.eqGraph.Axes.Top.Minimum = 0D;
            this.eqGraph.Axes.Top.Ticks.Visible = false;
            this.eqGraph.Axes.Top.Title.Visible = false;
            this.eqGraph.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this.eqGraph, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.eqGraph.CurrentTool = null;
            this.eqGraph.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.eqGraph, "eqGraph");
            this.eqGraph.DraggingPoint = false;
            this.eqGraph.HideAPBug = false;
            this.eqGraph.IsZoomActive = false;
            // 
            // 
            // 
            this.eqGraph.Legend.DividingLines.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.eqGraph.Legend.FontSeriesColor = true;
            this.eqGraph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.eqGraph.Legend.Shadow.Visible = false;
            this.eqGraph.Legend.Symbol.Width = 10;
            this.eqGraph.Legend.Visible = false;
            this.eqGraph.Name = "eqGraph";
            // 
            // 
            // 
            this.eqGraph.Panel.Brush.Color = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.eqGraph.Panel.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.eqGraph.Panel.Brush.Gradient.EndColor = System.Drawing.SystemColors.ControlLight;
            this.eqGraph.Panel.Brush.Gradient.SigmaFocus = 0F;
            this.eqGraph.Panel.Brush.Gradient.SigmaScale = 0F;
            this.eqGraph.Panel.Brush.Gradient.StartColor = System.Drawing.SystemColors.ControlLightLight;
            this.eqGraph.Panel.Brush.Gradient.UseMiddle = false;
            this.eqGraph.Panel.Brush.Gradient.Visible = false;
            this.eqGraph.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Percent;
            this.eqGraph.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.eqGraph.SelectedPoint = -1;
            this.eqGraph.SuspendTraceSelection = false;
            this.eqGraph.UndockedMinimumSize = new System.Drawing.Size(0, 0);
            // 
            // 
            // 
            this.eqGraph.Walls.Back.Brush.Gradient.Visible = false;
            this.eqGraph.Walls.Back.Visible = false;
            this.eqGraph.Walls.Bottom.Visible = false;
            this.eqGraph.Zoom.Allow = false;
            // 
            // legendPanel
            // 
            this.legendPanel.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.legendPanel, "legendPanel");
            this.helpContextProvider1.SetContextId(this.legendPanel, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.legendPanel.Name = "legendPanel";
            // 
            // apToolStrip2
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip2, null);
            this.apToolStrip2.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip2.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip2.ClickThrough = true;
            this.apToolStrip2.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip2, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED0);
            this.apToolStrip2.CustomImageList = null;
            this.apToolStrip2.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip2.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddPoint,
            this.toolStripButtonDeletePoint,
            this.toolStripSeparator2,
            this.toolStripButtonInvert,
            this.toolStripSeparator3,
            this.toolStripButtonZoom,
            this.toolStripButtonResetZoomPan,
            this.toolStripSeparator4,
            this.toolStripButtonGraphProperies});
            resources.ApplyResources(this.apToolStrip2, "apToolStrip2");
            this.apToolStrip2.Name = "apToolStrip2";
            this.apToolStrip2.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip2.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripButtonAddPoint
            // 
            this.toolStripButtonAddPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddPoint.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonAddPoint, "toolStripButtonAddPoint");
            this.apToolStrip2.SetImageIndex(this.toolStripButtonAddPoint, 129);
            this.toolStripButtonAddPoint.Name = "toolStripButtonAddPoint";
            this.toolStripButtonAddPoint.Click += new System.EventHandler(this.buttonInsertBelow_Click);
            // 
            // toolStripButtonDeletePoint
            // 
            this.toolStripButtonDeletePoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeletePoint.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonDeletePoint, "toolStripButtonDeletePoint");
            this.apToolStrip2.SetImageIndex(this.toolStripButtonDeletePoint, 82);
            this.toolStripButtonDeletePoint.Name = "toolStripButtonDeletePoint";
            this.toolStripButtonDeletePoint.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.apToolStrip2.SetImageIndex(this.toolStripSeparator2, -1);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // toolStripButtonInvert
            // 
            this.toolStripButtonInvert.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonInvert, "toolStripButtonInvert");
            this.apToolStrip2.SetImageIndex(this.toolStripButtonInvert, 202);
            this.toolStripButtonInvert.Name = "toolStripButtonInvert";
            this.toolStripButtonInvert.Click += new System.EventHandler(this.toolStripButtonInvert_Click);
            // 
            // toolStripSeparator3
            // 
            this.apToolStrip2.SetImageIndex(this.toolStripSeparator3, -1);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripButtonZoom
            // 
            this.toolStripButtonZoom.CheckOnClick = true;
            this.toolStripButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoom.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonZoom, "toolStripButtonZoom");
            this.apToolStrip2.SetImageIndex(this.toolStripButtonZoom, 27);
            this.toolStripButtonZoom.Name = "toolStripButtonZoom";
            this.toolStripButtonZoom.Click += new System.EventHandler(this.toolStripButtonZoom_Click);
            // 
            // toolStripButtonResetZoomPan
            // 
            this.toolStripButtonResetZoomPan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonResetZoomPan.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonResetZoomPan, "toolStripButtonResetZoomPan");
            this.apToolStrip2.SetImageIndex(this.toolStripButtonResetZoomPan, 28);
            this.toolStripButtonResetZoomPan.Name = "toolStripButtonResetZoomPan";
            this.toolStripButtonResetZoomPan.Click += new System.EventHandler(this.toolStripButtonResetZoomPan_Click);
            // 
            // toolStripSeparator4
            // 
            this.apToolStrip2.SetImageIndex(this.toolStripSeparator4, -1);
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButtonGraphProperies
            // 
            this.toolStripButtonGraphProperies.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGraphProperies.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonGraphProperies, "toolStripButtonGraphProperies");
            this.apToolStrip2.SetImageIndex(this.toolStripButtonGraphProperies, 2);
            this.toolStripButtonGraphProperies.Name = "toolStripButtonGraphProperies";
            this.toolStripButtonGraphProperies.Click += new System.EventHandler(this.toolStripButtonGraphProperies_Click);
            // 
            // EditEQTableDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.RESERVED232);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.fpSpreadSweepPoints);
            this.Controls.Add(this.apToolStrip1);
            this.Controls.Add(this.panelBottom);
            this.KeyPreview = true;
            this.Name = "EditEQTableDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderInvalidArray)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSweepPoints)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSweepPoints_Sheet1)).EndInit();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelGraph.ResumeLayout(false);
            this.panelGraph.PerformLayout();
            this.apToolStrip2.ResumeLayout(false);
            this.apToolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProviderInvalidArray;
        private HelpContextProvider helpContextProvider1;
        private DalleVex.Common.Controls.APSpread fpSpreadSweepPoints;
        private DalleVex.Components.ImageManager imageManager1;
        private FarPoint.Win.Spread.SheetView fpSpreadSweepPoints_Sheet1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabelXUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxXUnit;
        private System.Windows.Forms.ToolStripLabel toolStripLabelYUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxYUnit;
        private System.Windows.Forms.ToolStripButton toolStripButtonClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonSortAscend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorImportExport;
        private System.Windows.Forms.ToolStripButton toolStripButtonImport;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panelGraph;
        private DalleVex.FenmeVio.Graphs.EqGraph eqGraph;
        private System.Windows.Forms.Label labelPoles;
        private DalleVex.Components.APToolStrip apToolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeletePoint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonInvert;
        private DalleVex.FenmeVio.Controls.LegendPanel legendPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoom;
        private System.Windows.Forms.ToolStripButton toolStripButtonResetZoomPan;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButtonGraphProperies;
    }
}
