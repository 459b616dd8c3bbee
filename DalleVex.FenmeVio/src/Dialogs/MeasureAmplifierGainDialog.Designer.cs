namespace DalleVex.FenmeVio.Dialogs
{
    using DalleVex.FenmeVio.Controls;
    using DalleVex.Common;
    using DalleVex.Common.Controls;
    using DalleVex.Components;

    partial class MeasureAmplifierGainDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.SplitContainer splitContainer;
        private APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoom;
        private System.Windows.Forms.ToolStripButton toolStripButtonZoomOut;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorDataToolbar;
        private System.Windows.Forms.ToolStripLabel toolStripLabelXUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxXUnit;
        private System.Windows.Forms.ToolStripLabel toolStripLabelYUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxLeftUnit;
        private System.Windows.Forms.ToolStripLabel toolStripLabelRightUnit;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxRightUnit;
        private DalleVex.FenmeVio.Controls.LegendPanel _legendPanel;
        private DalleVex.FenmeVio.Graphs.AmplifierCorrectionGraph _amplifierCorrectionGraph;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorToolbarUnits;
        private System.Windows.Forms.ToolStripButton toolStripButtonGraphProperties;
        private System.Windows.Forms.Button buttonCancel;
        protected DalleVex.FenmeVio.Controls.StartStopButton buttonStart;
        private System.Windows.Forms.Panel panelGraph;
        private System.Windows.Forms.Panel panelMeasure;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSignalGen;
        private System.Windows.Forms.Label labelAmplifierChannel;
        private InputChannelSelectorCombo inputChannelSelectorAmplifier;
        private System.Windows.Forms.Button buttonExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DalleVex.Components.HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Label labelAnalysis;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (_settings != null)
                {
                    _settings.AmplifierChannelSetting.ValueChanged -= ChannelSettingOnValueChanged;
                    _settings = null;
                }

                if (_graphKind != null)
                {
                    _graphKind.ComplexGainResp.ValueChanged -= OnResponseChanged;
                    _graphKind = null;
                }

                _amplifierCorrectionGraph.XAxisModel.DisplayUnitChanged -= XAxisUnitChanged;
                _amplifierCorrectionGraph.LeftAxisModel.DisplayUnitChanged -= LeftAxisUnitChanged;
                _amplifierCorrectionGraph.RightAxisModel.DisplayUnitChanged -= RightAxisUnitChanged;
                _legendPanel.Disconnect();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasureAmplifierGainDialog));
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this._amplifierCorrectionGraph = new DalleVex.FenmeVio.Graphs.AmplifierCorrectionGraph();
            this._legendPanel = new DalleVex.FenmeVio.Controls.LegendPanel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonZoom = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonZoomOut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorToolbarUnits = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonGraphProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorDataToolbar = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelXUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxXUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelYUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxLeftUnit = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelRightUnit = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxRightUnit = new System.Windows.Forms.ToolStripComboBox();
            this.buttonStart = new DalleVex.FenmeVio.Controls.StartStopButton();
            this.panelGraph = new System.Windows.Forms.Panel();
            this.panelMeasure = new System.Windows.Forms.Panel();
            this.tableLayoutPanelSignalGen = new System.Windows.Forms.TableLayoutPanel();
            this.inputChannelSelectorAmplifier = new DalleVex.Common.Controls.InputChannelSelectorCombo();
            this.labelAmplifierChannel = new System.Windows.Forms.Label();
            this.labelAnalysis = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.panelGraph.SuspendLayout();
            this.panelMeasure.SuspendLayout();
            this.tableLayoutPanelSignalGen.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.Window;
            this.helpContextProvider1.SetContextId(this.splitContainer, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            resources.ApplyResources(this.splitContainer, "splitContainer");
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.helpContextProvider1.SetContextId(this.splitContainer.Panel1, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.splitContainer.Panel1.Controls.Add(this._amplifierCorrectionGraph);
            // 
            // splitContainer.Panel2
            // 
            this.helpContextProvider1.SetContextId(this.splitContainer.Panel2, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.splitContainer.Panel2.Controls.Add(this._legendPanel);
            resources.ApplyResources(this.splitContainer.Panel2, "splitContainer.Panel2");
            this.splitContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer_MouseDown);
            this.splitContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer_MouseMove);
            this.splitContainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer_MouseUp);
            // 
            // _amplifierCorrectionGraph
            // 
            this._amplifierCorrectionGraph.Aspect.ColorPaletteIndex = 0;
            this._amplifierCorrectionGraph.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            this._amplifierCorrectionGraph.Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this._amplifierCorrectionGraph.Aspect.View3D = false;
            this._amplifierCorrectionGraph.Aspect.ZOffset = 0D;
            this._amplifierCorrectionGraph.Aspect.ZoomText = false;
            this._amplifierCorrectionGraph.Axes.Bottom.Automatic = false;
            this._amplifierCorrectionGraph.Axes.Bottom.AutomaticMaximum = false;
            this._amplifierCorrectionGraph.Axes.Bottom.AutomaticMinimum = false;
            this._amplifierCorrectionGraph.Axes.Bottom.AxisPen.Visible = false;
            this._amplifierCorrectionGraph.Axes.Bottom.Grid.Color = System.Drawing.Color.LightGray;
            this._amplifierCorrectionGraph.Axes.Bottom.Grid.Transparency = 65;
            this._amplifierCorrectionGraph.Axes.Bottom.Grid.Visible = false;
            this._amplifierCorrectionGraph.Axes.Bottom.Labels.OnAxis = false;
            this._amplifierCorrectionGraph.Axes.Bottom.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this._amplifierCorrectionGraph.Axes.Bottom.Maximum = 0D;
            this._amplifierCorrectionGraph.Axes.Bottom.Minimum = 0D;
            this._amplifierCorrectionGraph.Axes.Bottom.Ticks.Visible = false;
            this._amplifierCorrectionGraph.Axes.Bottom.Title.Visible = false;
            this._amplifierCorrectionGraph.Axes.Depth.Automatic = false;
            this._amplifierCorrectionGraph.Axes.Depth.AutomaticMaximum = false;
            this._amplifierCorrectionGraph.Axes.Depth.AutomaticMinimum = false;
            this._amplifierCorrectionGraph.Axes.Depth.AxisPen.Visible = false;
            this._amplifierCorrectionGraph.Axes.Depth.Grid.Visible = false;
            this._amplifierCorrectionGraph.Axes.Depth.Labels.OnAxis = false;
            this._amplifierCorrectionGraph.Axes.Depth.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this._amplifierCorrectionGraph.Axes.Depth.Maximum = 0D;
            this._amplifierCorrectionGraph.Axes.Depth.Minimum = 0D;
            this._amplifierCorrectionGraph.Axes.Depth.Ticks.Visible = false;
            this._amplifierCorrectionGraph.Axes.Depth.Title.Visible = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.Automatic = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.AutomaticMaximum = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.AutomaticMinimum = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.AxisPen.Visible = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.Grid.Visible = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.Labels.OnAxis = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this._amplifierCorrectionGraph.Axes.DepthTop.Maximum = 0D;
            this._amplifierCorrectionGraph.Axes.DepthTop.Minimum = 0D;
            this._amplifierCorrectionGraph.Axes.DepthTop.Ticks.Visible = false;
            this._amplifierCorrectionGraph.Axes.DepthTop.Title.Visible = false;
            this._amplifierCorrectionGraph.Axes.Left.Automatic = false;
            this._amplifierCorrectionGraph.Axes.Left.AutomaticMaximum = false;
            this._amplifierCorrectionGraph.Axes.Left.AutomaticMinimum = false;
            this._amplifierCorrectionGraph.Axes.Left.AxisPen.Visible = false;
            this._amplifierCorrectionGraph.Axes.Left.Grid.Color = System.Drawing.Color.LightGray;
            this._amplifierCorrectionGraph.Axes.Left.Grid.Transparency = 65;
            this._amplifierCorrectionGraph.Axes.Left.Grid.Visible = false;
            this._amplifierCorrectionGraph.Axes.Left.Labels.OnAxis = false;
            this._amplifierCorrectionGraph.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this._amplifierCorrectionGraph.Axes.Left.Maximum = 0D;
            this._amplifierCorrectionGraph.Axes.Left.Minimum = 0D;
            this._amplifierCorrectionGraph.Axes.Left.Ticks.Visible = false;
            this._amplifierCorrectionGraph.Axes.Left.Title.Visible = false;
            this._amplifierCorrectionGraph.Axes.Right.Automatic = false;
            this._amplifierCorrectionGraph.Axes.Right.AutomaticMaximum = false;
            this._amplifierCorrectionGraph.Axes.Right.AutomaticMinimum = false;
            this._amplifierCorrectionGraph.Axes.Right.AxisPen.Visible = false;
            this._amplifierCorrectionGraph.Axes.Right.Grid.Color = System.Drawing.Color.LightGray;
            this._amplifierCorrectionGraph.Axes.Right.Grid.Transparency = 65;
            this._amplifierCorrectionGraph.Axes.Right.Grid.Visible = false;
            this._amplifierCorrectionGraph.Axes.Right.Labels.OnAxis = false;
            this._amplifierCorrectionGraph.Axes.Right.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this._amplifierCorrectionGraph.Axes.Right.Maximum = 0D;
            this._amplifierCorrectionGraph.Axes.Right.Minimum = 0D;
            this._amplifierCorrectionGraph.Axes.Right.Ticks.Visible = false;
            this._amplifierCorrectionGraph.Axes.Right.Title.Visible = false;
            this._amplifierCorrectionGraph.Axes.Top.Automatic = false;
            this._amplifierCorrectionGraph.Axes.Top.AutomaticMaximum = false;
            this._amplifierCorrectionGraph.Axes.Top.AutomaticMinimum = false;
            this._amplifierCorrectionGraph.Axes.Top.AxisPen.Visible = false;
            this._amplifierCorrectionGraph.Axes.Top.Grid.Visible = false;
            this._amplifierCorrectionGraph.Axes.Top.Labels.OnAxis = false;
            this._amplifierCorrectionGraph.Axes.Top.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this._amplifierCorrectionGraph.Axes.Top.Maximum = 0D;
            this._amplifierCorrectionGraph.Axes.Top.Minimum = 0D;
            this._amplifierCorrectionGraph.Axes.Top.Ticks.Visible = false;
            this._amplifierCorrectionGraph.Axes.Top.Title.Visible = false;
            this._amplifierCorrectionGraph.BackColor = System.Drawing.Color.Transparent;
            this.helpContextProvider1.SetContextId(this._amplifierCorrectionGraph, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this._amplifierCorrectionGraph.CurrentTool = null;
            this._amplifierCorrectionGraph.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._amplifierCorrectionGraph, "_amplifierCorrectionGraph");
            this._amplifierCorrectionGraph.DraggingPoint = false;
            this._amplifierCorrectionGraph.HideAPBug = false;
            this._amplifierCorrectionGraph.IsZoomActive = false;
            this._amplifierCorrectionGraph.Legend.CheckBoxes = true;
            this._amplifierCorrectionGraph.Legend.DividingLines.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this._amplifierCorrectionGraph.Legend.FontSeriesColor = true;
            this._amplifierCorrectionGraph.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this._amplifierCorrectionGraph.Legend.Shadow.Visible = false;
            this._amplifierCorrectionGraph.Legend.Symbol.Width = 10;
            this._amplifierCorrectionGraph.Name = "_amplifierCorrectionGraph";
            this._amplifierCorrectionGraph.Panel.Brush.Color = System.Drawing.SystemColors.Window;
            this._amplifierCorrectionGraph.Panel.Brush.Gradient.Visible = false;
            this._amplifierCorrectionGraph.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            this._amplifierCorrectionGraph.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this._amplifierCorrectionGraph.SuspendTraceSelection = false;
            this._amplifierCorrectionGraph.UndockedMinimumSize = new System.Drawing.Size(0, 0);
            this._amplifierCorrectionGraph.Walls.Back.Brush.Gradient.Visible = false;
            this._amplifierCorrectionGraph.Walls.Back.Visible = false;
            this._amplifierCorrectionGraph.Walls.Bottom.Visible = false;
            this._amplifierCorrectionGraph.Zoom.Allow = false;
            // 
            // _legendPanel
            // 
            resources.ApplyResources(this._legendPanel, "_legendPanel");
            this._legendPanel.BackColor = System.Drawing.SystemColors.Window;
            this.helpContextProvider1.SetContextId(this._legendPanel, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this._legendPanel.Name = "_legendPanel";
            // 
            // panelBottom
            // 
            this.helpContextProvider1.SetContextId(this.panelBottom, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelBottom.Controls.Add(this.buttonHelp);
            this.panelBottom.Controls.Add(this.buttonExport);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Controls.Add(this.buttonOK);
            resources.ApplyResources(this.panelBottom, "panelBottom");
            this.panelBottom.Name = "panelBottom";
            // 
            // buttonHelp
            // 
            resources.ApplyResources(this.buttonHelp, "buttonHelp");
            this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.MeasureAmplifierDialog);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonExport
            // 
            resources.ApplyResources(this.buttonExport, "buttonExport");
            this.helpContextProvider1.SetContextId(this.buttonExport, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.helpContextProvider1.SetContextId(this.buttonCancel, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.helpContextProvider1.SetContextId(this.buttonOK, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // apToolStrip1
            // 
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonZoom,
            this.toolStripButtonZoomOut,
            this.toolStripSeparatorToolbarUnits,
            this.toolStripButtonGraphProperties,
            this.toolStripSeparatorDataToolbar,
            this.toolStripLabelXUnit,
            this.toolStripComboBoxXUnit,
            this.toolStripLabelYUnit,
            this.toolStripComboBoxLeftUnit,
            this.toolStripLabelRightUnit,
            this.toolStripComboBoxRightUnit});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            // 
            // toolStripButtonZoom
            // 
            this.toolStripButtonZoom.CheckOnClick = true;
            this.toolStripButtonZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoom.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonZoom, "toolStripButtonZoom");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonZoom, 27);
            this.toolStripButtonZoom.Name = "toolStripButtonZoom";
            this.toolStripButtonZoom.Click += new System.EventHandler(this.toolStripButtonZoom_Click);
            // 
            // toolStripButtonZoomOut
            // 
            this.toolStripButtonZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonZoomOut.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonZoomOut, "toolStripButtonZoomOut");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonZoomOut, 28);
            this.toolStripButtonZoomOut.Name = "toolStripButtonZoomOut";
            this.toolStripButtonZoomOut.Click += new System.EventHandler(this.toolStripButtonZoomOut_Click);
            // 
            // toolStripSeparatorToolbarUnits
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorToolbarUnits, -1);
            this.toolStripSeparatorToolbarUnits.Name = "toolStripSeparatorToolbarUnits";
            this.toolStripSeparatorToolbarUnits.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            resources.ApplyResources(this.toolStripSeparatorToolbarUnits, "toolStripSeparatorToolbarUnits");
            // 
            // toolStripButtonGraphProperties
            // 
            this.toolStripButtonGraphProperties.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonGraphProperties.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonGraphProperties, "toolStripButtonGraphProperties");
            this.apToolStrip1.SetImageIndex(this.toolStripButtonGraphProperties, 2);
            this.toolStripButtonGraphProperties.Name = "toolStripButtonGraphProperties";
            this.toolStripButtonGraphProperties.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripButtonGraphProperties.Click += new System.EventHandler(this.toolStripButtonGraphProperties_Click);
            // 
            // toolStripSeparatorDataToolbar
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparatorDataToolbar, -1);
            this.toolStripSeparatorDataToolbar.Name = "toolStripSeparatorDataToolbar";
            resources.ApplyResources(this.toolStripSeparatorDataToolbar, "toolStripSeparatorDataToolbar");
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
            // toolStripComboBoxLeftUnit
            // 
            resources.ApplyResources(this.toolStripComboBoxLeftUnit, "toolStripComboBoxLeftUnit");
            this.toolStripComboBoxLeftUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.apToolStrip1.SetImageIndex(this.toolStripComboBoxLeftUnit, -1);
            this.toolStripComboBoxLeftUnit.Name = "toolStripComboBoxLeftUnit";
            this.toolStripComboBoxLeftUnit.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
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
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(106)))), ((int)(((byte)(166)))));
            this.tableLayoutPanelSignalGen.SetColumnSpan(this.buttonStart, 2);
            this.helpContextProvider1.SetContextId(this.buttonStart, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.buttonStart.DisabledTextColor = System.Drawing.SystemColors.GrayText;
            resources.ApplyResources(this.buttonStart, "buttonStart");
            this.buttonStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(109)))), ((int)(((byte)(130)))));
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.UseVisualStyleBackColor = false;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // panelGraph
            // 
            this.helpContextProvider1.SetContextId(this.panelGraph, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelGraph.Controls.Add(this.splitContainer);
            this.panelGraph.Controls.Add(this.apToolStrip1);
            resources.ApplyResources(this.panelGraph, "panelGraph");
            this.panelGraph.Name = "panelGraph";
            // 
            // panelMeasure
            // 
            resources.ApplyResources(this.panelMeasure, "panelMeasure");
            this.helpContextProvider1.SetContextId(this.panelMeasure, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.panelMeasure.Controls.Add(this.tableLayoutPanelSignalGen);
            this.panelMeasure.Name = "panelMeasure";
            // 
            // tableLayoutPanelSignalGen
            // 
            resources.ApplyResources(this.tableLayoutPanelSignalGen, "tableLayoutPanelSignalGen");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanelSignalGen, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.tableLayoutPanelSignalGen.Controls.Add(this.inputChannelSelectorAmplifier, 1, 3);
            this.tableLayoutPanelSignalGen.Controls.Add(this.labelAmplifierChannel, 0, 3);
            this.tableLayoutPanelSignalGen.Controls.Add(this.buttonStart, 0, 0);
            this.tableLayoutPanelSignalGen.Controls.Add(this.labelAnalysis, 0, 2);
            this.tableLayoutPanelSignalGen.Controls.Add(this.horizontalDivider1, 0, 1);
            this.tableLayoutPanelSignalGen.Name = "tableLayoutPanelSignalGen";
            // 
            // inputChannelSelectorAmplifier
            // 
            this.helpContextProvider1.SetContextId(this.inputChannelSelectorAmplifier, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.inputChannelSelectorAmplifier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.inputChannelSelectorAmplifier.FormattingEnabled = true;
            resources.ApplyResources(this.inputChannelSelectorAmplifier, "inputChannelSelectorAmplifier");
            this.inputChannelSelectorAmplifier.Name = "inputChannelSelectorAmplifier";
            // 
            // labelAmplifierChannel
            // 
            resources.ApplyResources(this.labelAmplifierChannel, "labelAmplifierChannel");
            this.helpContextProvider1.SetContextId(this.labelAmplifierChannel, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelAmplifierChannel.Name = "labelAmplifierChannel";
            // 
            // labelAnalysis
            // 
            resources.ApplyResources(this.labelAnalysis, "labelAnalysis");
            this.tableLayoutPanelSignalGen.SetColumnSpan(this.labelAnalysis, 2);
            this.helpContextProvider1.SetContextId(this.labelAnalysis, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            this.labelAnalysis.Name = "labelAnalysis";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "csv";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            this.helpContextProvider1.CustomHelpFile = null;
            // 
            // horizontalDivider1
            // 
            this.tableLayoutPanelSignalGen.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.Undefined);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // MeasureAmplifierGainDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.MeasurementAmplifierDialog);
            this.Controls.Add(this.panelGraph);
            this.Controls.Add(this.panelMeasure);
            this.Controls.Add(this.panelBottom);
            this.KeyPreview = true;
            this.Name = "MeasureAmplifierGainDialog";
            this.ShowIcon = false;
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.panelGraph.ResumeLayout(false);
            this.panelGraph.PerformLayout();
            this.panelMeasure.ResumeLayout(false);
            this.panelMeasure.PerformLayout();
            this.tableLayoutPanelSignalGen.ResumeLayout(false);
            this.tableLayoutPanelSignalGen.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
