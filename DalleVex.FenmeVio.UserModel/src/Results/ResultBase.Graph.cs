using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// The graph of a result: its axes (the right one shows the secondary result's data), the two
    /// cursors and their difference, the annotations and the title, the legend, and the traces
    /// (<see cref="GraphChannel"/>) with their styles, visibility and selection. What the project
    /// keeps comes from the result kind's graph (<see cref="ResultKindBase.Graph"/>); how the
    /// window shows the graph (docking, legend width and expansion, which traces are hidden or
    /// selected) lasts while the program runs.
    /// </summary>
    public abstract partial class ResultBase
    {
        private readonly BoolKind _cursorsVisible = new BoolKind("CursorsVisible");
        private readonly BoolKind _deltaCursorVisible = new BoolKind("DeltaCursorVisible");
        private readonly BoolKind _showMarkers = new BoolKind("ShowMarkers");
        private readonly BoolKind _showXLabels = new BoolKind("ShowXLabels", true);
        private readonly BoolKind _showYLabels = new BoolKind("ShowYLabels", true);
        private readonly BoolKind _autoTitle = new BoolKind("AutoTitle", true);
        private bool _isDocked = true;
        private bool _expandLegend;
        private bool _expandCursorLegend;

        private void InitializeGraph()
        {
            ICustomKind_ReadOnly<ReferencedValues> unitRefs = UnitReferences;
            XAxisModel = new AxisModel(AxisType.X, unitRefs);
            LeftAxisModel = new AxisModel(AxisType.Left, unitRefs);
            RightAxisModel = new AxisModel(AxisType.Right, unitRefs);
            // A meter's reading is its data axis (its Axis, DataName and the unit of its report rows).
            XAxisModel.Connect(this, ResultKind is MeterKind ? ResultKind.Graph.DataAxis : ResultKind.Graph.XAxis);
            LeftAxisModel.Connect(this, ResultKind.Graph.DataAxis);
            PrimaryCursorModel = new CursorModel(this, true, ResultKind.Graph.PrimaryCursor, null);
            SecondaryCursorModel = new CursorModel(this, false, ResultKind.Graph.SecondaryCursor, null);
            DeltaCursorModel = new DeltaCursorModel(this, PrimaryCursorModel, SecondaryCursorModel, _deltaCursorVisible);
            AnnotationsModel = new AnnotationCollectionModel(ResultKind.Graph.Annotations, unitRefs);
            GraphTitle = new GraphTitleModel(ResultKind.Graph.Title, _autoTitle, NameSetting);
            LegendVisibleSetting = new BoolSetting(ResultKind.Graph.LegendVisible);
            ShowMarkersSetting = new BoolSetting(_showMarkers);
            ShowXLabelsSetting = new BoolSetting(_showXLabels);
            ShowYLabelsSetting = new BoolSetting(_showYLabels);
            _cursorsVisible.ValueChanged += OnCursorLegendVisibleChanged;
            ResultKind.Graph.LegendVisible.ValueChanged += OnCursorLegendVisibleChanged;
            SecondaryResultCreated += ConnectRightAxis;
            SecondaryResultDisposing += DisconnectRightAxis;
        }

        private void DisposeGraph()
        {
            SecondaryResultCreated -= ConnectRightAxis;
            SecondaryResultDisposing -= DisconnectRightAxis;
            _cursorsVisible.ValueChanged -= OnCursorLegendVisibleChanged;
            ResultKind.Graph.LegendVisible.ValueChanged -= OnCursorLegendVisibleChanged;
            XAxisModel.Dispose();
            LeftAxisModel.Dispose();
            RightAxisModel.Dispose();
            LegendVisibleSetting.Dispose();
            ShowMarkersSetting.Dispose();
            ShowXLabelsSetting.Dispose();
            ShowYLabelsSetting.Dispose();
        }

        private void ConnectRightAxis(object sender, EventArgs e)
        {
            RightAxisModel.Connect(SecondaryResult, SecondaryResult.ResultKind.Graph.DataAxis);
        }

        private void DisconnectRightAxis(object sender, EventArgs e)
        {
            RightAxisModel.Disconnect();
        }

        #region Axes

        public AxisModel XAxisModel { get; private set; }

        public AxisModel LeftAxisModel { get; private set; }

        /// <summary>The right axis: the data axis of the secondary result, unconnected without one.</summary>
        public AxisModel RightAxisModel { get; private set; }

        /// <summary>The axis of the result's own data.</summary>
        public AxisModel YAxisModel => LeftAxisModel;

        public AxisModel GetAxis(AxisType axisType)
        {
            switch (axisType)
            {
                case AxisType.X:
                    return XAxisModel;
                case AxisType.Right:
                    return RightAxisModel;
                default:
                    return LeftAxisModel;
            }
        }

        public bool GetAutoScaleAxis(AxisType axisType)
        {
            return GetAxis(axisType).RangeType == GraphRangeType.AutoRange;
        }

        public void SetAutoScaleAxis(AxisType axisType, bool autoScale)
        {
            GetAxis(axisType).RangeType = autoScale ? GraphRangeType.AutoRange : GraphRangeType.Fixed;
        }

        public bool AutoScaleVisible(AxisType axisType)
        {
            AxisModel axis = GetAxis(axisType);
            return axis.IsConnected && axis.RangeTypeActive;
        }

        public bool UnitSelectionVisible(AxisType axisType)
        {
            return GetAxis(axisType).UnitSelectionVisible;
        }

        public void SetUnitString(AxisType axisType, string unit)
        {
            GetAxis(axisType).Unit = unit;
        }

        /// <summary>Scales the axes to the data again.</summary>
        public void FitDataToView()
        {
            foreach (AxisModel axis in new[] { XAxisModel, LeftAxisModel, RightAxisModel }.Where(a => a.IsConnected && a.RangeTypeActive))
                axis.RangeType = GraphRangeType.AutoRange;
        }

        public virtual bool PanZoomVisible => ResultType.DisplayType == ResultDisplayType.Xy;

        public virtual bool HasGraphProperties => true;

        #endregion

        #region Title, legend, annotations, markers

        public GraphTitleModel GraphTitle { get; private set; }

        public AnnotationCollectionModel AnnotationsModel { get; private set; }

        public BoolSetting LegendVisibleSetting { get; private set; }

        public bool IsLegendVisible => LegendVisibleSetting.Active && LegendVisibleSetting.Value;

        /// <summary>The legend's width in pixels, as the window last laid it out.</summary>
        public int LegendWidth { get; set; }

        public virtual string LegendTitle => Name;

        public bool ExpandLegend
        {
            get { return _expandLegend; }
            set { _expandLegend = value; OnCursorLegendVisibleChanged(this, EventArgs.Empty); }
        }

        public bool ExpandCursorLegend
        {
            get { return _expandCursorLegend; }
            set { _expandCursorLegend = value; OnCursorLegendVisibleChanged(this, EventArgs.Empty); }
        }

        public event EventHandler CursorLegendVisibleChanged;

        private void OnCursorLegendVisibleChanged(object sender, EventArgs e)
        {
            CursorLegendVisibleChanged?.Invoke(this, e);
        }

        public BoolSetting ShowMarkersSetting { get; private set; }

        public virtual bool HasMarkers => ResultType.DisplayType == ResultDisplayType.Xy;

        public BoolSetting ShowXLabelsSetting { get; private set; }

        public BoolSetting ShowYLabelsSetting { get; private set; }

        /// <summary>Which indicators a meter's bars show, for results that have them.</summary>
        public virtual ISetting ShowIndicatorsSetting => null;

        public virtual bool InterpolationOn { get; set; }

        public virtual bool InterpolationSettingActive => false;

        public virtual BoolSetting InterpolatedSetting => null;

        protected virtual void OnInterpolationOnChanged()
        {
            TracePropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        public virtual bool DropoutsVisible => false;

        public virtual bool ShowDropoutsInternal => false;

        /// <summary>Where the acquisition of a trace dropped out (starts and ends on the x axis).</summary>
        internal virtual void GetDropouts(GraphChannel gc, out double[] start, out double[] end)
        {
            start = new double[0];
            end = new double[0];
        }

        #endregion

        #region Cursors

        public CursorModel PrimaryCursorModel { get; private set; }

        public CursorModel SecondaryCursorModel { get; private set; }

        public DeltaCursorModel DeltaCursorModel { get; private set; }

        public virtual bool CursorsAvailable => ResultType.DisplayType == ResultDisplayType.Xy;

        public bool CursorsVisible
        {
            get { return _cursorsVisible.Value; }
            set { _cursorsVisible.Value = value; }
        }

        /// <summary>Whether a cursor sits on the trace.</summary>
        public bool CursorAttached(GraphChannel gc)
        {
            return CursorsVisible && (gc.DataInfo.Equals(PrimaryCursorModel.DataInfo) || gc.DataInfo.Equals(SecondaryCursorModel.DataInfo));
        }

        /// <summary>Where a cursor moved to (x, y) on a trace lands: on the trace's data where the result has it.</summary>
        public virtual (double, double) ProposedCursorValue(DataChannelInfo graphChannelDataInfo, double xval, double yval, bool isRight)
        {
            return (xval, yval);
        }

        #endregion

        #region Window

        public bool IsDocked => _isDocked;

        public event EventHandler IsDockedChanged;

        public void Dock()
        {
            SetDocked(true);
        }

        public void Undock()
        {
            SetDocked(false);
        }

        private void SetDocked(bool docked)
        {
            if (_isDocked == docked)
                return;
            _isDocked = docked;
            IsDockedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Whether the result is the one its measurement shows.</summary>
        public bool IsVisible => ResultKind.IsActive.Value;

        /// <summary>Makes the result the one its measurement shows.</summary>
        public void Show()
        {
            if (ParentCollection != null)
                ParentCollection.ActiveResult = this;
        }

        /// <summary>The name of the sheet the result's data grid shows.</summary>
        public string SheetName => Name;

        public bool CanCopySelection => ResultType.DisplayType == ResultDisplayType.Xy || ResultType.DisplayType == ResultDisplayType.Meter;

        public event EventHandler OnCopyToClipboard;

        public event EventHandler<SaveFileEventArgs> OnSaveImage;

        public event EventHandler<SaveReportEventArgs> OnSaveReport;

        /// <summary>Asks the window to show the result's settings (the name of the page to open, or null).</summary>
        public event EventHandler<EventArgs<string>> OnShowResultsProperties;

        /// <summary>Asks the window that shows the graph to put its image on the clipboard.</summary>
        public void CopyToClipboard()
        {
            OnCopyToClipboard?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Asks the window that shows the graph to save its image.</summary>
        public void Save(string fileName, GraphImageType type)
        {
            OnSaveImage?.Invoke(this, new SaveFileEventArgs(fileName, type));
        }

        /// <summary>Asks the window that shows the graph to save its image in a size (0: as shown).</summary>
        public void Save(string fileName, GraphImageType type, int width, int height)
        {
            OnSaveImage?.Invoke(this, new SaveFileEventArgs(fileName, type, width, height));
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            OnSaveReport?.Invoke(this, new SaveReportEventArgs { FileName = fileName, ExportFormat = format });
        }

        public void ShowResultPropertiesDialog(string page = null)
        {
            OnShowResultsProperties?.Invoke(this, new EventArgs<string>(page));
        }

        /// <summary>The result itself, asked what kind of graph it is.</summary>
        public IDynamicResultGraph Result => this;

        public IGraphTitle Title => GraphTitle;

        /// <summary>Puts the axes back to the range that fits the data, undoing zoom and pan.</summary>
        public void SetZoomPanToOriginal()
        {
            FitDataToView();
        }

        #endregion

        #region Traces

        /// <summary>Whether the grid shows one channel at a time (a channel chooser).</summary>
        public bool HasDisplayChannel => DisplayChannelSetting != null;

        public virtual InputChannelSetting DisplayChannelSetting => null;

        public virtual InputChannelIndex DisplayChannel
        {
            get { return DisplayChannelSetting != null ? (InputChannelIndex)DisplayChannelSetting.Value : InputChannelIndex.Ch1; }
            set
            {
                if (DisplayChannelSetting != null)
                    DisplayChannelSetting.Value = (int)value;
            }
        }

        public event EventHandler DisplayChannelChanged;

        protected void OnDisplayChannelChanged()
        {
            DisplayChannelChanged?.Invoke(this, EventArgs.Empty);
            OnGraphChannelsChanged();
        }

        /// <summary>A column of a channel was picked in the grid.</summary>
        public virtual void OnChannelColumnSelected(int ch)
        {
            if (HasDisplayChannel)
                DisplayChannel = (InputChannelIndex)ch;
        }

        /// <summary>Whether a channel has several traces (harmonics, distortion products).</summary>
        public virtual bool IsMultiTracePerChannel => NumTracesPerChannel > 1;

        /// <summary>How many traces each channel has (one, or one per harmonic or distortion product).</summary>
        public int NumTracesPerChannel => ResultKind.NumTracesPerChannel;

        /// <summary>How many trace styles of a cycle the result uses.</summary>
        internal virtual int MaxTraceStyleCount => TraceStyleList.StyleCount;

        /// <summary>The traces of a data set of this result (or of the secondary result, on the right axis).</summary>
        protected IEnumerable<GraphChannel> GetGraphChannels(DataSet dataSet, bool secondary)
        {
            ResultBase result = secondary ? SecondaryResult : this;
            if (result == null)
                return Enumerable.Empty<GraphChannel>();
            var channels = new List<GraphChannel>();
            foreach (DataSet ds in result.DataSets.Where(d => dataSet == null || dataSet.IsAll || d.Equals(dataSet)))
            {
                int traces = Math.Max(1, result.ResultKind.NumTracesPerChannel);
                for (int ch = 0; ch < result.GetChannelCountForDataSet(ds); ch++)
                    for (int trace = 0; trace < traces; trace++)
                        channels.Add(new GraphChannel(new DataChannelInfo(ds.DataType, ds.DataIndex, ch, trace), result));
            }
            return channels;
        }

        /// <summary>Every trace of the graph, of the left and the right axis.</summary>
        public List<GraphChannel> GraphChannels => GetGraphChannels(DataSet.All, false).Concat(GetGraphChannels(DataSet.All, true)).ToList();

        /// <summary>The data sets the result holds, in the order it holds them (the legend lists their traces so).</summary>
        protected List<DataSet> OrderedDataSets => CurrentDataSets.ToList();

        /// <summary>The traces of the data sets the graph shows now.</summary>
        public virtual IEnumerable<GraphChannel> ActiveGraphChannels => GraphChannels.Where(gc => gc.IsSecondary ? SecondaryResult.IsDataSetActive(gc.DataSet) : IsDataSetActive(gc.DataSet));

        /// <summary>The traces the data grid shows (those of the right axis, or of the left).</summary>
        public virtual IEnumerable<GraphChannel> ActiveGraphChannelsForGrid(bool secondary)
        {
            return ActiveGraphChannels.Where(gc => gc.IsSecondary == secondary);
        }

        /// <summary>The traces the legend lists: the visible ones, or all of them.</summary>
        public virtual IEnumerable<GraphChannel> GraphChannelsForLegend(bool showAll)
        {
            return showAll ? ActiveGraphChannels : ActiveGraphChannels.Where(IsChannelVisible);
        }

        /// <summary>The traces the graph properties dialog lists.</summary>
        public virtual IEnumerable<GraphChannel> GraphChannelsForProperties => ActiveGraphChannels;

        public event EventHandler GraphChannelsChanged;

        public event EventHandler TracePropertiesChanged;

        public event EventHandler ChannelsVisibleChanged;

        public event EventHandler SelectedChannelsChanged;

        protected void OnGraphChannelsChanged()
        {
            GraphChannelsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows every trace again, none selected.</summary>
        public void ResetGraphChannels()
        {
            _hiddenTraces.Clear();
            _selectedTraces.Clear();
            ChannelsVisibleChanged?.Invoke(this, EventArgs.Empty);
            SelectedChannelsChanged?.Invoke(this, EventArgs.Empty);
            OnGraphChannelsChanged();
        }

        /// <summary>The traces of the active data sets that show on the graph.</summary>
        public IEnumerable<DataChannelInfo> VisibleChannels => ActiveGraphChannels.Where(IsChannelVisible).Select(gc => gc.DataInfo);

        public bool IsChannelVisible(GraphChannel gc)
        {
            return !_hiddenTraces.Contains(gc.DataInfo);
        }

        public bool GetChannelVisible(DataSet dataSet, int channel, int channelIndex)
        {
            return !_hiddenTraces.Contains(new DataChannelInfo(dataSet.DataType, dataSet.DataIndex, channel, channelIndex));
        }

        /// <summary>Whether a channel (0 based) shows: none of its traces is hidden.</summary>
        public bool GetChannelVisible(int channel)
        {
            return GraphChannels.Where(g => g.Channel == channel).All(IsChannelVisible);
        }

        public bool GetChannelVisible(InputChannelIndex channel) => GetChannelVisible((int)channel);

        public void SetChannelVisible(InputChannelIndex channel, bool visible) => SetChannelVisible((int)channel, visible);

        /// <summary>Shows or hides a channel's traces in every data set.</summary>
        public void SetChannelVisible(int channel, bool visible)
        {
            foreach (GraphChannel gc in GraphChannels.Where(g => g.Channel == channel))
                SetTraceVisible(gc.DataInfo, visible);
            ChannelsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows or hides one trace.</summary>
        public void SetChannelVisible(DataChannelInfo trace, bool visible)
        {
            SetTraceVisible(trace, visible);
            ChannelsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows or hides the trace of a graph channel.</summary>
        public void SetChannelVisible(GraphChannel gc, bool visible) => SetChannelVisible(gc.DataInfo, visible);

        /// <summary>Shows or hides every trace of a data set (of all data sets for DataSet.All).</summary>
        public void SetChannelVisible(DataSet dataSet, bool visible)
        {
            foreach (GraphChannel gc in GraphChannels.Where(g => dataSet.IsAll || g.DataSet.Equals(dataSet)))
                SetTraceVisible(gc.DataInfo, visible);
            ChannelsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows or hides one trace of one data set.</summary>
        public void SetChannelVisible(DataSet dataSet, int channel, int channelIndex, bool visible)
        {
            SetTraceVisible(new DataChannelInfo(dataSet.DataType, dataSet.DataIndex, channel, channelIndex), visible);
            ChannelsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ToggleChannelVisible(GraphChannel gc)
        {
            SetChannelVisible(gc.DataSet, gc.Channel, gc.ChannelIndex, !IsChannelVisible(gc));
        }

        private void SetTraceVisible(DataChannelInfo trace, bool visible)
        {
            if (visible)
                _hiddenTraces.Remove(trace);
            else
                _hiddenTraces.Add(trace);
        }

        /// <summary>Selects a trace (with <paramref name="addToSelection"/>, besides those selected; a selected one is then unselected).</summary>
        public void SelectChannel(GraphChannel gc, bool addToSelection)
        {
            if (gc == null)
                return;
            if (!addToSelection)
            {
                bool wasOnlySelected = _selectedTraces.Count == 1 && _selectedTraces.Contains(gc.DataInfo);
                _selectedTraces.Clear();
                if (!wasOnlySelected)
                    _selectedTraces.Add(gc.DataInfo);
            }
            else if (!_selectedTraces.Remove(gc.DataInfo))
            {
                _selectedTraces.Add(gc.DataInfo);
            }
            SelectedChannelsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Selected, faded (another trace is selected) or unselected.</summary>
        public SelectedState GetSelectedState(GraphChannel gc)
        {
            if (_selectedTraces.Count == 0)
                return SelectedState.Unselected;
            return _selectedTraces.Contains(gc.DataInfo) ? SelectedState.Selected : SelectedState.Faded;
        }

        /// <summary>The trace's channel name without the label the user gave it.</summary>
        public string GetGenericChannelName(GraphChannel gc)
        {
            return gc.ChannelName + gc.ChannelNameSubscript;
        }

        /// <summary>Gives the trace its default label and style back.</summary>
        public void ResetChannelProperties(GraphChannel gc)
        {
            gc.ResetLabel();
            ResetTraceStyle(gc.DataInfo);
        }

        /// <summary>Which trace style cycle a data set is drawn with: its position among the data sets.</summary>
        public int GetCycleIndex(DataSet dataSet)
        {
            return Math.Max(0, AllDataSets.IndexOf(dataSet));
        }

        public TraceStyle GetDefaultTraceStyle(DataChannelInfo info)
        {
            int style = IsMultiTracePerChannel ? info.ChannelIndex : info.Channel;
            return OmManager.Instance.Statebase.TraceStyleCollection.GetStyle(GetCycleIndex(info.DataSet), style);
        }

        public TraceStyleList GetDefaultTraceStyleList(int cycleIndex)
        {
            TraceStyleCollection cycles = OmManager.Instance.Statebase.TraceStyleCollection;
            return cycles[((cycleIndex % cycles.Length) + cycles.Length) % cycles.Length];
        }

        /// <summary>Gives a trace a style of its own.</summary>
        public void SetDataInfoStyle(DataChannelInfo info, TraceStyle style)
        {
            ResultKind.CustomTraceStyles.Value = ResultKind.CustomTraceStyles.Value.With(info, style);
            TracePropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Draws a trace with its place in the trace style cycle again.</summary>
        public void ResetTraceStyle(DataChannelInfo info)
        {
            ResultKind.CustomTraceStyles.Value = ResultKind.CustomTraceStyles.Value.With(info, null);
            TracePropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
