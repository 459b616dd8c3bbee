/*
 * Renders appended XY results as fast-line traces with optional limit lines, shaded low-frequency
 * marker lines and hover tooltips, and steps measurement cursors along the traces. Initialize must
 * run first: it binds the result, reads the display settings and subscribes to signal-path
 * changes, and the other members read `_result` without checking it. On each paint, DrawTraces
 * fetches the latest reading for every visible trace, refreshes its path, draws it and its limit,
 * then draws the marker lines and records where they are. OnGraphMouseMove reads those recorded
 * positions to build the tooltip. The limit toolbox is created on demand, suspends trace selection
 * while open, and releases everything it hooked when its window closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using Steema.TeeChart.Styles;

namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// A 2D XY graph
    /// </summary>
    internal class XYGraph : Graph
    {
        /// <summary>
        /// Makes Dispose idempotent; cleanup runs only on the first call.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The three label/marker properties read settings fetched in Initialize, so reading them
        /// before Initialize or after Dispose (which nulls the settings) throws
        /// NullReferenceException.
        /// </summary>
        internal override bool ShowMarkers => showMarkers.Value;

        internal override bool ShowXLabels => showXLabels.Value;

        internal override bool ShowYLabels => showYLabels.Value;

        /// <summary>
        /// Captured once in Initialize and passed to every trace CreateTrace builds; false when the
        /// result has no ResultCollection.
        /// </summary>
        private bool ingoreInvalidPoints;
        private IBoolSetting showMarkers;
        private IBoolSetting showXLabels;
        private IBoolSetting showYLabels;

        /// <summary>
        /// This value is set by the dialog editor only to drive the state of individual traces on
        /// the graph. It will be -1 if nothing should be set.
        /// 
        /// It should have no affect on the rendering of the graph.
        /// </summary>
        protected int displayChannel = -1;
        private AppendedGraphResultBase _result;
        /// <summary>
        /// Non-null only while the limit toolbox window is open; DrawTraces, GetCurrentMouseCursor
        /// and CloseLimitToolbox all branch on this.
        /// </summary>
        private Limittoolbox _limitToolbox;
        private ToolTip toolTipLegend;
        private IContainer components;



        #region Constructors/Destructors

        /// <summary>
        /// Creates a new instance of <see cref="XYGraph"/>.
        /// </summary>
        public XYGraph()
        {
            InitializeComponent();
        }

        ~XYGraph()
        {
            Dispose(false);
        }

        #endregion

        #region Graph Overrides

        /// <summary>
        /// The cast requires an AppendedGraphResultBase; any other ResultBase throws
        /// InvalidCastException.
        /// </summary>
        internal override void Initialize(ResultBase baseResult, ICustomKind_ReadOnly<ReferencedValues> unitrefs)
        {
            _result = (AppendedGraphResultBase)baseResult;

            ingoreInvalidPoints = _result.ResultParameters.ResultCollection != null &&
                      _result.ResultParameters.ResultCollection.IgnoreInvalidPoints;

            showMarkers = _result.ShowMarkersSetting;
            showXLabels = _result.ShowXLabelsSetting;
            showYLabels = _result.ShowYLabelsSetting;

            base.Initialize(baseResult, unitrefs);

            // Unsubscribed in Dispose, so the result does not keep this graph alive.
            _result.ActiveSignalPathChanged += OnActiveSignalPathChanged;

            AdjustMargins(Width);
            
            // needs to sit on top of channel/file name overlay in report generation
            Panel.MarginRight = 26;

            // Invalidating the traces makes the first paint rebuild them from the result.
            OnUpdateData();
        }

        private void OnActiveSignalPathChanged(object sender, EventArgs e)
        {
            // All three axes, including the secondary Y2 axis, resync together when the active
            // signal path changes.
            InternalXAxis.SyncFromStatebase();
            InternalYAxis.SyncFromStatebase();
            InternalY2Axis.SyncFromStatebase();
        }

        /// <summary>
        /// Secondary channels go on the Y2 axis with the secondary result's limits and
        /// interpolation; when the secondary result is missing or not appended, null is returned
        /// and no trace exists for that channel.
        /// </summary>
        internal override Trace CreateTrace(GraphChannel graphChannel)
        {
            if (graphChannel.IsSecondary)
            {
                var secondary = _result.SecondaryResult as AppendedGraphResultBase;
                if (secondary == null)
                {
                    return null;
                }

                return new FastLineWithLimitsTrace(this, graphChannel, InternalY2Axis, secondary.LowerLimitInternal,
                    secondary.UpperLimitInternal, ingoreInvalidPoints, secondary.InterpolationMode);
            }

            return new FastLineWithLimitsTrace(this, graphChannel, InternalYAxis, _result.LowerLimitInternal,
                _result.UpperLimitInternal, ingoreInvalidPoints, _result.InterpolationMode);
        }

        internal override void OnUpdateData()
        {
            traces.Invalidate();
        }

        internal override void UpdateDisplayChannel(int channel)
        {
            displayChannel = channel;
        }

        /// <summary>
        /// Example: displayChannel -1 with channelCount 2 shows channels 0 and 1; displayChannel 1
        /// shows only channel 1; displayChannel 3 with channelCount 2 shows none.
        /// </summary>
        protected bool ShowTraceInLegend(int ch, int channelCount)
        {
            if (displayChannel != -1)
            {
                return displayChannel == ch && ch < channelCount;
            }

            return ch < channelCount;
        }


        #endregion

        public override Trace GetTraceAtPoint(Point point)
        {
            // Returns the first visible trace whose hit test passes, or null while the limit
            // toolbox has suspended selection.
            return SuspendTraceSelection ? null : traces.VisibleTraces.Cast<FastLineTrace>().FirstOrDefault(trace => trace.HitTest(point));
        }

        /// <summary>
        /// Returns the first non-empty label from visible traces in order, or an empty string when
        /// none match.
        /// </summary>
        public string GetMetadataAtPoint(Point point)
        {
            foreach (FastLineTrace trace in VisibleTraces)
            {
                string label = trace.GetMetadataAtPoint(point);
                if (!string.IsNullOrEmpty(label))
                    return label;
            }
            return string.Empty;
        }

        /// <summary>
        /// Linear scan over all traces, visible or not; null when no trace owns the series.
        /// </summary>
        protected FastLineTrace GetTraceFromSeries(Series s)
        {
            foreach (FastLineTrace trace in traces)
            {
                if (trace.Series == s)
                {
                    return trace;
                }
            }
            return null;
        }



        #region DialogHost

        protected override void DrawTraces(Graphics gr)
        {
            base.DrawTraces(gr);

            // Both stay null when the toolbox is closed, so traces draw limits without toolbox
            // interaction.
            GraphLimit limit = _limitToolbox != null ? _limitToolbox.CurrentLimit : null;
            Func<Graphics, int, bool> drawCallback = null;
            if (_limitToolbox != null)
            {
                drawCallback = _limitToolbox.DrawLimit;
            }

            // Right-axis data is fetched only when the secondary result is an appended result;
            // otherwise right-axis traces get no list.
            OmDataChannelCollectionList dataList = _result.LatestReading.AsAppendedXY();
            OmDataChannelCollectionList dataListR = null;
            AppendedGraphResultBase secResult = _result.SecondaryResult as AppendedGraphResultBase;
            if (secResult != null)
            {
                dataListR = secResult.LatestReading.AsAppendedXY();
            }

            bool leftLimitDrawn = false;
            bool rightLimitDrawn = false;
            foreach (FastLineWithLimitsTrace trace in traces.VisibleTraces)
            {
                OmDataArray arr = null;
                TimeoutData td = null;
                OmDataChannelCollection list = null;

                if (trace.IsRightAxis)
                {
                    if (dataListR != null)
                    {
                        list = dataListR[trace.graphChannel.DataSet];
                    }
                }
                else
                {
                    list = dataList[trace.graphChannel.DataSet];
                }

                // Axis display units are the fallback; they are replaced by the collection's own
                // units whenever data is found.
                Unit axisXUnit = InternalXAxis.DisplayUnit;
                Unit axisYUnit = trace.IsRightAxis ? InternalY2Axis.DisplayUnit : InternalYAxis.DisplayUnit;

                // The length check keeps a trace whose channel no longer exists in the reading
                // from indexing past the end.
                if (list != null && list.Length > trace.Channel)
                {
                    // Arrays are laid out channel by channel with TraceCount traces each; for
                    // TraceCount 3, Channel 2, Index 1 the slot is 3*2+1 = 7.
                    var index = list.TraceCount * trace.Channel + trace.Index;
                    arr = list[index];

                    td = list.ChannelTimeoutData[index];

                    axisXUnit = list.XUnit;
                    axisYUnit = list.YUnit;
                }

                var interpolate = trace.IsRightAxis ? secResult.InterplationOn : _result.InterplationOn;
                // When no data matched, arr and td are passed as null along with the axis units.
                trace.UpdatePath(interpolate, arr, axisXUnit, axisYUnit, td);

                SelectedState selectedState = GetSelectedState(trace.graphChannel);

                trace.Draw(gr, selectedState, true);

                // With TrackFirstLimitChannel set, only the first visible trace on each axis is
                // told to draw its limit; e.g. left traces A then B: A gets true and sets
                // leftLimitDrawn, B gets false. Without it every trace is told to draw.
                if (trace.IsRightAxis)
                {
                    var drawLimit = (secResult != null && !secResult.TrackFirstLimitChannel) || !rightLimitDrawn;
                    trace.DrawLimit(gr, limit, drawCallback, drawLimit, selectedState);
                    rightLimitDrawn |= drawLimit;
                }
                else
                {
                    var drawLimit = !_result.TrackFirstLimitChannel || !leftLimitDrawn;
                    trace.DrawLimit(gr, limit, drawCallback, drawLimit, selectedState);
                    leftLimitDrawn |= drawLimit;
                }
            }

            // Markers come only from the primary reading and are drawn after the traces, so they
            // sit on top.
            DrawLowFreqMarks(gr, dataList);
        }

        /// <summary>
        /// Holds one marker's data set, frequency text and pixel column; HitTest accepts columns
        /// less than 4 pixels away, e.g. loc 100 matches x 97 through 103.
        /// </summary>
        class LowFreqMarkerTip
        {
            public DataSet DataSet { get; private set; }
            public string LowFreqText { get; private set; }
            private readonly int _loc;

            public LowFreqMarkerTip(DataSet ds, string lowFreq, int loc)
            {
                DataSet = ds;
                LowFreqText = lowFreq;
                _loc = loc;
            }

            private const int TOLERANCE = 4;

            public bool HitTest(int x)
            {
                return Math.Abs(_loc - x) < TOLERANCE;
            }
        }

        /// <summary>
        /// Rebuilt on every paint and read by OnGraphMouseMove, so tooltips always match the last
        /// drawn frame.
        /// </summary>
        private readonly List<LowFreqMarkerTip> _verticalMarkerTips = new List<LowFreqMarkerTip>();

        private void DrawLowFreqMarks(Graphics gr, OmDataChannelCollectionList dataList)
        {
            // Tracks the rightmost marker column; stays int.MinValue when there are no marks, so
            // nothing is shaded.
            int lastMarkerX = int.MinValue;
            _verticalMarkerTips.Clear();
            ClearToolTip();

            foreach (OmDataChannelCollectionList.LowFreqMarks mark in dataList.DistinctLowFreqMarks)
            {
                Pen selectedPen = mark.Enabled ? Utility.AP_MARKER_PEN : Utility.AP_DISABLED_PEN;
                // Mark values are in Hz and are converted to the X axis display unit before being
                // mapped to a pixel column.
                int newMarkerLoc = DrawVerticalLineMarker(gr, unitReferences.Value.GetDouble(mark.Value, Unit.Hz, InternalXAxis.DisplayUnit), selectedPen);
                // Only markers strictly inside the plot area get a hover tip.
                if (newMarkerLoc > InnerRect.Left && newMarkerLoc < InnerRect.Right)
                {
                    _verticalMarkerTips.Add(new LowFreqMarkerTip(mark.DataSet, unitReferences.Value.GetString(mark.Value, Unit.Hz, InternalXAxis.DisplayUnit), newMarkerLoc));
                }
                // Off-screen columns also count, so a rightmost marker past the right edge makes
                // the shading test below fail and nothing is shaded.
                lastMarkerX = Math.Max(lastMarkerX, newMarkerLoc);
            }

            if (lastMarkerX > InnerRect.Left && lastMarkerX < InnerRect.Right)
            {
                // Shades from the plot's left edge up to the rightmost marker; Intersect clips the
                // area to the plot rectangle.
                Rectangle labelArea = new Rectangle(InnerRect.X, InnerRect.Y, lastMarkerX - InnerRect.X, InnerRect.Height);
                labelArea.Intersect(InnerRect);
                gr.FillRectangle(Utility.AP_DISABLED_BRUSH, labelArea);
            }
        }

        private int DrawVerticalLineMarker(Graphics gr, double mark, Pen pen)
        {
            // The column is returned even when outside the plot, letting the caller judge
            // visibility and shading itself.
            int location = Axes.Bottom.CalcPosValue(mark);
            if (location > InnerRect.Left && location < InnerRect.Right)
            {
                gr.DrawLine(pen, location, InnerRect.Top, location, InnerRect.Bottom);
            }
            return location;
        }

        #endregion



        #region IGraph impl
        /// <summary>
        /// The secondary result's setting applies only to the right axis and only when a secondary
        /// result exists; otherwise the primary setting is used.
        /// </summary>
        public override bool ShowDropouts(bool isRightAxis)
        {
            if (isRightAxis && _result.SecondaryResult != null)
            {
                return _result.SecondaryResult.ShowDropoutsInternal;

            }

            return _result.ShowDropoutsInternal;
        }

        /// <summary>
        /// At most one toolbox exists; a second call focuses the open one.
        /// </summary>
        internal override void ShowDrawLimitToolbox()
        {
            if (_limitToolbox == null)
            {
                _limitToolbox = new Limittoolbox();
                _limitToolbox.Initialize((AppendedGraphResult)_result, this, _result.SetupContext.UnitReferences.Value);
                _limitToolbox.FormClosing += LimitToolboxFormClosing;
                // The toolbox closes itself when the digital rule turns inactive, and trace
                // selection is suspended while it is open.
                OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged += CanSwitchProjectsOnActiveChanged;
                SuspendTraceSelection = true;
                _limitToolbox.Show(this);
            }
            else
                _limitToolbox.Focus();
        }

        /// <summary>
        /// Undoes every hook made in ShowDrawLimitToolbox; resetting the field lets the next call
        /// create a fresh toolbox.
        /// </summary>
        private void LimitToolboxFormClosing(object sender, FormClosingEventArgs e)
        {
            OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged -= CanSwitchProjectsOnActiveChanged;
            _limitToolbox.FormClosing -= LimitToolboxFormClosing;
            SuspendTraceSelection = false;
            _limitToolbox.Dispose();
            _limitToolbox = null;
        }

        /// <summary>
        /// The toolbox is closed before the modal editor opens; its FormClosing handler then clears
        /// the field.
        /// </summary>
        internal override void ShowLimitsDialog()
        {
            CloseLimitToolbox();
            using (var dialog = new LimitEditorDialog((AppendedGraphResult)_result, this, unitReferences))
            {
                dialog.ShowDialog(this);
            }
        }

        private void CanSwitchProjectsOnActiveChanged(object sender, EventArgs eventArgs)
        {
            if (!OmManager.Instance.Statebase.CanSwitchProjects.IsActive(ActiveRuleType.Digital))
            {
                CloseLimitToolbox();
            }
        }

        /// <summary>
        /// Close raises FormClosing, whose handler does the cleanup; does nothing when no toolbox
        /// is open.
        /// </summary>
        private void CloseLimitToolbox()
        {
            if (_limitToolbox != null)
            {
                _limitToolbox.Close();
            }
        }

        public override void CloseDialogs()
        {
            base.CloseDialogs();
            CloseLimitToolbox();
        }

        /// <summary>
        /// A cursor supplied by the open toolbox overrides the graph's own cursor choice.
        /// </summary>
        protected override Cursor GetCurrentMouseCursor(Cursor proposed)
        {
            return _limitToolbox == null || _limitToolbox.CurrentCursor == null ? base.GetCurrentMouseCursor(proposed) : _limitToolbox.CurrentCursor;
        }

        /// <summary>
        /// Marker tips take priority: the first hit adds a header with its frequency, then each hit
        /// adds its data set name; trace metadata is used only when no marker matched, and an empty
        /// string is passed when nothing matched.
        /// </summary>
        internal override void OnGraphMouseMove(MouseEventArgs e)
        {
            base.OnGraphMouseMove(e);

            StringBuilder content = new StringBuilder();
            foreach (LowFreqMarkerTip tip in _verticalMarkerTips)
            {
                if (tip.HitTest(e.Location.X))
                {
                    if (content.Length == 0)
                        content.AppendLine(Resources.LowFreqMarkerLabel + tip.LowFreqText);
                    content.AppendLine(tip.DataSet.Name);
                }
            }

            if (content.Length == 0)
            {
                string itemdata = GetMetadataAtPoint(e.Location);
                if (!string.IsNullOrEmpty(itemdata))
                {
                    content.AppendLine(GetMetadataAtPoint(e.Location));
                }
            }

            string tipContents = content.Length > 0 ? content.ToString() : string.Empty;

            SetToolTip(tipContents);
        }

        #endregion

        #region ICursorProxy

        /// <summary>
        /// The base result stays in the out values when no trace matches. Otherwise the input is
        /// converted from display units to the trace's units, stepped by the trace, and converted
        /// back; a unit of None skips conversion for that coordinate.
        /// </summary>
        public override void NextXY(DataChannelInfo dataInfo, bool isRight, double xval, Unit xDisplayUnit, double yval, Unit yDisplayUnit, int incr,
            out double proposedX, out double proposedY)
        {
            base.NextXY(dataInfo, isRight, xval, xDisplayUnit, yval, yDisplayUnit, incr, out proposedX, out proposedY);
            
            var trace = traces.FirstOrDefault(t => t.DataInfo.Equals(dataInfo) && t.IsRightAxis == isRight) as FastLineTrace;
            var refValues = _result.UnitReferences.Value;
            if (trace != null)
            {
                double trueX = trace.XUnit == Unit.None ? xval : 
                    refValues.GetDouble(xval, xDisplayUnit, trace.XUnit);
                double trueY = trace.YUnit == Unit.None ? yval :
                    refValues.GetDouble(yval, yDisplayUnit, trace.YUnit);

                trace.NextXY(trueX, trueY, incr, out proposedX, out proposedY);

                if (trace.XUnit != Unit.None)
                {
                    proposedX = refValues.GetDouble(proposedX, trace.XUnit, xDisplayUnit);
                }
                if (trace.YUnit != Unit.None)
                {
                    proposedY = refValues.GetDouble(proposedY, trace.YUnit, yDisplayUnit);
                }
            }
        }

        /// <summary>
        /// The base call's outputs stand unless a trace matches both the data info and the axis
        /// side.
        /// </summary>
        public override void CalculateCursorXyPoint(DataChannelInfo dataInfo, bool isRightAxis,
            double xval, ref double yval, out float x, out float y)
        {
            base.CalculateCursorXyPoint(dataInfo, isRightAxis, xval, ref yval, out x, out y);

            var trace = traces.FirstOrDefault(t => t.DataInfo.Equals(dataInfo) && t.IsRightAxis == isRightAxis) as FastLineTrace;
            if (trace != null)
            {
                trace.CalculateXyPoint(xval, ref yval, out x, out y);
            }
        }

        #endregion

        /// <summary>
        /// Managed cleanup runs only when disposing; the finalizer path only marks the object
        /// disposed. The finally block makes sure base disposal runs even if cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (components != null)
                        {
                            components.Dispose();
                        }
                        showMarkers = null;
                        showXLabels = null;
                        showYLabels = null;
                        if (_result != null)
                        {
                            _result.ActiveSignalPathChanged -= OnActiveSignalPathChanged;
                        }
                        _result = null;
                        Utility.ClearToolTips(this, toolTipLegend);
                        _verticalMarkerTips.Clear();
                    }
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        /// <summary>
        /// Designer setup: every axis is manual, hidden and zero-ranged, the legend shows check
        /// boxes, and zoom and panning are off. The right margin of 10 set here is replaced by 26
        /// in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipLegend = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // Aspect
            // 
            this.Aspect.ColorPaletteIndex = 0;
            this.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            this.Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.Aspect.View3D = false;
            this.Aspect.ZOffset = 0D;
            this.Aspect.ZoomText = false;
            // 
            // Axes
            // 
            this.Axes.Bottom.Automatic = false;
            this.Axes.Bottom.AutomaticMaximum = false;
            this.Axes.Bottom.AutomaticMinimum = false;
            this.Axes.Bottom.AxisPen.Visible = false;
            this.Axes.Bottom.Grid.Color = System.Drawing.Color.LightGray;
            this.Axes.Bottom.Grid.Transparency = 65;
            this.Axes.Bottom.Grid.Visible = false;
            this.Axes.Bottom.Labels.OnAxis = false;
            this.Axes.Bottom.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.Axes.Bottom.Maximum = 0D;
            this.Axes.Bottom.Minimum = 0D;
            this.Axes.Bottom.Ticks.Visible = false;
            this.Axes.Bottom.Title.Visible = false;
            this.Axes.Depth.Automatic = false;
            this.Axes.Depth.AutomaticMaximum = false;
            this.Axes.Depth.AutomaticMinimum = false;
            this.Axes.Depth.AxisPen.Visible = false;
            this.Axes.Depth.Grid.Visible = false;
            this.Axes.Depth.Labels.OnAxis = false;
            this.Axes.Depth.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.Axes.Depth.Maximum = 0D;
            this.Axes.Depth.Minimum = 0D;
            this.Axes.Depth.Ticks.Visible = false;
            this.Axes.Depth.Title.Visible = false;
            this.Axes.DepthTop.Automatic = false;
            this.Axes.DepthTop.AutomaticMaximum = false;
            this.Axes.DepthTop.AutomaticMinimum = false;
            this.Axes.DepthTop.AxisPen.Visible = false;
            this.Axes.DepthTop.Grid.Visible = false;
            this.Axes.DepthTop.Labels.OnAxis = false;
            this.Axes.DepthTop.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.Axes.DepthTop.Maximum = 0D;
            this.Axes.DepthTop.Minimum = 0D;
            this.Axes.DepthTop.Ticks.Visible = false;
            this.Axes.DepthTop.Title.Visible = false;
            this.Axes.Left.Automatic = false;
            this.Axes.Left.AutomaticMaximum = false;
            this.Axes.Left.AutomaticMinimum = false;
            this.Axes.Left.AxisPen.Visible = false;
            this.Axes.Left.Grid.Color = System.Drawing.Color.LightGray;
            this.Axes.Left.Grid.Transparency = 65;
            this.Axes.Left.Grid.Visible = false;
            this.Axes.Left.Labels.OnAxis = false;
            this.Axes.Left.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.Axes.Left.Maximum = 0D;
            this.Axes.Left.Minimum = 0D;
            this.Axes.Left.Ticks.Visible = false;
            this.Axes.Left.Title.Visible = false;
            this.Axes.Right.Automatic = false;
            this.Axes.Right.AutomaticMaximum = false;
            this.Axes.Right.AutomaticMinimum = false;
            this.Axes.Right.AxisPen.Visible = false;
            this.Axes.Right.Grid.Visible = false;
            this.Axes.Right.Labels.OnAxis = false;
            this.Axes.Right.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.Axes.Right.Maximum = 0D;
            this.Axes.Right.Minimum = 0D;
            this.Axes.Right.Ticks.Visible = false;
            this.Axes.Right.Title.Visible = false;
            this.Axes.Top.Automatic = false;
            this.Axes.Top.AutomaticMaximum = false;
            this.Axes.Top.AutomaticMinimum = false;
            this.Axes.Top.AxisPen.Visible = false;
            this.Axes.Top.Grid.Visible = false;
            this.Axes.Top.Labels.OnAxis = false;
            this.Axes.Top.Labels.Style = Steema.TeeChart.AxisLabelStyle.None;
            this.Axes.Top.Maximum = 0D;
            this.Axes.Top.Minimum = 0D;
            this.Axes.Top.Ticks.Visible = false;
            this.Axes.Top.Title.Visible = false;
            // 
            // Header
            // 
            this.Header.Font.Brush.Color = System.Drawing.Color.Black;
            this.Header.Pen.Visible = false;
            // 
            // Legend
            // 
            this.Legend.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Legend.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Legend.Brush.Gradient.SigmaFocus = 0F;
            this.Legend.Brush.Gradient.SigmaScale = 0F;
            this.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Legend.Brush.Gradient.UseMiddle = true;
            this.Legend.CheckBoxes = true;
            this.Legend.DividingLines.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Legend.DividingLines.Visible = true;
            this.Legend.FontSeriesColor = true;
            this.Legend.HorizMargin = 10;
            this.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.Legend.Shadow.Visible = false;
            this.Legend.Symbol.Width = 8;
            this.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.Legend.Title.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(128)))), ((int)(((byte)(179)))));
            this.Legend.Title.Font.Brush.Color = System.Drawing.Color.White;
            this.Legend.Title.TextAlign = System.Drawing.StringAlignment.Center;
            this.Legend.VertMargin = 10;
            // 
            // Panel
            // 
            this.Panel.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.Panel.Brush.Gradient.EndColor = System.Drawing.SystemColors.ControlLight;
            this.Panel.Brush.Gradient.SigmaFocus = 0F;
            this.Panel.Brush.Gradient.SigmaScale = 0F;
            this.Panel.Brush.Gradient.StartColor = System.Drawing.SystemColors.ControlLightLight;
            this.Panel.Brush.Gradient.UseMiddle = false;
            this.Panel.MarginRight = 10D;
            this.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            // 
            // Panning
            // 
            this.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            // 
            // Walls
            // 
            this.Walls.Back.Brush.Color = System.Drawing.SystemColors.Window;
            this.Walls.Back.Brush.Gradient.Visible = false;
            this.Walls.Back.Visible = false;
            this.Walls.Bottom.Visible = false;
            // 
            // Zoom
            // 
            this.Zoom.Allow = false;
            this.Zoom.Animated = true;
            this.ResumeLayout(false);

        }
    }
}
