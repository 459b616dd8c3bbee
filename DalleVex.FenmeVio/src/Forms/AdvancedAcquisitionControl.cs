/*
 * Shows a grid of per-channel analog ranges that users can edit, with check boxes for auto-range
 * and track-first-channel. Connect stores the settings objects, subscribes to their change events
 * and fills the grid through LoadGrid. Disconnect removes the same handlers. Each range cell's Tag
 * holds its setting, so edits, combo drop-downs and value-change events can find the right row.
 * CellChanged only writes text back to a setting while Blocker.IsBlocked(BlockString) is false,
 * and the code wraps its own cell updates in a Blocker with that key. In output mode a read-only
 * maximum column is shown and the control's width is fitted to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using FarPoint.Win.Spread.CellType;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// Until Connect runs, _analogRanges is null and LoadGrid returns at once, so the grid stays at
    /// its designer layout.
    /// </summary>
    class AdvancedAcquisitionControl: UserControl
    {
        /// <summary>
        /// Column indices: channel label, editable range, and a read-only maximum that is only
        /// visible in output mode.
        /// </summary>
        const int ColumnName = 0;
        const int ColumnRange = 1;
        const int ColumnRangemax = 2;
        /// <summary>
        /// Key for every Blocker scope here; cell writes made under it are not treated as user
        /// edits by CellChanged.
        /// </summary>
        const string BlockString = "AutoRangeGrid.Blocker";

        SheetView                                  fpSpreadInputChannels_Sheet1;
        APSpread                                   fpSpreadInputChannels;
        SettingCheckBox                            settingCheckBoxTrackFirstChannel;
        SettingCheckBox                            settingCheckBoxAutoRange;
        ApTableLayoutPanel                         apTableLayoutPanel1;

        AnalogRanges                               _analogRanges;
        BoolSetting                                _autoRangeSetting;
        /// <summary>
        /// Read by row index only when _inputMode is false, so it can be null in input mode but
        /// must cover every row in output mode.
        /// </summary>
        IReadOnlyList<DoubleSetting>               _maxRanges;
        BoolSetting                                _trackFirstSetting;
        SignalPathSetupContext                     _setupContext;
        APSpread.CellTypeChannelLabel              _channelLabelCellType;
        /// <summary>
        /// When set and track-first is on, only row 0 stays visible and the control height is
        /// refitted to the visible rows.
        /// </summary>
        bool                                       _hideInactiveRows;
        /// <summary>
        /// Chooses which setup events are subscribed, how channel names are drawn, and whether the
        /// maximum column shows.
        /// </summary>
        bool                                       _inputMode;

        protected override void Dispose(bool disposing)
        {
            // Disconnect runs only on explicit disposal; the label cell type is disposed on both
            // paths.
            if (disposing)
            {
                Disconnect();
            }
            ((EditBaseCellType)_channelLabelCellType)?.Dispose();
            _channelLabelCellType = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedAcquisitionControl));
            DefaultFocusIndicatorRenderer focusIndicatorRenderer1 = new DefaultFocusIndicatorRenderer();
            DefaultScrollBarRenderer scrollBarRenderer1 = new DefaultScrollBarRenderer();
            DefaultScrollBarRenderer scrollBarRenderer2 = new DefaultScrollBarRenderer();
            TextCellType textCellType1 = new TextCellType();
            ApComboBoxCellType apComboBoxCellType1 = new ApComboBoxCellType();
            TextCellType textCellType2 = new TextCellType();
            settingCheckBoxAutoRange = new SettingCheckBox();
            settingCheckBoxTrackFirstChannel = new SettingCheckBox();
            fpSpreadInputChannels = new APSpread();
            fpSpreadInputChannels_Sheet1 = new SheetView();
            apTableLayoutPanel1 = new ApTableLayoutPanel();
            ((ISupportInitialize)fpSpreadInputChannels).BeginInit();
            ((ISupportInitialize)fpSpreadInputChannels_Sheet1).BeginInit();
            apTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // settingCheckBoxAutoRange
            // 
            resources.ApplyResources(settingCheckBoxAutoRange, "settingCheckBoxAutoRange");
            settingCheckBoxAutoRange.Name = "settingCheckBoxAutoRange";
            // 
            // settingCheckBoxTrackFirstChannel
            // 
            resources.ApplyResources(settingCheckBoxTrackFirstChannel, "settingCheckBoxTrackFirstChannel");
            settingCheckBoxTrackFirstChannel.Name = "settingCheckBoxTrackFirstChannel";
            // 
            // fpSpreadInputChannels
            // 
            resources.ApplyResources(fpSpreadInputChannels, "fpSpreadInputChannels");
            fpSpreadInputChannels.AllowUserZoom = false;
            fpSpreadInputChannels.BackColor = Color.Transparent;
            fpSpreadInputChannels.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            fpSpreadInputChannels.EditModeReplace = true;
            fpSpreadInputChannels.FocusRenderer = focusIndicatorRenderer1;
            fpSpreadInputChannels.HorizontalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            fpSpreadInputChannels.HorizontalScrollBar.Name = "";
            fpSpreadInputChannels.HorizontalScrollBar.Renderer = scrollBarRenderer1;
            fpSpreadInputChannels.HorizontalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex");
            fpSpreadInputChannels.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpSpreadInputChannels.Name = "fpSpreadInputChannels";
            fpSpreadInputChannels.RetainSelectionBlock = false;
            fpSpreadInputChannels.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            fpSpreadInputChannels.SelectionBlockOptions = SelectionBlockOptions.Cells;
            fpSpreadInputChannels.Sheets.AddRange(new SheetView[] { fpSpreadInputChannels_Sheet1 });
            fpSpreadInputChannels.Skin = DefaultSpreadSkins.Classic;
            fpSpreadInputChannels.VerticalScrollBar.Buttons = new FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            fpSpreadInputChannels.VerticalScrollBar.Name = "";
            fpSpreadInputChannels.VerticalScrollBar.Renderer = scrollBarRenderer2;
            fpSpreadInputChannels.VerticalScrollBar.TabIndex = (int)resources.GetObject("resource.TabIndex1");
            fpSpreadInputChannels.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            fpSpreadInputChannels.VisualStyles = FarPoint.Win.VisualStyles.Off;
            fpSpreadInputChannels.ComboDropDown += fpSpreadInputChannels_ComboDropDown;
            fpSpreadInputChannels.ComboSelChange += fpSpreadInputChannels_ComboSelChange;
            // 
            // fpSpreadInputChannels_Sheet1
            // 
            fpSpreadInputChannels_Sheet1.Reset();
            fpSpreadInputChannels_Sheet1.SheetName = "Sheet1";
            fpSpreadInputChannels_Sheet1.ReferenceStyle = ReferenceStyle.R1C1;
            fpSpreadInputChannels_Sheet1.ColumnCount = 3;
            fpSpreadInputChannels_Sheet1.RowCount = 16;
            fpSpreadInputChannels_Sheet1.AlternatingRows.Get(1).BackColor = SystemColors.Info;
            fpSpreadInputChannels_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpSpreadInputChannels_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            fpSpreadInputChannels_Sheet1.ColumnHeader.Rows.Default.Height = 23F;
            fpSpreadInputChannels_Sheet1.Columns.Get(0).CellType = textCellType1;
            fpSpreadInputChannels_Sheet1.Columns.Get(0).Locked = true;
            fpSpreadInputChannels_Sheet1.Columns.Get(0).Width = 120F;
            apComboBoxCellType1.ButtonAlign = FarPoint.Win.ButtonAlign.Right;
            apComboBoxCellType1.Editable = true;
            fpSpreadInputChannels_Sheet1.Columns.Get(1).CellType = apComboBoxCellType1;
            fpSpreadInputChannels_Sheet1.Columns.Get(1).Locked = false;
            fpSpreadInputChannels_Sheet1.Columns.Get(1).ShowSortIndicator = false;
            fpSpreadInputChannels_Sheet1.Columns.Get(1).VerticalAlignment = CellVerticalAlignment.Center;
            fpSpreadInputChannels_Sheet1.Columns.Get(1).Width = 120F;
            fpSpreadInputChannels_Sheet1.Columns.Get(2).CellType = textCellType2;
            fpSpreadInputChannels_Sheet1.Columns.Get(2).Locked = true;
            fpSpreadInputChannels_Sheet1.Columns.Get(2).Width = 120F;
            fpSpreadInputChannels_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpreadInputChannels_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = Color.Red;
            fpSpreadInputChannels_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            fpSpreadInputChannels_Sheet1.RowHeader.Visible = false;
            fpSpreadInputChannels_Sheet1.Rows.Default.Height = 23F;
            fpSpreadInputChannels_Sheet1.SheetCornerStyle.NoteIndicatorColor = Color.Red;
            fpSpreadInputChannels_Sheet1.SheetCornerStyle.Parent = "CornerDefault";
            fpSpreadInputChannels_Sheet1.CellChanged += fpSpreadInputChannels_Sheet1_CellChanged;
            fpSpreadInputChannels_Sheet1.ReferenceStyle = ReferenceStyle.A1;
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
            apTableLayoutPanel1.Controls.Add(settingCheckBoxAutoRange, 0, 0);
            apTableLayoutPanel1.Controls.Add(settingCheckBoxTrackFirstChannel, 0, 1);
            apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // AdvancedAcquisitionControl
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(fpSpreadInputChannels);
            Controls.Add(apTableLayoutPanel1);
            Name = "AdvancedAcquisitionControl";
            Load += AdvancedAcquisitionControl_Load;
            ((ISupportInitialize)fpSpreadInputChannels).EndInit();
            ((ISupportInitialize)fpSpreadInputChannels_Sheet1).EndInit();
            apTableLayoutPanel1.ResumeLayout(false);
            apTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        public AdvancedAcquisitionControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Setup custom spread cursors to get rid of the "drag and drop" cursor that visually conflicts with the copy/move operations of the spread
            fpSpreadInputChannels.SetCursor(CursorType.ColumnResize, Cursors.No);
            fpSpreadInputChannels.SetCursor(CursorType.Normal, Cursors.IBeam);

            fpSpreadInputChannels_Sheet1.SelectionPolicy = SelectionPolicy.Single;
            // Kept in a field so Dispose can release it.
            _channelLabelCellType = new APSpread.CellTypeChannelLabel(false);
            fpSpreadInputChannels_Sheet1.Columns[ColumnName].CellType = _channelLabelCellType;
        }

        private void AdvancedAcquisitionControl_Load(object sender, EventArgs e)
        {
            fpSpreadInputChannels_Sheet1.Columns[ColumnName].Label = Resources.ColumnHeader_InputChannel;
            fpSpreadInputChannels_Sheet1.Columns[ColumnName].Locked = true;
            fpSpreadInputChannels_Sheet1.Columns[ColumnName].CanFocus = false;
            fpSpreadInputChannels_Sheet1.Columns[ColumnRange].Label = Resources.ColumnHeader_Range;
            fpSpreadInputChannels_Sheet1.Columns[ColumnRangemax].Label = Resources.ColumnHeader_RangeMaximum;

            // Starts focus on the first editable range cell instead of the locked name column.
            fpSpreadInputChannels_Sheet1.SetActiveCell(0, ColumnRange);
        }

        /// <summary>
        /// setup, ranges and trackFirstSetting are dereferenced and must be non-null;
        /// autoRangeSetting may be null, which hides its check box. All subscriptions and the first
        /// grid fill run inside one Blocker scope.
        /// </summary>
        public void Connect(SignalPathSetupContext setup, AnalogRanges ranges, BoolSetting trackFirstSetting, BoolSetting autoRangeSetting,
            bool inputMode = true, bool hideInactiveRows = false, IReadOnlyList<DoubleSetting> maxRanges = null)
        {
            using (new Blocker(BlockString))
            {
                ranges.PropertyChanged += OnRangesPropertyChanged;

                _hideInactiveRows = hideInactiveRows;
                _setupContext = setup;
                _analogRanges = ranges;
                _maxRanges = maxRanges;
                _inputMode = inputMode;

                // Input mode reacts to connector and input-count changes; output mode reacts to
                // output count, acoustic outputs and both voltage ratios. Each one rebuilds the
                // grid.
                if (_inputMode)
                {
                    _setupContext.InputConnectorChanged += InputConnector_ValueChanged;
                    _setupContext.NumAnalogInputChannels.ValueChanged += NumTraces_ValueChanged;
                }
                else
                {
                    fpSpreadInputChannels_Sheet1.Columns[ColumnName].Label = Resources.ColumnHeader_OutputChannel;
                    _setupContext.NumAnalogOutputChannels.ValueChanged += NumTraces_ValueChanged;
                    _setupContext.AcousticOutputs.ValueChanged += AcousticOutputs_ValueChanged;
                    _setupContext.References.AnalogOutput.VoltageRatio.ValueChanged += AcousticOutputs_ValueChanged;
                    _setupContext.References.AnalogOutput.VoltageRatioCalibrated.ValueChanged += AcousticOutputs_ValueChanged;
                }

                // Special handling for single trace setup
                if (ranges is AnalogInputRanges analogInputRanges)
                {
                    // Switching the single input channel changes which ranges are shown, so the
                    // grid is rebuilt.
                    analogInputRanges.SingleInputChannelIndexChanged += OnSingleChannelIndexChanged;
                }

                // These output-configuration handlers are attached in both modes, and Disconnect
                // detaches them in both modes.
                _setupContext.AdvancedAnalogOutputConfiguration.AnalogOutputConfiguration1.ValueChanged += OnOutputConfigurationChanged;
                _setupContext.AdvancedAnalogOutputConfiguration.AnalogOutputConfiguration2.ValueChanged += OnOutputConfigurationChanged;

                settingCheckBoxTrackFirstChannel.Setting = trackFirstSetting;
                _trackFirstSetting = trackFirstSetting;
                _trackFirstSetting.ValueChanged += TrackFirstSettingValueChanged;

                _autoRangeSetting = autoRangeSetting;
                settingCheckBoxAutoRange.Setting = _autoRangeSetting;
                if (_autoRangeSetting == null)
                {
                    // Without auto-range, the track-first check box moves up into the empty slot.
                    settingCheckBoxTrackFirstChannel.Top = settingCheckBoxAutoRange.Top;
                    settingCheckBoxAutoRange.Visible = false;
                }
                else
                {
                    _autoRangeSetting.ValueChanged += AutoRangeSettingValueChanged;
                }

                LoadGrid();

                if (!_inputMode)
                {
                    // Autofit the width based on the number of columns
                    var preferredSize = fpSpreadInputChannels.GetPreferredSize(Size.Empty);
                    // Width is taken from the spread's preferred size, so it fits the three
                    // visible columns.
                    Width = preferredSize.Width;
                }

                foreach (Column column in fpSpreadInputChannels_Sheet1.Columns)
                {
                    column.Resizable = false;
                }

                // Visibility follows Enabled here; OnRangesPropertyChanged keeps it in step later.
                apTableLayoutPanel1.Visible = _analogRanges.Enabled;
                fpSpreadInputChannels.Visible = _analogRanges.Enabled;
            }

            // Called after the Blocker scope so the range column width is recomputed for the mode
            // and width just set.
            OnSizeChanged(EventArgs.Empty);
        }

        private void OnSingleChannelIndexChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void OnRangesPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Enabled changes matter; other property names are ignored.
            if (e.PropertyName == nameof(_analogRanges.Enabled))
            {
                apTableLayoutPanel1.Visible = _analogRanges.Enabled;
                fpSpreadInputChannels.Visible = _analogRanges.Enabled;
            }
        }

        private void OnOutputConfigurationChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        private void AcousticOutputs_ValueChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        /// <summary>
        /// Each block checks its field for null first, so Disconnect can run before Connect or more
        /// than once.
        /// </summary>
        public void Disconnect()
        {
            if (_analogRanges != null)
            {
                // Must run before _analogRanges is cleared, because it walks that collection.
                UnsubscribeChannels();
                _analogRanges.PropertyChanged -= OnRangesPropertyChanged;
                if (_analogRanges is AnalogInputRanges inputRanges)
                {
                    inputRanges.SingleInputChannelIndexChanged -= OnSingleChannelIndexChanged;
                }
                _analogRanges = null;
            }

            if (_setupContext != null)
            {
                // _inputMode still holds the value Connect used, so the same set of handlers is
                // removed.
                if (_inputMode)
                {
                    _setupContext.InputConnectorChanged -= InputConnector_ValueChanged;
                    _setupContext.NumAnalogInputChannels.ValueChanged -= NumTraces_ValueChanged;
                }
                else
                {
                    _setupContext.NumAnalogOutputChannels.ValueChanged -= NumTraces_ValueChanged;
                    _setupContext.AcousticOutputs.ValueChanged -= AcousticOutputs_ValueChanged;
                    _setupContext.References.AnalogOutput.VoltageRatio.ValueChanged -= AcousticOutputs_ValueChanged;
                    _setupContext.References.AnalogOutput.VoltageRatioCalibrated.ValueChanged -= AcousticOutputs_ValueChanged;
                }
                _setupContext.AdvancedAnalogOutputConfiguration.AnalogOutputConfiguration1.ValueChanged -= OnOutputConfigurationChanged;
                _setupContext.AdvancedAnalogOutputConfiguration.AnalogOutputConfiguration2.ValueChanged -= OnOutputConfigurationChanged;

                _setupContext = null;
            }

            settingCheckBoxTrackFirstChannel.Setting = null;
            if (_trackFirstSetting != null)
            {
                _trackFirstSetting.ValueChanged -= TrackFirstSettingValueChanged;
                _trackFirstSetting = null;
            }

            settingCheckBoxAutoRange.Setting = null;
            if (_autoRangeSetting != null)
            {
                _autoRangeSetting.ValueChanged -= AutoRangeSettingValueChanged;
                _autoRangeSetting = null;
            }
        }

        /// <summary>
        /// False while no ranges are connected.
        /// </summary>
        public bool AnyRangesEnabled => _analogRanges != null && _analogRanges.Enabled;
        
        void LoadGrid()
        {
            if (_analogRanges == null)
            {
                return;
            }

            // Removing the old handlers first keeps repeated rebuilds from stacking a second
            // handler on ranges that are subscribed again.
            UnsubscribeChannels();
            // Dropping to zero rows clears the old values and Tags before the new rows are
            // created.
            fpSpreadInputChannels_Sheet1.RowCount = 0;

            int rangesCount = _analogRanges.ActiveRangeCount;
            fpSpreadInputChannels_Sheet1.RowCount = rangesCount;
            fpSpreadInputChannels_Sheet1.SetColumnVisible(ColumnRangemax, !_inputMode);

            for (int i = 0; i < rangesCount; i++)
            {
                IDoubleSetting range = _analogRanges[i];
                if (_hideInactiveRows)
                {
                    // Example: with 4 ranges and track-first on, row 0 is shown and rows 1 to 3
                    // are hidden; with track-first off or null, all 4 are shown.
                    fpSpreadInputChannels_Sheet1.Rows[i].Visible = (i == 0) || _trackFirstSetting == null || !_trackFirstSetting.Value;
                }
                else
                {
                    fpSpreadInputChannels_Sheet1.Rows[i].Visible = true;
                }

                // In input mode rows are filled only if at least one input is analog. When every
                // input is digital, the rows exist but have no value or Tag. Output mode always
                // fills them.
                if (_setupContext.InputSettings.Any(input => !input.IsInputDigital.Value) || !_inputMode)
                {
                    AddRangeRow(i, range);
                }
            }

            UpdateRowCountAndHeight();
        }

        private void AddRangeRow(int row, IDoubleSetting range)
        {
            // Paired with UnsubscribeChannels so each range updates its own row through
            // RangeAnalog_ValueChanged.
            range.ValueChanged += RangeAnalog_ValueChanged;
            fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].Value = GetValueText(range);
            fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].Tag = range;

            // The cast requires the concrete DoubleSetting. An inactive range is locked, cannot
            // take focus and is greyed out.
            var locked = !((DoubleSetting)range).Active;
            fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].Locked = locked;
            fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].CanFocus = !locked;
            fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].ForeColor = locked
                ? SystemColors.GrayText : SystemColors.WindowText;

            if (!_inputMode)
            {
                // The maximum is shown in the range's current unit so both columns read alike.
                fpSpreadInputChannels_Sheet1.Cells[row, ColumnRangemax].Value = GetMaxValueText(_maxRanges[row], range.Unit);
                fpSpreadInputChannels_Sheet1.Cells[row, ColumnRangemax].ForeColor = SystemColors.GrayText;
            }

            if (_inputMode)
            {
                // In input mode the label is a GraphChannel whose name is looked up through
                // GetChannelName(row) when it is needed.
                fpSpreadInputChannels_Sheet1.Columns[ColumnName].CellType = new APSpread.CellTypeChannelLabel(false);
                fpSpreadInputChannels_Sheet1.Cells[row, ColumnName].Value =
                    new GraphChannel(new DataChannelInfo(row), null, null, () => _analogRanges.GetChannelName(row));
            }
            else
            {
                fpSpreadInputChannels_Sheet1.Columns[ColumnName].CellType = new TextCellType();
                // Output labels count from 1; row 0 is formatted with ChannelIndex_Number and 1.
                fpSpreadInputChannels_Sheet1.Cells[row, ColumnName].Value =
                    ResourceService.GetString(ResourceString.ChannelIndex_Number, row + 1);
            }

            fpSpreadInputChannels_Sheet1.Cells[row, ColumnName].Locked = true;
        }

        /// <summary>
        /// Re-sets the row count and, in hide-inactive mode, refits visibility and the control's
        /// height to the rows that can be seen.
        /// </summary>
        void UpdateRowCountAndHeight()
        {
            int rangesCount = _analogRanges.ActiveRangeCount;
            fpSpreadInputChannels_Sheet1.RowCount = rangesCount;

            if (_hideInactiveRows)
            {
                for (int i = 0; i < rangesCount; i++)
                {
                    fpSpreadInputChannels_Sheet1.Rows[i].Visible = (i == 0) || _trackFirstSetting == null || !_trackFirstSetting.Value;
                }

                // With track-first on, one row is sized for; otherwise up to 8 rows.
                var userVisibleRows = _trackFirstSetting != null && _trackFirstSetting.Value ? 1 : 8;
                var gridHeight = fpSpreadInputChannels_Sheet1.ColumnHeader.Rows[0].Height; // column header height
                // Example: a 23 header, 3 ranges of height 23 and track-first off gives 23 + 3*23
                // + 6 = 98. With 12 ranges the row count caps at 8, giving 213.
                gridHeight += Math.Min(rangesCount, userVisibleRows) * fpSpreadInputChannels_Sheet1.Rows[0].Height + (6); // visible rows * row height + padding(3=left, 3=right)

                // The control's Height changes by the gap between the wanted and current spread
                // height. With a wanted height of 98 and a spread of 120, the control shrinks by
                // 22.
                Height += (int)(Math.Ceiling(gridHeight) - fpSpreadInputChannels.Height);
            }
        }

        void UnsubscribeChannels()
        {
            // Walks every range in the collection, not only the active ones; removing a handler
            // that was never attached has no effect.
            foreach (var range in _analogRanges)
            {
                range.ValueChanged -= RangeAnalog_ValueChanged;
            }
        }

        void NumTraces_ValueChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        void InputConnector_ValueChanged(object sender, EventArgs e)
        {
            LoadGrid();
        }

        void TrackFirstSettingValueChanged(object sender, EventArgs e)
        {
            // Refreshes each filled row's lock, focus and colour from its range's Active flag,
            // then reapplies visibility and height without rebuilding the grid.
            using (new Blocker(BlockString))
            {
                // Rows that were never filled have no Tag, so they are skipped. That happens in
                // input mode when every input is digital.
                for (int i = 0; i < fpSpreadInputChannels_Sheet1.Rows.Count; i++)
                {
                    DoubleSetting range = (DoubleSetting)fpSpreadInputChannels_Sheet1.Cells[i, ColumnRange].Tag;
                    if (range == null)
                    {
                        continue;
                    }
                    fpSpreadInputChannels_Sheet1.Cells[i, ColumnRange].Locked = !range.Active;
                    fpSpreadInputChannels_Sheet1.Cells[i, ColumnRange].CanFocus = range.Active;
                    fpSpreadInputChannels_Sheet1.Cells[i, ColumnRange].ForeColor = !range.Active ? SystemColors.GrayText : SystemColors.WindowText;
                }
                UpdateRowCountAndHeight();
            }
        }

        string GetValueText(IDoubleSetting range)
        {
            // A null auto-range setting counts as off.
            var autorange = _autoRangeSetting?.Value ?? false;
            if (!autorange)
            {
                return range.Text;
            }

            // While auto-range is on, every range cell shows this text instead of the value.
            return Resources.AutoRange;
        }

        string GetMaxValueText(IDoubleSetting range, string unit)
        {
            // Formats the maximum setting in the unit of the paired range.
            return range.GetText(unit);
        }

        void AutoRangeSettingValueChanged(object sender, EventArgs e)
        {
            // Rewrites every row's text under the Blocker, then LoadGrid rebuilds rows, locks and
            // labels for the new state.
            using (new Blocker(BlockString))
            {
                for (int i = 0; i < fpSpreadInputChannels_Sheet1.RowCount; i++)
                {
                    // Indexes _analogRanges by row, so rows match the order of the ranges.
                    var range = _analogRanges[i];
                    fpSpreadInputChannels_Sheet1.Cells[i, ColumnRange].Value = GetValueText(range);
                    if (!_inputMode)
                    {
                        fpSpreadInputChannels_Sheet1.Cells[i, ColumnRangemax].Value = GetMaxValueText(_maxRanges[i], range.Unit);
                    }
                }
            }

            LoadGrid();
        }

        private void fpSpreadInputChannels_Sheet1_CellChanged(object sender, SheetViewEventArgs e)
        {
            // Only edits made by the user get here; grid fills and refreshes are blocked.
            if (!Blocker.IsBlocked(BlockString))
            {
                // What's the object we're editing?
                ISetting setting = fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Tag as ISetting;

                // Name and maximum cells, and rows never filled, have no setting Tag and are
                // ignored.
                if (setting is IDoubleSetting dSetting)
                {
                    string txt = fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Text;

                    // Unchanged text, including the auto-range placeholder, is not written back.
                    if (GetValueText(dSetting) != txt)
                    {
                        try
                        {
                            using (new Blocker(BlockString))
                            {
                                // Writing under the Blocker stops the cell refresh from
                                // RangeAnalog_ValueChanged from coming back here as a new edit.
                                dSetting.Text = txt;
                            }
                        }
                        catch (APException ex)
                        {
                            // A rejected value is reported without being fatal, and the cell goes
                            // back to the setting's current text.
                            ErrorService.ReportError(new InternalError(ex.Message, ex), false);
                            fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Text = GetValueText(dSetting);
                            if (!_inputMode)
                            {
                                fpSpreadInputChannels_Sheet1.Cells[e.Row, ColumnRangemax].Value = GetMaxValueText(_maxRanges[e.Row], dSetting.Unit);
                            }
                        }
                        finally
                        {
                            // Runs on success and failure, so the cell always ends showing the
                            // setting's own formatted Text.
                            fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Text = ((ISetting)dSetting).Text;
                            if (!_inputMode)
                            {
                                fpSpreadInputChannels_Sheet1.Cells[e.Row, ColumnRangemax].Value = GetMaxValueText(_maxRanges[e.Row], dSetting.Unit);
                            }
                        }
                    }
                }
            }
        }

        void RangeAnalog_ValueChanged(object sender, EventArgs e)
        {
            for (int row = 0; row < fpSpreadInputChannels_Sheet1.Rows.Count; row++)
            {
                // Rows are matched by reference to the setting in the Tag; only the first match is
                // updated.
                if (fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].Tag == sender)
                {
                    IDoubleSetting analogChannel = sender as IDoubleSetting;
                    fpSpreadInputChannels_Sheet1.Cells[row, ColumnRange].Value = GetValueText(analogChannel);
                    if (!_inputMode && analogChannel != null)
                    {
                        fpSpreadInputChannels_Sheet1.Cells[row, ColumnRangemax].Value = GetMaxValueText(_maxRanges[row], analogChannel.Unit);
                    }

                    break;
                }
            }
            // Runs even when no row matched, keeping visibility and height current.
            UpdateRowCountAndHeight();
        }

        private void fpSpreadInputChannels_ComboDropDown(object sender, EditorNotifyEventArgs e)
        {
            // Column 0 holds names, so only range and maximum cells get a drop-down list.
            if ((e.Column > 0) && e.EditingControl is FarPoint.Win.FpCombo combo)
            {
                combo.AcceptsReturn = true;
                // The list is rebuilt from the setting's Values each time it opens, so it reflects
                // the current state.
                combo.List.Clear();

                if (fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Tag is ISettingUnit sa)
                {
                    foreach (string entry in sa.Values)
                    {
                        combo.List.Add(entry);
                    }
                }
            }
        }

        private void fpSpreadInputChannels_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            if ((e.Column > 0) && e.EditingControl is FarPoint.Win.FpCombo combo)
            {
                // Needs the concrete SettingUnit; other Tags leave the unit unchanged.
                if (fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Tag is SettingUnit)
                {
                    ISettingUnit sa = fpSpreadInputChannels_Sheet1.Cells[e.Row, e.Column].Tag as ISettingUnit;
                    // The selected position indexes UnitList; -1 means nothing is selected and is
                    // ignored.
                    if (combo.SelectedIndex != -1)
                    {
                        using (new Blocker(BlockString))
                        {
                            // Changed under the Blocker so the refresh this causes is not read
                            // back as a user edit.
                            sa.Unit = sa.UnitList[combo.SelectedIndex];
                        }
                    }
                }
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The range column gets the remaining width. Example: client 400, name 120, scroll bar
            // 17 gives 263; output mode also removes a 120 maximum column, giving 143.
            int extra = (int)(fpSpreadInputChannels_Sheet1.Columns[ColumnName].Width + SystemInformation.VerticalScrollBarWidth);
            if (!_inputMode)
            {
                extra += (int)fpSpreadInputChannels_Sheet1.Columns[ColumnRangemax].Width;
            }
            fpSpreadInputChannels_Sheet1.Columns[ColumnRange].Width = fpSpreadInputChannels.ClientRectangle.Width - extra;
        }
    }
}
