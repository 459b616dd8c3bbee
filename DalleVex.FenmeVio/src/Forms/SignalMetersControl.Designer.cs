namespace DalleVex.FenmeVio.Forms
{
    internal class SignalMetersControl : FloatableSignalMeterControl
    {
        private DalleVex.Common.Controls.APSpread.CellTypeChannelLabel _channelLabelCellType;

        private int[] _toolTipRows;
        private int[] _toolTipCols;
        private DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext _activeSetupContext;
        private DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.TraceStyleList _traceStyleList;
        private DalleVex.Om.Common.ICustomKind_ReadOnly<DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathKind> _activeSignalPath;

        private readonly DalleVex.Common.Controls.APSpread[] _spreads;
        private readonly System.Windows.Forms.Panel[] _panels;

        private DalleVex.FenmeVio.UserModel.Monitors.SignalMetersMonitor _monitor;
        private bool updatingSize;

        private const int COLUMN_NAME = 0;
        private const int COLUMN_LEVEL = 1;
        private const int COLUMN_THD = 2;
        private const int COLUMN_FREQUENCY = 3;
        private readonly bool[] dataUpdatedFirstTime = new bool[3];
        private bool wasResizedAfterInitialDataUpdates;
        private bool _disposeLabelFont;

        private float _messageFontSize = -1;

        public SignalMetersControl()
            : base(DalleVex.FenmeVio.UserModel.Properties.UserModelResources.SignalMonitor_Meters, "SignalMeterWindow")
        {
            InitializeComponent();

            _channelLabelCellType = new DalleVex.Common.Controls.APSpread.CellTypeChannelLabel(false);

            _spreads = new[] { fpSpreadMeters, fpSpreadMeters2 };
            foreach (var spread in _spreads)
            {
                InitSpread(spread, _channelLabelCellType);
            }

            InitTooltips();

            _panels = new[] {panelInput1, panelInput2};
        }

        private void InitTooltips()
        {
            _toolTipRows = new int[_spreads.Length];
            _toolTipCols = new int[_spreads.Length];

            for (var a = 0; a < _toolTipRows.Length; a++)
            {
                _toolTipRows[a] = _toolTipCols[a] = -1;
            }
        }

        private static void InitSpread(DalleVex.Common.Controls.APSpread spread, DalleVex.Common.Controls.APSpread.CellTypeChannelLabel cellType)
        {
            spread.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            spread.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

            foreach (FarPoint.Win.Spread.SheetView sheetView in spread.Sheets)
            {
                sheetView.Columns[0].CellType = cellType;
            }
        }

        private void levelMeter_IsValidChanged(object sender, System.EventArgs e)
        {
            LoadMeterData();
            Invalidate();
        }

        public void Connect(DalleVex.FenmeVio.UserModel.Monitors.SignalMetersMonitor monitor, IInputSignalMonitorDockHost host)
        {
            _monitor = monitor;
            base.Connect(monitor, host);

            foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meter in _monitor.SignalMeters)
            {
                var input = DalleVex.FenmeVio.UserModel.Measurements.InputExtensions.ToIndex(meter.Input);
                _spreads[input].Tag = meter;
                meter.IsInputActive.ValueChanged += IsActiveOnValueChanged;
                meter.DataChanged += OnDataChanged;

                meter.ThdMeterResult.DecimalPrecision = 3;
                meter.LevelMeterResult.DecimalPrecision = 3;
                meter.LevelMeterResult.IsValidChanged += levelMeter_IsValidChanged;
                meter.FreqMeterResult.DecimalPrecision = 4;
            }

            var context = DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase;
            _activeSetupContext = context.SignalPaths.ActiveSignalPath.Value.SignalPathSetup;
            foreach (var activeSetupContextInputSetting in _activeSetupContext.InputSettings)
            {
                activeSetupContextInputSetting.NumTraces.ValueChanged += OnNumChannelsChanged;
            }
            _activeSetupContext.InputConnectorChanged += ActiveSetupContextOnInputConnectorChanged;

            _traceStyleList = context.TraceStyleList;
            _traceStyleList.TraceStyleChanged += TraceStyleList_TraceStyleChanged;

            _activeSignalPath = context.SignalPaths.ActiveSignalPath;
            _activeSignalPath.ValueChanged += ActiveSignalPath_ValueChanged;

            UpdateInputLabels();
            UpdateVisibility();
            LoadMeterData();
        }

        private void UpdateInputLabels()
        {
            if (_activeSetupContext != null)
            {
                var label1 = DalleVex.Core.ResourceService.ToResourceString(_activeSetupContext.Inputs(0).EffectiveInputConnector.Value);
                labelInput1.Text = DalleVex.Core.ResourceService.ToResourceString(DalleVex.Core.StatusBarField.InputConnector, 1) + " " + label1;

                var label2 = DalleVex.Core.ResourceService.ToResourceString(_activeSetupContext.Inputs(1).EffectiveInputConnector.Value);
                labelInput2.Text = DalleVex.Core.ResourceService.ToResourceString(DalleVex.Core.StatusBarField.InputConnector, 2) + " " + label2;
            }
        }

        private void ActiveSetupContextOnInputConnectorChanged(object sender, System.EventArgs e)
        {
            UpdateInputLabels();
        }

        private void UpdateVisibility()
        {
            apTableLayoutPanel1.SuspendLayout();
            if (IsDocked)
            {
                //Rows are shared between the 2 panels:
                var numActive = 0;
                foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meters in _monitor.SignalMeters)
                {
                    var isActiveMonitor = meters.IsSelectedMonitor;
                    var inputIndex = DalleVex.FenmeVio.UserModel.Measurements.InputExtensions.ToIndex(meters.Input);
                    _panels[inputIndex].Visible = isActiveMonitor;
                    if (isActiveMonitor)
                    {
                        apTableLayoutPanel1.RowStyles[inputIndex].Height = 100;
                    }
                    else
                    {
                        apTableLayoutPanel1.RowStyles[inputIndex].Height = 0;
                    }

                    if (meters.IsInputActive.Value)
                    {
                        numActive++;
                    }
                }

                var showButtons = (numActive > 1);
                buttonLeft.Visible = buttonRight.Visible = showButtons;
                buttonLeft2.Visible = buttonRight2.Visible = showButtons;

                labelInput1.Visible = labelInput2.Visible = showButtons;
                horizontalDividerInput2.Visible = false;
            }
            else
            {
                //Rows are vertically stacked
                int numVisible = 0;
                int totalNumTraces = 0;
                foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meters in _monitor.SignalMeters)
                {
                    var state = meters.IsInputActive.Value;
                    var inputIndex = DalleVex.FenmeVio.UserModel.Measurements.InputExtensions.ToIndex(meters.Input);
                    _panels[inputIndex].Visible = state; //show or hide this input
                    if (state)
                    {
                        numVisible++;
                        var numTraces = _activeSetupContext.InputSettings[inputIndex].NumTraces.Value + 2;//+2 is measurement label and row label
                        totalNumTraces += numTraces;
                    }
                }
                labelInput1.Visible = labelInput2.Visible = horizontalDividerInput2.Visible = numVisible > 1;

                buttonLeft.Visible = buttonRight.Visible = false;
                buttonLeft2.Visible = buttonRight2.Visible = false;

                foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meters in _monitor.SignalMeters)
                {
                    var state = meters.IsInputActive.Value;
                    var inputIndex = DalleVex.FenmeVio.UserModel.Measurements.InputExtensions.ToIndex(meters.Input);
                    _panels[inputIndex].Visible = state; //show or hide this input
                    if (state)
                    {
                        var numTraces = _activeSetupContext.InputSettings[inputIndex].NumTraces.Value + 2;//+2 is measurement label and row label
                        var percent = (int)System.Math.Round(100f * numTraces / totalNumTraces); //How much to allot to this row
                        apTableLayoutPanel1.RowStyles[inputIndex].Height = percent;
                    }
                    else
                    {
                        apTableLayoutPanel1.RowStyles[inputIndex].Height = 0;
                    }
                }
            }
            apTableLayoutPanel1.ResumeLayout();
        }

        private void IsActiveOnValueChanged(object sender, System.EventArgs e)
        {
            UpdateVisibility();
            FireMinHeightChanged();
        }

        private void TraceStyleList_TraceStyleChanged(object sender, System.EventArgs e)
        {
            LoadMeterData();
        }

        private void ActiveSignalPath_ValueChanged(object sender, System.EventArgs e)
        {
            foreach (DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathInputConnectorSettingsKind t in _activeSetupContext.InputSettings)
            {
                t.NumTraces.ValueChanged -= OnNumChannelsChanged;
            }

            _activeSetupContext = _activeSignalPath.Value.SignalPathSetup;

            foreach (DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathInputConnectorSettingsKind t in _activeSetupContext.InputSettings)
            {
                t.NumTraces.ValueChanged += OnNumChannelsChanged;
            }
            _activeSetupContext.InputConnectorChanged += ActiveSetupContextOnInputConnectorChanged;

            LoadMeterData();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (DalleVex.FenmeVio.Services.InstanceMgr.IsRunning)
            {
                LoadMeterData();
            }
        }

        protected override void OnResize(System.EventArgs e)
        {
            //2018-01-03 [AD-2664][AD-2665] Reduced the number of times we processed the initial resize of this non-visible control because it impacted startup performance; And when restoring user
            //layout early on after startup, the frozen pane synch (ReadjustView2) was encountering a zero row count, causing it to fail with "index out of range"; and/or when shutting down the app.
            if (!HasSizeChanged && wasResizedAfterInitialDataUpdates)
            {
                return;
            }

            _messageFontSize = -1;
            base.OnResize(e);

            if (fpSpreadMeters == null || _spreads == null)
            {
                return;
            }

            if (updatingSize)
            {
                return;
            }

            SuspendLayout();
            updatingSize = true;

            AdjustFontSizeToFit();

            foreach (var spread in _spreads)
            {
                var sheet = spread.Sheets[0];
                var sum = 0f;
                for (int i = 0; i < sheet.ColumnCount; i++)
                {
                    sum += sheet.Columns[i].Width;
                }
                var max = (int)(ClientSize.Width - apTableLayoutPanel1.ColumnStyles[0].Width * 2); //Local sizes panel1            
                if (sum < max)
                {
                    sheet.Columns[COLUMN_NAME + 1].Width += max - sum;
                }
            }

            updatingSize = false;
            ResumeLayout();
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            foreach (var spread in _spreads)
            {
                spread.VerticalScrollBarPolicy = IsDocked ? FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded : FarPoint.Win.Spread.ScrollBarPolicy.Never;
                spread.HorizontalScrollBarPolicy = IsDocked ? FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded : FarPoint.Win.Spread.ScrollBarPolicy.Never;
            }
            UpdateVisibility();
        }

        private bool HasDataBeenUpdated
        {
            get
            {
                var ret = false;
                for (var i = 0; i < dataUpdatedFirstTime.Length; i++)
                {
                    ret |= dataUpdatedFirstTime[i];
                }
                return ret;
            }
        }

        # region Event Handlers

        private void OnNumChannelsChanged(object sender, System.EventArgs e)
        {
            UpdateVisibility();
        }

        private void OnDataChanged(object sender, System.EventArgs e)
        {
            LoadMeterData();
        }

        private void LoadMeterData()
        {
            if (_monitor == null)
            {
                return;
            }

            foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meter in _monitor.SignalMeters)
            {
                var input = DalleVex.FenmeVio.UserModel.Measurements.InputExtensions.ToIndex(meter.Input);
                var spread = _spreads[input];
                var sheet = spread.Sheets[0];
                var array = meter.GetGridData();
                var numRows = array.GetUpperBound(0) + 1;
                var oldTopRow = spread.GetViewportTopRow(0);
                if (numRows < sheet.RowCount)
                {
                    oldTopRow = 0;
                }

                var changed = !(sheet.RowCount == numRows);
                sheet.RowCount = numRows;
                sheet.SetArray(0, 0, array);

                spread.ShowRow(oldTopRow, 0, FarPoint.Win.Spread.VerticalPosition.Top);
                if (!wasResizedAfterInitialDataUpdates && HasDataBeenUpdated)
                {
                    OnResize(System.EventArgs.Empty);
                    wasResizedAfterInitialDataUpdates = true;
                }

                var row = GetToolTipRow(input);
                var col = GetToolTipCol(input);
                if (row > -1 && col > 0)
                {
                    toolTip1.ToolTipTitle = string.Format("{0} {1}:", sheet.Cells[row, 0].Value, sheet.ColumnHeader.Cells[0, col].Text);
                    toolTip1.SetToolTip(spread, meter.GetToolTip(row, col));
                }
                else
                {
                    toolTip1.SetToolTip(spread, "");
                }
                if (changed)
                {
                    FireMinHeightChanged();
                }
            }
        }

        #endregion

        # region Overrides

        public override int MinHeight
        {
            get
            {
                var height = 0;
                var activeMeterCount = 0;
                foreach (var fpSpread in SpreadControls)
                {
                    var meter = fpSpread.Tag as DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel;
                    if (meter != null && meter.IsInputActive.Value)
                    {
                        height += ComputeSpreadHeight(fpSpread);
                        activeMeterCount++;
                    }
                }

                if (!IsDocked && activeMeterCount > 1)
                {
                    height += labelInput1.Height + labelInput1.Margin.Vertical + labelInput2.Height + labelInput2.Margin.Vertical + horizontalDividerInput2.Height + horizontalDividerInput2.Margin.Vertical * 2;
                }

                return height;
            }
        }

        protected override void SetFonts(System.Drawing.Font font)
        {
            base.SetFonts(font);

            var old = labelInput1.Font;
            var newFont = new System.Drawing.Font(font, System.Drawing.FontStyle.Bold);
            labelInput1.Font = newFont;
            labelInput2.Font = newFont;

            if (_disposeLabelFont)
            {
                old.Dispose();
            }
            _disposeLabelFont = true;
        }

        protected override void ResizeColumns()
        {
            foreach (var spread in _spreads)
            {
                var sheet = spread.Sheets[0];
                var sum = 0f;
                for (var i = 0; i < sheet.ColumnCount; i++)
                {
                    var width = FarpointCells.GetColumnWidthWithLabel(sheet, i, MeterFont, true);
                    if (width != sheet.Columns[i].Width)
                    {
                        sheet.Columns[i].Width = width;
                    }
                    sum += width;
                }
                var max = (int)(ClientSize.Width - apTableLayoutPanel1.ColumnStyles[0].Width * 2); //Local sizes panel1
                if (sum < max)
                {
                    sheet.Columns[COLUMN_NAME + 1].Width += max - sum;
                }
            }
        }

        public override int MinWidth
        {
            get
            {
                var maxWidth = 0f;
                foreach (var spread in _spreads)
                {
                    var sheet = spread.Sheets[0];
                    var sum = 0f;
                    for (var i = 0; i < sheet.ColumnCount; ++i)
                    {
                        sum += FarpointCells.GetColumnWidthWithLabel(sheet, i, MeterFont, true);
                    }
                    maxWidth = System.Math.Max(maxWidth, sum);
                }
                return (int)maxWidth;
            }
        }

        private int GetToolTipRow(int inputIndex)
        {
            return _toolTipRows[inputIndex];
        }

        private void SetToolTipRow(int inputIndex, int row)
        {
            _toolTipRows[inputIndex] = row;
        }

        private int GetToolTipCol(int inputIndex)
        {
            return _toolTipCols[inputIndex];
        }

        private void SetToolTipCol(int inputIndex, int col)
        {
            _toolTipCols[inputIndex] = col;
        }

        private void fpSpreadMeters_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var spread = sender as DalleVex.Common.Controls.APSpread;
            var spreadIndex = DalleVex.Core.CoreUtils.IndexOf(_spreads, spread);

            var cell = spread.GetCellFromPixel(0, 0, e.X, e.Y);
            if (cell.RowCount == 1 && cell.ColumnCount == 1)
            {
                SetToolTipRow(spreadIndex, cell.Row);
                SetToolTipCol(spreadIndex, cell.Column);
                return;
            }

            SetToolTipRow(spreadIndex, -1);
            SetToolTipCol(spreadIndex, -1);
            toolTip1.SetToolTip(spread, "");
        }

        /// <summary>
        /// Floater frameworl support
        /// </summary>
        protected override System.Windows.Forms.Control PrimaryControl
        {
            get
            {
                return fpSpreadMeters;
            }
        }

        protected override System.Collections.Generic.IEnumerable<FarPoint.Win.Spread.FpSpread> SpreadControls
        {
            get
            {
                return _spreads ?? new[] { fpSpreadMeters };
            }
        }

        protected override void AfterDock()
        {
            base.AfterDock();
            LoadMeterData();
            UpdateVisibility();
        }

        protected override void AfterUndock()
        {
            base.AfterUndock();
            foreach (var fpSpread in _spreads)
            {
                fpSpread.ShowRow(0, 0, FarPoint.Win.Spread.VerticalPosition.Top);
            }
            LoadMeterData();
            UpdateVisibility();
        }

        #endregion

        # region UI Button Event Handlers

        private void menuButtonItemHelp_Activate(object sender, System.EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void fpSpreadMeters_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var spread = sender as DalleVex.Common.Controls.APSpread;
            if (spread == null)
            {
                return;
            }

            var meter = (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel)spread.Tag;

            var sheet = spread.Sheets[0];
            var isValid = meter.LevelMeterResult.IsValid;

            if (isValid == false)
            {
                var clientRect = spread.ClientRectangle;
                clientRect.X += (int)(sheet.Columns[0].Width + 4);
                clientRect.Y += (int)sheet.ColumnHeader.Rows[0].Height;
                clientRect.Width -= (int)(sheet.Columns[0].Width + 4) + 2 + spread.GetVerticalScrollBarWidth();
                clientRect.Height -= (int)sheet.ColumnHeader.Rows[0].Height * 2;
                var message = meter.LevelMeterResult.IsValidReason;
                DalleVex.Common.Controls.Utility.DrawInvalidText(clientRect, Font.FontFamily, message, e.Graphics, ref _messageFontSize);
            }
        }

        private void fpSpreadMeters_VerticalScroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            Invalidate();
        }

        #endregion

        #region Meter Unit Context Menu Events

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var spread = contextMenuStrip1.SourceControl as DalleVex.Common.Controls.APSpread;
            if (spread == null)
            {
                return;
            }

            toolTip1.SetToolTip(spread, "");

            var meters = spread.Tag as DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel;
            BuildUnitMenu(meters.LevelMeterResult, levelToolStripMenuItem);
            BuildUnitMenu(meters.ThdMeterResult, tHDNToolStripMenuItem);
            BuildUnitMenu(meters.FreqMeterResult, frequencyToolStripMenuItem);
        }

        private void BuildUnitMenu(DalleVex.FenmeVio.UserModel.Results.SignalMonitorMeterResult meter, System.Windows.Forms.ToolStripMenuItem menuItem)
        {
            DalleVex.Common.Controls.Utility.ClearToolStripItems(menuItem.DropDownItems, UnitMenuEventHandler, null, null);
            var meterUnitString = meter.Unit;
            foreach (var unit in meter.UnitList)
            {
                System.Windows.Forms.ToolStripItem thd = new System.Windows.Forms.ToolStripMenuItem(unit, null, UnitMenuEventHandler) { Checked = (unit == meterUnitString), Tag = meter };
                menuItem.DropDownItems.Add(thd);
            }
        }

        private void UnitMenuEventHandler(object sender, System.EventArgs e)
        {
            var menuItem = (System.Windows.Forms.ToolStripMenuItem)sender;
            var meter = (DalleVex.FenmeVio.UserModel.Results.SignalMonitorMeterResult)menuItem.Tag;
            meter.Unit = menuItem.Text;
            LoadMeterData();
            AdjustFontSizeToFit();
        }

        #endregion

        #region Signal Meter Activation

        private void fpSpreadMeters_MouseLeave(object sender, System.EventArgs e)
        {
            var spread = (DalleVex.Common.Controls.APSpread)sender;

            var spreadIndex = DalleVex.Core.CoreUtils.IndexOf(_spreads, spread);

            SetToolTipRow(spreadIndex, -1);
            SetToolTipCol(spreadIndex, -1);
            toolTip1.SetToolTip(spread, "");
        }

        private void ActivateSignalMeter()
        {
            foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meterModel in _monitor.SignalMeters)//Inputs1=>1, Inputs2=>2
            {
                if (!meterModel.IsSelectedMonitor)
                {
                    meterModel.Activate();
                    break;
                }
            }
            UpdateVisibility();
        }

        private void buttonToggleLeft_Click(object sender, System.EventArgs e)
        {
            ActivateSignalMeter();
        }

        private void buttonToggleRight_Click(object sender, System.EventArgs e)
        {
            ActivateSignalMeter();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_monitor != null)
                {
                    _monitor.Disconnect();

                    foreach (DalleVex.FenmeVio.UserModel.Monitors.SignalMetersModel meter in _monitor.SignalMeters)
                    {
                        meter.IsInputActive.ValueChanged -= IsActiveOnValueChanged;
                        meter.LevelMeterResult.IsValidChanged -= levelMeter_IsValidChanged;
                        meter.DataChanged -= OnDataChanged;
                    }
                }

                foreach (var spread in _spreads)
                {
                    spread.Tag = null;
                }

                if (_activeSetupContext != null)
                {
                    foreach (DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.SignalPathInputConnectorSettingsKind t in _activeSetupContext.InputSettings)
                    {
                        t.NumTraces.ValueChanged -= OnNumChannelsChanged;
                    }

                    _activeSetupContext.InputConnectorChanged -= ActiveSetupContextOnInputConnectorChanged;
                    _activeSetupContext = null;
                }

                if (_activeSignalPath != null)
                {
                    _activeSignalPath.ValueChanged -= ActiveSignalPath_ValueChanged;
                    _activeSignalPath = null;
                }
                if (_traceStyleList != null)
                {
                    _traceStyleList.TraceStyleChanged -= TraceStyleList_TraceStyleChanged;
                    _traceStyleList = null;
                }

                _channelLabelCellType?.Dispose();
                _channelLabelCellType = null;
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SignalMetersControl));
            var defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            var defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            var defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            var defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            var defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.fpSpreadMeters = new DalleVex.Common.Controls.APSpread();
            this.contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.levelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tHDNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fpSpreadMeters_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.labelInput1 = new System.Windows.Forms.Label();
            this.buttonLeft = new System.Windows.Forms.Button();
            this.buttonRight = new System.Windows.Forms.Button();
            this.labelInput2 = new System.Windows.Forms.Label();
            this.buttonLeft2 = new System.Windows.Forms.Button();
            this.buttonRight2 = new System.Windows.Forms.Button();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelInput1 = new System.Windows.Forms.Panel();
            this.apTableLayoutPanelInput1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.panelInput2 = new System.Windows.Forms.Panel();
            this.fpSpreadMeters2 = new DalleVex.Common.Controls.APSpread();
            this.fpSpreadMeters2_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.apTableLayoutPanelInput2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.horizontalDividerInput2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters_Sheet1)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.panelInput1.SuspendLayout();
            this.apTableLayoutPanelInput1.SuspendLayout();
            this.panelInput2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters2_Sheet1)).BeginInit();
            this.apTableLayoutPanelInput2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSpreadMeters
            // 
            resources.ApplyResources(this.fpSpreadMeters, "fpSpreadMeters");
            this.fpSpreadMeters.AllowUserZoom = false;
            this.fpSpreadMeters.BackColor = System.Drawing.Color.Transparent;
            this.fpSpreadMeters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadMeters.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.fpSpreadMeters, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.fpSpreadMeters.ContextMenuStrip = this.contextMenuStrip1;
            this.fpSpreadMeters.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpSpreadMeters.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadMeters.HorizontalScrollBar.Name = "";
            this.fpSpreadMeters.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSpreadMeters.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex")));
            this.fpSpreadMeters.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadMeters.Name = "fpSpreadMeters";
            this.fpSpreadMeters.RetainSelectionBlock = false;
            this.fpSpreadMeters.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadMeters.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpreadMeters.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadMeters_Sheet1});
            this.fpSpreadMeters.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpSpreadMeters.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadMeters.VerticalScrollBar.Name = "";
            this.fpSpreadMeters.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.fpSpreadMeters.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex1")));
            this.fpSpreadMeters.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadMeters.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadMeters.VerticalScroll += new System.Windows.Forms.ScrollEventHandler(this.fpSpreadMeters_VerticalScroll);
            this.fpSpreadMeters.Paint += new System.Windows.Forms.PaintEventHandler(this.fpSpreadMeters_Paint);
            this.fpSpreadMeters.MouseLeave += new System.EventHandler(this.fpSpreadMeters_MouseLeave);
            this.fpSpreadMeters.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpreadMeters_MouseMove);
            // 
            // contextMenuStrip1
            // 
            this.imageManager1.SetAPImageList(this.contextMenuStrip1, "(none)");
            this.helpContextProvider1.SetContextId(this.contextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.contextMenuStrip1.CustomImageList = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.levelToolStripMenuItem,
            this.tHDNToolStripMenuItem,
            this.frequencyToolStripMenuItem,
            this.toolStripSeparator1,
            this.helpToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            this.contextMenuStrip1.SetImageIndex(this.levelToolStripMenuItem, -1);
            this.levelToolStripMenuItem.Name = "levelToolStripMenuItem";
            resources.ApplyResources(this.levelToolStripMenuItem, "levelToolStripMenuItem");
            // 
            // tHDNToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.tHDNToolStripMenuItem, -1);
            this.tHDNToolStripMenuItem.Name = "tHDNToolStripMenuItem";
            resources.ApplyResources(this.tHDNToolStripMenuItem, "tHDNToolStripMenuItem");
            // 
            // frequencyToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.frequencyToolStripMenuItem, -1);
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            resources.ApplyResources(this.frequencyToolStripMenuItem, "frequencyToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // helpToolStripMenuItem
            // 
            this.contextMenuStrip1.SetImageIndex(this.helpToolStripMenuItem, -1);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.menuButtonItemHelp_Activate);
            // 
            // fpSpreadMeters_Sheet1
            // 
            this.fpSpreadMeters_Sheet1.Reset();
            this.fpSpreadMeters_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadMeters_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadMeters_Sheet1.ColumnCount = 4;
            this.fpSpreadMeters_Sheet1.RowCount = 8;
            this.fpSpreadMeters_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpreadMeters_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "      ";
            this.fpSpreadMeters_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Level";
            this.fpSpreadMeters_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "THD+N";
            this.fpSpreadMeters_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Frequency";
            this.fpSpreadMeters_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadMeters_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadMeters_Sheet1.ColumnHeader.Rows.Default.Height = 32F;
            this.fpSpreadMeters_Sheet1.Columns.Default.Width = 16F;
            this.fpSpreadMeters_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters_Sheet1.Columns.Get(0).Label = "      ";
            this.fpSpreadMeters_Sheet1.Columns.Get(0).Locked = true;
            this.fpSpreadMeters_Sheet1.Columns.Get(0).Resizable = false;
            this.fpSpreadMeters_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters_Sheet1.Columns.Get(0).Width = 100F;
            this.fpSpreadMeters_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters_Sheet1.Columns.Get(1).Label = "Level";
            this.fpSpreadMeters_Sheet1.Columns.Get(1).Locked = true;
            this.fpSpreadMeters_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters_Sheet1.Columns.Get(1).Width = 80F;
            this.fpSpreadMeters_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters_Sheet1.Columns.Get(2).Label = "THD+N";
            this.fpSpreadMeters_Sheet1.Columns.Get(2).Locked = true;
            this.fpSpreadMeters_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters_Sheet1.Columns.Get(2).Width = 80F;
            this.fpSpreadMeters_Sheet1.Columns.Get(3).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters_Sheet1.Columns.Get(3).Label = "Frequency";
            this.fpSpreadMeters_Sheet1.Columns.Get(3).Locked = true;
            this.fpSpreadMeters_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters_Sheet1.Columns.Get(3).Width = 80F;
            this.fpSpreadMeters_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpreadMeters_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadMeters_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadMeters_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpSpreadMeters_Sheet1.RowHeader.Visible = false;
            this.fpSpreadMeters_Sheet1.Rows.Default.Height = 32F;
            this.fpSpreadMeters_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadMeters_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadMeters_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpSpreadMeters_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 2);
            this.fpSpreadMeters_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // labelInput1
            // 
            this.imageManager1.SetAPImageList(this.labelInput1, "(none)");
            resources.ApplyResources(this.labelInput1, "labelInput1");
            this.helpContextProvider1.SetContextId(this.labelInput1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelInput1.Name = "labelInput1";
            // 
            // buttonLeft
            // 
            this.imageManager1.SetAPImageList(this.buttonLeft, "(none)");
            resources.ApplyResources(this.buttonLeft, "buttonLeft");
            this.helpContextProvider1.SetContextId(this.buttonLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonLeft.Name = "buttonLeft";
            this.buttonLeft.TabStop = false;
            this.buttonLeft.UseVisualStyleBackColor = true;
            this.buttonLeft.Click += new System.EventHandler(this.buttonToggleLeft_Click);
            // 
            // buttonRight
            // 
            this.imageManager1.SetAPImageList(this.buttonRight, "(none)");
            resources.ApplyResources(this.buttonRight, "buttonRight");
            this.helpContextProvider1.SetContextId(this.buttonRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonRight.Name = "buttonRight";
            this.buttonRight.TabStop = false;
            this.buttonRight.UseVisualStyleBackColor = true;
            this.buttonRight.Click += new System.EventHandler(this.buttonToggleLeft_Click);
            // 
            // labelInput2
            // 
            this.imageManager1.SetAPImageList(this.labelInput2, "(none)");
            resources.ApplyResources(this.labelInput2, "labelInput2");
            this.helpContextProvider1.SetContextId(this.labelInput2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelInput2.Name = "labelInput2";
            // 
            // buttonLeft2
            // 
            this.imageManager1.SetAPImageList(this.buttonLeft2, "(none)");
            resources.ApplyResources(this.buttonLeft2, "buttonLeft2");
            this.helpContextProvider1.SetContextId(this.buttonLeft2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonLeft2.Name = "buttonLeft2";
            this.buttonLeft2.TabStop = false;
            this.buttonLeft2.UseVisualStyleBackColor = true;
            this.buttonLeft2.Click += new System.EventHandler(this.buttonToggleLeft_Click);
            // 
            // buttonRight2
            // 
            this.imageManager1.SetAPImageList(this.buttonRight2, "(none)");
            resources.ApplyResources(this.buttonRight2, "buttonRight2");
            this.helpContextProvider1.SetContextId(this.buttonRight2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.buttonRight2.Name = "buttonRight2";
            this.buttonRight2.TabStop = false;
            this.buttonRight2.UseVisualStyleBackColor = true;
            this.buttonRight2.Click += new System.EventHandler(this.buttonToggleRight_Click);
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.panelInput1, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.panelInput2, 0, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // panelInput1
            // 
            this.helpContextProvider1.SetContextId(this.panelInput1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelInput1.Controls.Add(this.fpSpreadMeters);
            this.panelInput1.Controls.Add(this.apTableLayoutPanelInput1);
            resources.ApplyResources(this.panelInput1, "panelInput1");
            this.panelInput1.Name = "panelInput1";
            // 
            // apTableLayoutPanelInput1
            // 
            resources.ApplyResources(this.apTableLayoutPanelInput1, "apTableLayoutPanelInput1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelInput1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelInput1.Controls.Add(this.labelInput1, 1, 0);
            this.apTableLayoutPanelInput1.Controls.Add(this.buttonLeft, 0, 0);
            this.apTableLayoutPanelInput1.Controls.Add(this.buttonRight, 2, 0);
            this.apTableLayoutPanelInput1.Name = "apTableLayoutPanelInput1";
            // 
            // panelInput2
            // 
            this.helpContextProvider1.SetContextId(this.panelInput2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.panelInput2.Controls.Add(this.fpSpreadMeters2);
            this.panelInput2.Controls.Add(this.apTableLayoutPanelInput2);
            this.panelInput2.Controls.Add(this.horizontalDividerInput2);
            resources.ApplyResources(this.panelInput2, "panelInput2");
            this.panelInput2.Name = "panelInput2";
            // 
            // fpSpreadMeters2
            // 
            resources.ApplyResources(this.fpSpreadMeters2, "fpSpreadMeters2");
            this.fpSpreadMeters2.AllowUserZoom = false;
            this.fpSpreadMeters2.BackColor = System.Drawing.Color.Transparent;
            this.fpSpreadMeters2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadMeters2.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.helpContextProvider1.SetContextId(this.fpSpreadMeters2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.fpSpreadMeters2.ContextMenuStrip = this.contextMenuStrip1;
            this.fpSpreadMeters2.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpSpreadMeters2.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadMeters2.HorizontalScrollBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resource.ImeMode")));
            this.fpSpreadMeters2.HorizontalScrollBar.Name = "";
            this.fpSpreadMeters2.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpSpreadMeters2.HorizontalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex2")));
            this.fpSpreadMeters2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadMeters2.Name = "fpSpreadMeters2";
            this.fpSpreadMeters2.RetainSelectionBlock = false;
            this.fpSpreadMeters2.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadMeters2.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSpreadMeters2.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadMeters2_Sheet1});
            this.fpSpreadMeters2.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.fpSpreadMeters2.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSpreadMeters2.VerticalScrollBar.Name = "";
            this.fpSpreadMeters2.VerticalScrollBar.Renderer = defaultScrollBarRenderer4;
            this.fpSpreadMeters2.VerticalScrollBar.TabIndex = ((int)(resources.GetObject("resource.TabIndex3")));
            this.fpSpreadMeters2.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadMeters2.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadMeters2.Paint += new System.Windows.Forms.PaintEventHandler(this.fpSpreadMeters_Paint);
            this.fpSpreadMeters2.MouseLeave += new System.EventHandler(this.fpSpreadMeters_MouseLeave);
            this.fpSpreadMeters2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpreadMeters_MouseMove);
            // 
            // fpSpreadMeters2_Sheet1
            // 
            this.fpSpreadMeters2_Sheet1.Reset();
            this.fpSpreadMeters2_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadMeters2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadMeters2_Sheet1.ColumnCount = 4;
            this.fpSpreadMeters2_Sheet1.RowCount = 8;
            this.fpSpreadMeters2_Sheet1.AlternatingRows.Get(1).BackColor = System.Drawing.SystemColors.Info;
            this.fpSpreadMeters2_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "      ";
            this.fpSpreadMeters2_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Level";
            this.fpSpreadMeters2_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "THD+N";
            this.fpSpreadMeters2_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Frequency";
            this.fpSpreadMeters2_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadMeters2_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSpreadMeters2_Sheet1.ColumnHeader.Rows.Default.Height = 32F;
            this.fpSpreadMeters2_Sheet1.Columns.Default.Width = 16F;
            this.fpSpreadMeters2_Sheet1.Columns.Get(0).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters2_Sheet1.Columns.Get(0).Label = "      ";
            this.fpSpreadMeters2_Sheet1.Columns.Get(0).Locked = true;
            this.fpSpreadMeters2_Sheet1.Columns.Get(0).Resizable = false;
            this.fpSpreadMeters2_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters2_Sheet1.Columns.Get(0).Width = 100F;
            this.fpSpreadMeters2_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters2_Sheet1.Columns.Get(1).Label = "Level";
            this.fpSpreadMeters2_Sheet1.Columns.Get(1).Locked = true;
            this.fpSpreadMeters2_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters2_Sheet1.Columns.Get(1).Width = 80F;
            this.fpSpreadMeters2_Sheet1.Columns.Get(2).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters2_Sheet1.Columns.Get(2).Label = "THD+N";
            this.fpSpreadMeters2_Sheet1.Columns.Get(2).Locked = true;
            this.fpSpreadMeters2_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters2_Sheet1.Columns.Get(2).Width = 80F;
            this.fpSpreadMeters2_Sheet1.Columns.Get(3).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadMeters2_Sheet1.Columns.Get(3).Label = "Frequency";
            this.fpSpreadMeters2_Sheet1.Columns.Get(3).Locked = true;
            this.fpSpreadMeters2_Sheet1.Columns.Get(3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadMeters2_Sheet1.Columns.Get(3).Width = 80F;
            this.fpSpreadMeters2_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpreadMeters2_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadMeters2_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadMeters2_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.fpSpreadMeters2_Sheet1.RowHeader.Visible = false;
            this.fpSpreadMeters2_Sheet1.Rows.Default.Height = 32F;
            this.fpSpreadMeters2_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadMeters2_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSpreadMeters2_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            this.fpSpreadMeters2_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 2);
            this.fpSpreadMeters2_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // apTableLayoutPanelInput2
            // 
            resources.ApplyResources(this.apTableLayoutPanelInput2, "apTableLayoutPanelInput2");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanelInput2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanelInput2.Controls.Add(this.labelInput2, 1, 0);
            this.apTableLayoutPanelInput2.Controls.Add(this.buttonLeft2, 0, 0);
            this.apTableLayoutPanelInput2.Controls.Add(this.buttonRight2, 2, 0);
            this.apTableLayoutPanelInput2.Name = "apTableLayoutPanelInput2";
            // 
            // horizontalDividerInput2
            // 
            this.helpContextProvider1.SetContextId(this.horizontalDividerInput2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDividerInput2, "horizontalDividerInput2");
            this.horizontalDividerInput2.Label = null;
            this.horizontalDividerInput2.Name = "horizontalDividerInput2";
            this.horizontalDividerInput2.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.MonitorOutput);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "SignalMetersControl";
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters_Sheet1)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.panelInput1.ResumeLayout(false);
            this.panelInput1.PerformLayout();
            this.apTableLayoutPanelInput1.ResumeLayout(false);
            this.apTableLayoutPanelInput1.PerformLayout();
            this.panelInput2.ResumeLayout(false);
            this.panelInput2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadMeters2_Sheet1)).EndInit();
            this.apTableLayoutPanelInput2.ResumeLayout(false);
            this.apTableLayoutPanelInput2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private DalleVex.Common.Controls.APSpread fpSpreadMeters;
        private FarPoint.Win.Spread.SheetView fpSpreadMeters_Sheet1;
        private System.Windows.Forms.ToolTip toolTip1;
        private DalleVex.Components.ImageManager imageManager1;
        private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem levelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tHDNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private DalleVex.Common.Controls.APSpread fpSpreadMeters2;
        private FarPoint.Win.Spread.SheetView fpSpreadMeters2_Sheet1;
        private System.Windows.Forms.Panel panelInput1;
        private System.Windows.Forms.Label labelInput1;
        private System.Windows.Forms.Panel panelInput2;
        private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerInput2;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelInput1;
        private System.Windows.Forms.Button buttonLeft;
        private System.Windows.Forms.Button buttonRight;
        private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelInput2;
        private System.Windows.Forms.Label labelInput2;
        private System.Windows.Forms.Button buttonLeft2;
        private System.Windows.Forms.Button buttonRight2;
        #endregion
    }
}
