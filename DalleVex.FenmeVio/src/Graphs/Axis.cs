/*
 * Wraps one Steema TeeChart axis and draws its title, gridlines, value labels and property drop
 * button itself, while TeeChart's own label drawing is switched off. Connect binds the axis to an
 * AxisModel, and every model change runs SyncFromStatebase. That pushes the range and log flag to
 * the chart axis, rebuilds the label list and raises AxisChanged. The label list is shared state:
 * ResetLabels fills it, DrawGridlines assigns each label's screen Position, and DrawValue,
 * CalcPosPoint snapping and AdjustForTitleLabelOverlap read it. Pixel/value conversions in both
 * directions support scrolling, zooming, hit testing and cursor text. Connect must run before any
 * member that reads the model.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;

using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;

using Utility = DalleVex.Common.Controls.Utility;

namespace DalleVex.FenmeVio.Graphs
{
    internal class Axis
    {
        readonly Graph graph;
        /// <summary>
        /// Result passed to the axis context menu in ShowContextMenu.
        /// </summary>
        ResultBase _result;
        Steema.TeeChart.Axis axis;
        /// <summary>
        /// Secondary TeeChart axis (top or right) that mirrors this axis's range. It is set only
        /// for offset axes; when null, SyncFromStatebase updates just the main axis.
        /// </summary>
        Steema.TeeChart.Axis offsetAxis;
        const int TITLEPADDING = 2;
        /// <summary>
        /// Pixel height reserved for the title band. It sets the panel margin, places the title and
        /// button, and pads the hit area in Contains.
        /// </summary>
        float _titleHeight;

        /// <summary>
        /// Length of the axis in pixels. Pixel/value conversions, label layout and the drawing
        /// guards all rely on it, and 0 means the layout is not known yet.
        /// </summary>
        internal int AxisSize
        {
            get
            {
                axis.AdjustMaxMinRect(0, 0, 0, 0); //unfortunately, IAxisSize is practically unknown
                // A positive size from the chart is used as is; otherwise the size is estimated
                // from the control size and margins.
                if (axis.IAxisSize > 0)
                    return axis.IAxisSize;

                int size;
                if (!Horizontal)
                {
                    // Vertical estimate: control height minus the top margin, the title band and
                    // the bottom margin.
                    size = graph.Height;
                    size -= (int)(graph.Panel.MarginTop + _titleHeight + graph.Panel.MarginBottom);
                }
                else
                {
                    // Horizontal estimate: control width minus the side margins, twice the tick
                    // length and the legend's margin and width.
                    size = graph.Width;
                    size -= (int)(graph.Panel.MarginLeft + graph.Panel.MarginRight);
                    size -= axis.Ticks.Length*2;
                    size -= graph.Legend.HorizMargin;
                    size -= graph.Legend.Width;
                }

                // Clamped so a control too small for its margins gives 0 rather than a negative
                // size.
                return size >= 0 ? size : 0;
            }
        }

        /// <summary>
        /// Format passed to DrawString for every value label.
        /// </summary>
        readonly StringFormat stringFormat;
        AxisModel _axisModel;
        /// <summary>
        /// Optional replacement for the built-in label generation, set through OverrideResetLabels
        /// and cleared by Disconnect.
        /// </summary>
        Action _resetLabels;
        /// <summary>
        /// Minimum pixel gap between stacked vertical labels; AdjustForTitleLabelOverlap also adds
        /// it as extra margin while AxisSize is 0.
        /// </summary>
        const int VERTICAL_BUFFER = 3;

        /// <summary>
        /// Takes the TeeChart axis and label format, sets a faint light-gray grid and starts with
        /// the graph's font and an empty label list.
        /// </summary>
        public Axis(Graph graph, Steema.TeeChart.Axis chartAxis, StringFormat format)
        {
            this.graph = graph;
            axis = chartAxis;
            stringFormat = format;
            axis.Grid.Color = Color.LightGray;
            axis.Grid.Transparency = 65;
            Font = graph.Font;
            _labels = new List<AxisLabel>();
        }

        internal bool IsRightAxis
        {
            get
            {
                return _axisModel.IsRightAxis;
            }
        }

        /// <summary>
        /// Turns off every label TeeChart would draw itself, because DrawAxis paints the labels
        /// from this class's own list.
        /// </summary>
        private static void axis_GetAxisDrawLabel(object sender, GetAxisDrawLabelEventArgs e)
        {
            e.DrawLabel = false;
        }

        /// <summary>
        /// Binds the axis to a model. _axisModel is assigned before Horizontal is read, because
        /// Horizontal reads the model. The final SyncFromStatebase applies the model's range and
        /// builds the first labels.
        /// </summary>
        public void Connect(ResultBase baseResult, AxisModel axisModel, float titleHeight)
        {
            _titleHeight = titleHeight;
            axisModel.ConnectionChanged += ModelConnectionChanged;
            axis.GetAxisDrawLabel += new Steema.TeeChart.GetAxisDrawLabelEventHandler(axis_GetAxisDrawLabel);
            _result = baseResult;
            _axisModel = axisModel;
            _axisModel.AxisChanged += GraphLayout_ValueChanged;
            _axisModel.TitleTextChanged += TitleText_ValueChanged;
            _axisModel.TitleVisibleChanged += TitleVisible_ValueChanged;
            // An offset axis turns on the top or right chart axis as a mirror and keeps 2% of the
            // length free at each end, leaving room for markers past the range.
            if (_axisModel.IsOffsetAxis)
            {
                offsetAxis = Horizontal ? graph.Axes.Top : graph.Axes.Right;
                offsetAxis.Visible = true;
                axis.StartPosition = 2;
                axis.EndPosition = 98;
            }

            // A visible, non-empty title reserves its band as the panel's bottom margin.
            if (_axisModel.TitleVisible && !string.IsNullOrEmpty(_axisModel.Title))
                graph.Panel.MarginBottom = _titleHeight;
            SyncFromStatebase();            
        }

        /// <summary>
        /// Installs a caller-supplied label builder and applies it at once. From then on
        /// ResetLabels calls it instead of generating gridlines.
        /// </summary>
        public void OverrideResetLabels(Action resetLabels)
        {
            _resetLabels = resetLabels;
            ResetLabels();
        }

        void ModelConnectionChanged(object sender, EventArgs<bool> e)
        {
            SyncFromStatebase();
        }

        void TitleVisible_ValueChanged(object sender, System.EventArgs e)
        {
            SyncFromStatebase();
        }

        /// <summary>
        /// A title text change only needs a repaint, because the range and labels stay the same.
        /// </summary>
        void TitleText_ValueChanged(object sender, System.EventArgs e)
        {
            axis.Invalidate();
        }

        /// <summary>
        /// Pushes the model's minimum, maximum and log flag to the chart axis and to any offset
        /// mirror. It then regenerates labels, repaints and notifies AxisChanged listeners. Every
        /// model event except a title text change ends up here.
        /// </summary>
        internal void SyncFromStatebase()
        {
            axis.SetMinMax(_axisModel.Minimum, _axisModel.Maximum);
            axis.Logarithmic = _axisModel.IsLog;
            if (offsetAxis != null)
            {
                offsetAxis.SetMinMax(_axisModel.Minimum, _axisModel.Maximum);
                offsetAxis.Logarithmic = _axisModel.IsLog;
            }
            // Lets the chart settle its internal scaling before the labels are laid out against
            // it.
            axis.AdjustMaxMin();
            ResetLabels();
            axis.Invalidate();
            FireAxisChanged();
        }

        public event System.EventHandler AxisChanged;

        private void FireAxisChanged()
        {
            if (AxisChanged != null)
                AxisChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Converts two pixel positions, such as the ends of a drag, into axis values and records
        /// them as model changes.
        /// </summary>
        internal void AddAxisChanges(List<StatebaseChange> changes, int minPos, int maxPos)
        {
            var min = CalcPosPoint(minPos, false);
            var max = CalcPosPoint(maxPos, false);
            // On a percentage axis the change is dropped when the new minimum lies beyond the last
            // text label, so the view cannot start past the labelled range.
            if (DisplayUnit == Unit.Percentage)
            {
                var label = Labels.LastOrDefault(l => !string.IsNullOrEmpty(l.Text));
                if (label != null && min > label.Value)
                    return;
            }
            _axisModel.AddAxisChanges(changes, min, max, true);
        }

        /// <summary>
        /// Records a scroll or zoom of diff pixels as model changes. It returns false when the axis
        /// has no size yet, and true with nothing recorded when the axis has no properties or diff
        /// is 0.
        /// </summary>
        internal bool AddAxisChanges(List<StatebaseChange> changes, int diff, Point point)
        {
            if (AxisSize == 0)
                return false;
            if (!HasProperties || diff == 0)
                return true;

            // An empty point means a plain shift. With range 0..100 over 500 pixels and diff 50,
            // the new range becomes 10..110.
            if (point.IsEmpty)
            {
                // horizontal scroll or zoom
                double startIndex = diff;
                double endIndex = AxisSize + diff;
                var curMin = GraphIdx2XValue(startIndex, Minimum, Maximum);
                var curMax = GraphIdx2XValue(endIndex, Minimum, Maximum);
                if (DisplayUnit == Unit.Percentage)
                {
                    var label = Labels.LastOrDefault(l => !string.IsNullOrEmpty(l.Text));
                    if (label != null && curMin > label.Value)
                        return false;
                }
                return _axisModel.AddAxisChanges(changes, curMin, curMax, false);
            }

            // "zoom" around location
            int diff2 = diff/2;
            // Distance from the axis origin. Vertical axes count from EndPos upward because screen
            // y grows downward.
            int locus = Horizontal ? point.X - StartPos : EndPos - point.Y;
            double ratio = (double) locus/AxisSize;
            double minRatio = 1 - ratio;

            // Example: StartPos 50, EndPos 550, AxisSize 500, pointer x 175, diff 100, range
            // 0..100. That gives ratio 0.25, ends at 62.5 and 512.5, a new range 2.5..92.5, and 25
            // stays at a quarter of the axis.
            var leftMove = StartPos + (ratio*diff2);
            var rightMove = EndPos - (minRatio*diff2);

            var curMin2 = GraphIdx2XValue(leftMove - StartPos, Minimum, Maximum);
            var curMax2 = GraphIdx2XValue(rightMove - StartPos, Minimum, Maximum);
            return _axisModel.AddAxisChanges(changes, curMin2, curMax2, false);
        }

        /// <summary>
        /// Maps a pixel offset from the axis start to a value. It is linear, or geometric on log
        /// axes, where offset 250 of 500 over 1..1000 gives about 31.6. Log scaling assumes min and
        /// max share a sign and min is not 0.
        /// </summary>
        private double GraphIdx2XValue(double idx, double min, double max)
        {
            if (!IsLog)
                return min + (idx * (max - min) / AxisSize);

            return min * Math.Pow(max / min, idx / AxisSize);
        }

        void GraphLayout_ValueChanged(object sender, System.EventArgs e)
        {
            SyncFromStatebase();
        }

        /// <summary>
        /// Overlap test handed to GridlineAndLabelChooser so it can thin out labels that would
        /// collide on screen.
        /// </summary>
        bool OverlappedLabels(PseudoBaseTenFloat val1, PseudoBaseTenFloat val2)
        {
            if (Horizontal)
                return OverlappedHorizontal(val1, val2);
            return OverlappedVertical(val1, val2);
        }
        /// <summary>
        /// Vertical labels overlap when the pixel gap between the two values, less one label
        /// height, is under VERTICAL_BUFFER, or twice that for exponential notation. For example,
        /// positions 200 and 185 with text height 13 leave 2 pixels, which counts as overlapping.
        /// </summary>
        bool OverlappedVertical(PseudoBaseTenFloat y1, PseudoBaseTenFloat y2)
        {
            var exp = 0;
            var s1 = UnitServices.GetStringWithoutUnit(graph.UnitReferences.Value, y1, _axisModel.DisplayUnit, out exp);

            var sz = graph.MeasureString(Font, s1);
            // When the text cannot be measured, the labels are treated as not overlapping.
            if (sz.IsEmpty)
                return false;

            var py1 = CalcPosValue(y1.Value);
            var py2 = CalcPosValue(y2.Value);
            var min_dist = VERTICAL_BUFFER;
            if (_axisModel.IsExponentialNotation)
                min_dist *= 2;
            return ((py1 - py2) - (int) (sz.Height) < min_dist);
        }

        /// <summary>
        /// Horizontal labels are centred on their values. They overlap when the second label's left
        /// edge reaches the first label's right edge plus one space width.
        /// </summary>
        bool OverlappedHorizontal(PseudoBaseTenFloat x1, PseudoBaseTenFloat x2)
        {
            var exp = 0;
            string s1, s2;
            if (_axisModel.DisplayUnit == Unit.Time && _axisModel.FormatAsTime)
            {
                s1 = _axisModel.GetTimeAsString(x1.Value);
                s2 = _axisModel.GetTimeAsString(x2.Value);
            }
            else
            {
                s1 = UnitServices.GetStringWithoutUnit(graph.UnitReferences.Value, x1, _axisModel.DisplayUnit, out exp);
                s2 = UnitServices.GetStringWithoutUnit(graph.UnitReferences.Value, x2, _axisModel.DisplayUnit, out exp);                
            }

            // Two values that format to the same text are always treated as overlapping, so
            // duplicate labels are never both shown.
            if (s1 == s2)
                return true;

            // Adds a multiplication sign to each string so the width accounts for the exponent
            // part drawn in exponential notation.
            if (_axisModel.IsExponentialNotation)
            {
                s1 += "×";
                s2 += "×";
            }

            var spc = graph.MeasureString(Font, " ").ToSize().Width;


            var sz1 = graph.MeasureString(Font, s1);
            var sz2 = graph.MeasureString(Font, s2);
            if (sz1.IsEmpty || sz2.IsEmpty)
                return false;

            var px1 = CalcPosValue(x1.Value);
            var px2 = CalcPosValue(x2.Value);

            // Example: px1 100 with width 40 and a space of 4 gives right 124; px2 130 with width
            // 20 gives left 120, and 120 <= 124 means they overlap.
            var right = px1 + (int)(sz1.Width / 2.0) + spc;
            var left = px2 - (int)(sz2.Width / 2.0);
            return left <= right;
        }

        /// <summary>
        /// Rebuilds the label list from the model, or runs the override when one is set. It keeps
        /// the old labels when the axis has custom labels, is disconnected or has no size yet. It
        /// ends by resizing the side margin to fit the widest label.
        /// </summary>
        public void ResetLabels()
        {
            if (_resetLabels != null)
            {
                _resetLabels();
                return;
            }

            if (_axisModel.IsCustomLabels || !_axisModel.IsConnected || AxisSize <= 0)
                return;

            ClearLabels();

            // create grid from minimum to maximum, but ignore grid lines that are
            // too close to each other in which case the one closest to 0 wins.
            bool[] hasTextLabel;
            double maxVal = _axisModel.Maximum;
            double minVal = _axisModel.Minimum;
            bool isLog = _axisModel.IsLog;
            // The range used for labels is widened by the StartPosition and EndPosition
            // proportions so gridlines also cover the extra space an offset axis keeps at each
            // end.
            if (_axisModel.IsOffsetAxis && !_axisModel.IsLog)
            {
                // Offset axes have some extra space top and bottom to deal with data markers that go off the axis.
                var startProportion = axis.StartPosition / 100;
                var endProportion = 1 - axis.EndPosition / 100;
                var range = maxVal - minVal;
                maxVal += range * endProportion;
                minVal -= range * startProportion;
            }


            if (_axisModel.DisplayUnit == Unit.Count)
            {
                for (int i = (int)Math.Truncate(minVal); i <= maxVal; i++)
                {
                    var minor = i + 0.5;
                    if (minor > minVal)
                        AddMinorGridLine(minor);

                    AddLabel(i, i.ToString());
                }
            }
            else
            {
                PseudoBaseTenFloat[] gridlines;
                // The chooser returns candidate gridline values plus a flag for each one saying
                // whether it gets text. Values without text become minor gridlines.
                GridlineAndLabelChooser.AssignGridlinesAndLabels(minVal, maxVal, AxisSize, OverlappedLabels, isLog,
                    out gridlines, out hasTextLabel);

                var maxDigits = 0;

                for (var i = 0; i < gridlines.Length; i++)
                {
                    if (hasTextLabel[i])
                    {
                        // Default digit count for time-formatted labels, which report no digits of
                        // their own.
                        var digits = 3;
                        if (_axisModel.FormatAsTime && _axisModel.DisplayUnit == Unit.Time)
                        {
                            AddLabel(gridlines[i].Value, _axisModel.GetTimeAsString(gridlines[i].Value));
                        }
                        else
                        {
                            AddLabel(gridlines[i].Value, UnitServices.GetStringWithoutUnit(graph.UnitReferences.Value, gridlines[i], _axisModel.DisplayUnit, out digits));
                        }
                        maxDigits = Math.Max(maxDigits, digits);
                    }
                    else
                    {
                        AddMinorGridLine(gridlines[i].Value);
                    }
                }
                // The largest digit count among the labels, reused by GetStringValue so readouts
                // match the axis precision.
                MaxDigits = maxDigits;
            }
            AdjustForTitleLabelOverlap();
        }

        public int MaxDigits { get; private set; }

        /// <summary>
        /// Only vertical axes without custom labels are adjusted. The side margin becomes the
        /// widest displayed label plus the title band, and it is written only when it changes.
        /// </summary>
        internal void AdjustForTitleLabelOverlap()
        {
            // Trying to fix overlaping Y-axis labels when one axis has a negative sign    
            // Or the Y-Axis label has to many digits.

            if (Horizontal)
                return;

            if (_axisModel.IsCustomLabels)
                return;

            float maxWidth = 0;
            List<string> myStringArray = new List<string>();

            foreach (AxisLabel item in Labels)
            {
                int? exp;
                // Measures each label as DisplayValue draws it, with any exponent text appended,
                // so the margin fits the rendered width.
                string label = GetDisplayString(item.Text, out exp);
                if (exp != null)
                {
                    string expString = exp.ToString();
                    if (exp < 0)
                        expString += "-";
                    label += expString;
                }

                maxWidth = Math.Max(maxWidth, graph.MeasureString(label, Font).Width);
                myStringArray.Add(label);
            }

            var result = Math.Round(maxWidth + _titleHeight);
            var existing = IsRightAxis ? graph.Panel.MarginRight : graph.Panel.MarginLeft;
            if (existing != result)
            {
                // While the axis has no size yet, VERTICAL_BUFFER pixels are added to the margin.
                if (AxisSize == 0)
                    result += VERTICAL_BUFFER; // small buffer for non initialized graphs
                if (IsRightAxis && !_axisModel.IsCustomLabels)
                    graph.Panel.MarginRight = result;
                else
                    graph.Panel.MarginLeft = result;                
            }
        }

        /// <summary>
        /// Appends a value label with a gridline and no duplicate check; ResetLabels relies on it
        /// after clearing the list.
        /// </summary>
        internal void AddLabel(double val, string text)
        {
            _labels.Add(new AxisLabel(val, text, true, null));
        }

        /// <summary>
        /// A minor gridline is a label with empty text. DrawGridlines draws it with the light pen,
        /// and DrawValue gets no Position for it.
        /// </summary>
        void AddMinorGridLine(double val)
        {
            _labels.Add(new AxisLabel(val, string.Empty, true, null));
        }

        /// <summary>
        /// The font only changes for units where UnitServices allows font scaling.
        /// </summary>
        public void ChangeFont(Font font)
        {
            if (UnitServices.IsFontScalingAllowed(_axisModel.DisplayUnit))
                Font = font;
        }

        public Steema.TeeChart.Axis ChartAxis { get { return axis; } }
        public bool IsConnected { get { return _axisModel.IsConnected; } }
        public Font Font { get; private set; }
        readonly List<AxisLabel> _labels;
        public IEnumerable<AxisLabel> Labels { get { return _labels; } }
        public int LabelCount { get { return _labels.Count; } }
        public AxisLabel GetLabel(int index) { return _labels[index]; }

        /// <summary>
        /// Returns the existing label for an equal channel, so each channel gets only one label.
        /// </summary>
        public AxisLabel AddLabel(GraphChannel gc)
        {
            var found = _labels.FirstOrDefault(l => l.GraphChannel != null && l.GraphChannel.Equals(gc));
            if (found != null)
                return found;
            var label = new AxisLabel(gc);
            _labels.Add(label);
            return label;
        }

        /// <summary>
        /// Deduplicates by exact double equality of the value; when a label already exists, its
        /// text, gridline flag and tag are left unchanged.
        /// </summary>
        public AxisLabel AddLabel(double val, string text, bool hasGridline, object tag = null)
        {
            var found = _labels.FirstOrDefault(l => l.Value == val);
            if (found != null)
                return found;
            var label = new AxisLabel(val, text, hasGridline, tag);
            _labels.Add(label);
            return label;
        }

        /// <summary>
        /// Removes and disposes the first label bound to the channel, if any.
        /// </summary>
        public void RemoveLabel(GraphChannel graphChannel)
        {
            var found = _labels.FirstOrDefault(l => l.GraphChannel != null && l.GraphChannel.Equals(graphChannel));
            if (found != null)
            {
                _labels.Remove(found);
                found.Dispose();
            }
        }

        bool disposed;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup disconnects from the model and detaches the draw-label handler. A
        /// finalizer call (disposing false) only marks the object disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (_axisModel != null)
                        Disconnect();
                    if (axis != null)
                    {
                        axis.GetAxisDrawLabel -= axis_GetAxisDrawLabel;
                        axis = null;
                    }
                }
            }
            disposed = true;
        }

        /// <summary>
        /// Clears and disposes labels and unsubscribes every model event. Afterwards _axisModel is
        /// null, so members that read the model need a new Connect before use.
        /// </summary>
        internal void Disconnect()
        {
            ClearLabels();
            _axisModel.ConnectionChanged -= ModelConnectionChanged;
            _axisModel.AxisChanged -= GraphLayout_ValueChanged;
            _axisModel.TitleTextChanged -= TitleText_ValueChanged;
            _axisModel.TitleVisibleChanged -= TitleVisible_ValueChanged;

            // Mirrors ChangeFont: the font is dropped only for units whose font this axis may
            // scale.
            if (UnitServices.IsFontScalingAllowed(_axisModel.DisplayUnit))
                Font = null;

            _axisModel = null;
            _resetLabels = null;
        }

        ~Axis()
        {
            Dispose(false);
        }

        /// <summary>
        /// Pixel position of a value using the model's current range and the axis size.
        /// </summary>
        internal int CalcPosValue(double val)
        {
            return CalcPosValue(val, _axisModel.Minimum, _axisModel.Maximum, AxisSize);
        }

        /// <summary>
        /// Interpolates the value into the axis length, then measures from the start edge, or from
        /// the end edge for inverted horizontal axes. Non-inverted vertical axes count up from
        /// IEndPos because screen y grows downward.
        /// </summary>
        internal int CalcPosValue(double val, double min, double max, int axisSz)
        {
            var p = Interpolation.Value2GraphIdx(val, min, max, axisSz + 1, axis.Logarithmic);
            if (Horizontal)
            {
                if (!axis.Inverted)
                    return axis.IStartPos + p;
                return axis.IEndPos - p;
            }
            if (!axis.Inverted)
                return axis.IEndPos - p;
            return axis.IStartPos + p;
        }

        /// <summary>
        /// Pixel to value. When snapping is requested, a label whose position lies within 4 pixels
        /// wins and its exact value is returned; otherwise the chart axis does the conversion.
        /// </summary>
        public double CalcPosPoint(int pos, bool snapToGridline = false)
        {
            if (snapToGridline && _labels != null && _labels.Count > 0)
            {
                foreach(var l in _labels)
                {
                    var l_pos = Horizontal ? l.Position.X : l.Position.Y;
                    if (Math.Abs(l_pos - pos) < 4)
                        return l.Value;
                }
            }
            return axis.CalcPosPoint(pos);
        }

        /// <summary>
        /// Labels are disposed before the list is cleared because this list owns them.
        /// </summary>
        public void ClearLabels()
        {
            foreach (var item in Labels)
                item.Dispose();
            _labels.Clear();
        }

        /// <summary>
        /// Splits "mantissa e exponent" text for exponential notation. "1.5e3" returns "1.5×10"
        /// with exp 3 for superscript drawing. Exponents 0 and 1 are written out in full, so "2e1"
        /// becomes "20" and exp stays null.
        /// </summary>
        protected virtual string GetDisplayString(string value, out int? exp)
        {
            exp = null;
            if (!_axisModel.IsConnected || _axisModel.IsCustomLabels || !_axisModel.IsExponentialNotation)
                return value;

            var split = value.Split('e');
            // Text without an 'e' is returned unchanged with no exponent.
            if (split.Length == 1)
                return split[0];

            exp = Int32.Parse(split[1]);
            if (exp < 0 || exp > 1)
                return split[0] + "×10";

            exp = null;
            return double.Parse(value).ToString(CultureInfo.InvariantCulture);
        }

        public bool FixedOrigin
        {
            get { return _axisModel.IsConnected && _axisModel.IsSymmetrical; }
        }

        public int StartPos
        {
            get { return axis.IStartPos; }
        }

        public int EndPos
        {
            get { return axis.IEndPos; }
        }

        public bool Horizontal
        {
            get { return _axisModel.Horizontal; }
        }

        public int Position
        {
            get { return ChartAxis.Position; }
        }

        public double CenterValue
        {
            // Value under the middle pixel of the axis.
            get { return CalcPosPoint(axis.IStartPos + (axis.IEndPos - axis.IStartPos) / 2, false); }
        }

        public bool CursorSupport
        {
            get { return UnitServices.CanUseCursors(_axisModel.DisplayUnit); }
        }

        Rectangle _propButtonRect = Rectangle.Empty;
        bool _propButtonHightlight;
        /// <summary>
        /// Tracks whether the pointer is over the drop button and returns true only when the
        /// highlight state changes. It stays false until DrawAxis has placed the button.
        /// </summary>
        public bool SetHoverState(Point location)
        {
            bool result = false;
            bool newHover = false;
            if (!_propButtonRect.IsEmpty)
            {
                newHover = _propButtonRect.Contains(location);
                result = _propButtonHightlight != newHover;
            }
            _propButtonHightlight = newHover;
            return result;
        }

        /// <summary>
        /// Hit area of the axis. For a horizontal axis it is the strip below the plot down to the
        /// chart bottom. For a vertical axis it is the strip beside the plot, on the right only for
        /// a right axis with properties. Half the title height of slack is added along the axis.
        /// </summary>
        internal bool Contains(Point p)
        {
            float titlePad = _titleHeight/2;
            var r = graph.InnerRect;
            if (Horizontal)
            {
                if (p.X >= r.Left - titlePad && p.X <= r.Right + titlePad && // checking horizontal beyond grid lines
                    p.Y >= r.Bottom && p.Y <= graph.Chart.ChartBounds.Bottom)
                    return true;
            }
            else
            {
                if (p.Y >= r.Top-titlePad && p.Y <= r.Bottom+titlePad) // checking vertical beyond grid lines
                {
                    if (IsRightAxis && HasProperties)
                    {
                        if (p.X >= r.Right && p.X <= graph.Chart.ChartBounds.Right)
                            return true;
                    }
                    else if (p.X >= graph.Chart.ChartBounds.Left && p.X <= r.Left)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Draws the title and, when connected, gridlines and labels. DrawGridlines must come first
        /// because it computes the label positions that DrawValue uses. It then optionally draws
        /// the selection line and drop button.
        /// </summary>
        internal void DrawAxis(Graphics gr, bool drawAxisProps)
        {
            if (AxisSize <= 0)
                return;

            var sz = DrawTitle(gr);

            if (_axisModel.IsConnected)
            {
                DrawGridlines(gr);
                // Reserves 16 pixels beside the labels when any label carries a warning.
                var warningWidth = _labels.Any(l => l.Warning.Length > 0) ? 16 : 0;

                foreach (var label in Labels)
                {
                    if (!label.Position.IsEmpty)
                        DrawValue(gr, label, warningWidth);
                }
            }

            if (!drawAxisProps || !_axisModel.HasProperties)
                return;

            using (Pen p = new Pen(Color.Black, 2))
            {
                var drop = _propButtonHightlight ? StaticResources.ContextMenuFlyOutHighlight : StaticResources.ContextMenuFlyOut;

                // Half the title width, used to place the drop button just beyond the title text.
                var width = sz.IsEmpty ? 0 : (sz.Width / 2);
                var axisRect = graph.InnerRect;
                if (Horizontal)
                {
                    if (graph.SelectedAxis == this)
                        gr.DrawLine(p, axisRect.Left, axisRect.Bottom, axisRect.Right, axisRect.Bottom);

                    // In a locked project no button is placed, so _propButtonRect keeps its
                    // previous value.
                    if (!DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value)
                    {
                        // Horizontal button: just right of the centred title, vertically centred
                        // in the title band.
                        var x = (int)(AxisSize / 2 + StartPos + width);
                        var y = (int)(graph.ClientRectangle.Bottom - 2 - ((_titleHeight + drop.Height) / 2));
                        _propButtonRect = new Rectangle(x, y, drop.Width, drop.Height);
                        if (_propButtonHightlight)
                            gr.FillRectangle(SystemBrushes.ButtonHighlight, _propButtonRect);
                        if (graph.SelectedAxis == this)
                            gr.DrawImage(drop, x, y);
                    }
                }
                else
                {
                    if (IsRightAxis && !HasProperties)
                        return;

                    var x = IsRightAxis ? axisRect.Right : axisRect.Left;
                    if (graph.SelectedAxis == this)
                        gr.DrawLine(p, x, axisRect.Top, x, axisRect.Bottom);

                    if (!DalleVex.FenmeVio.State.Facade.OmManager.Instance.Statebase.ProjectLocked.Value)
                    {
                        // Vertical button: just above the centred title, horizontally centred in
                        // the title band on the axis's side.
                        var y = (int)((AxisSize / 2 + StartPos) - width - drop.Height);
                        float ix;
                        if (!IsRightAxis)
                        {
                            ix = ((graph.Chart.ChartBounds.Left) + 2 + ((_titleHeight - drop.Width) / 2));
                        }
                        else
                        {
                            ix = (graph.Chart.ChartBounds.Right - 2 - ((_titleHeight + drop.Width) / 2));
                        }

                        x = (int)ix;
                        _propButtonRect = new Rectangle(x, y, drop.Width, drop.Height);
                        if (_propButtonHightlight)
                            gr.FillRectangle(SystemBrushes.ButtonHighlight, _propButtonRect);
                        if (graph.SelectedAxis == this)
                            gr.DrawImage(drop, x, y);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the title centred along the axis in the title band and returns its measured size,
        /// or an empty size when there is no visible title.
        /// </summary>
        private SizeF DrawTitle(Graphics gr)
        {
            if (string.IsNullOrEmpty(_axisModel.Title) || !_axisModel.TitleVisible)
                return SizeF.Empty;

            var sz = TextRenderer.MeasureText(_axisModel.Title, Utility.LegendItemFont);

            Utility.SetDefaultTextRendering(gr, graph.Font.Size);
            if (Horizontal)
            {
                gr.DrawString(_axisModel.Title, graph.Font, SystemBrushes.WindowText, 
                    AxisSize/2 + axis.IStartPos, graph.Chart.ChartBounds.Bottom - (_titleHeight / 2) - 2, Utility.CenterCenterFormat);
            }
            else
            {
                // Vertical titles are rotated 270 degrees on the left and 90 degrees on the right
                // around the band centre, then drawn at the origin of the new transform. The
                // transform is reset afterwards so later drawing is not rotated.
                using (var m = new Matrix())
                {
                    var pos = IsRightAxis ? graph.Chart.ChartBounds.Right - (_titleHeight / 2) - 2 : graph.Chart.ChartBounds.Left + (_titleHeight / 2) + 2;
                    var point = new PointF(pos, AxisSize / 2 + axis.IStartPos);
                    var f = Utility.LegendItemFont;
                    var deg = IsRightAxis ? 90 : 270;
                    m.RotateAt(deg, point);
                    m.Translate(point.X, point.Y);
                    gr.Transform = m;
                    gr.DrawString(_axisModel.Title, f, SystemBrushes.WindowText, 0, 0, Utility.CenterCenterFormat);
                }

                gr.ResetTransform();
            }

            return sz;
        }

        void DrawGridlines(Graphics gr)
        {
            // set quality to high speed since we don't want gridlines to use too much processing
            var oldSmoothing = gr.SmoothingMode;
            gr.SmoothingMode = SmoothingMode.HighSpeed;
            var oldOffset = gr.PixelOffsetMode;
            gr.PixelOffsetMode = PixelOffsetMode.HighSpeed;
            var oldInterp = gr.InterpolationMode;
            gr.InterpolationMode = InterpolationMode.Low;

            double min = _axisModel.Minimum;
            double max = _axisModel.Maximum;

            // Gridlines are drawn for horizontal axes, the selected axis, or a left axis when no
            // vertical connected axis is selected. This keeps the two vertical axes from both
            // drawing grids.
            bool integratedLabels = Horizontal ||
                                    graph.SelectedAxis == this ||
                                    !IsRightAxis &&
                                        (graph.SelectedAxis == null ||
                                         graph.SelectedAxis.Horizontal ||
                                         !graph.SelectedAxis.IsConnected);

            using (var pathMajor = new GraphicsPath())
            {
                using (var pathMinor = new GraphicsPath())
                {
                    var altMajor = false;
                    var altMinor = false;
                    var axisSz = AxisSize;
                    var innerRect = graph.InnerRect;
                    foreach (var item in _labels)
                    {
                        Point start;
                        Point end;

                        // AddLine runs for every label, even when no gridlines are drawn, because
                        // it also sets the label's Position used by DrawValue.
                        AddLine(item, innerRect, axisSz, min, max, out start, out end);

                        if (integratedLabels)
                        {
                            if (start.IsEmpty && end.IsEmpty)
                                continue;

                            if (string.IsNullOrEmpty(item.Text))
                            {
                                // Each line joins the last one in the same path figure, so
                                // alternating the direction makes the joining segment run along
                                // the plot edge instead of across the plot.
                                pathMinor.AddLine(altMinor ? end : start, altMinor ? start : end);
                                altMinor = !altMinor;
                            }
                            else
                            {
                                pathMajor.AddLine(altMajor ? end : start, altMajor ? start : end);
                                altMajor = !altMajor;
                            }
                        }
                    }

                    // Minor lines are drawn with the light pen before the major lines.
                    gr.DrawPath(Utility.AP_GRIDPENLIGHT, pathMinor);
                }
                gr.DrawPath(Utility.AP_GRIDPEN, pathMajor);
            }

            // Restores the caller's rendering settings changed at the start.
            gr.SmoothingMode = oldSmoothing;
            gr.PixelOffsetMode = oldOffset;
            gr.InterpolationMode = oldInterp;
        }

        /// <summary>
        /// Computes a label's gridline endpoints and text position. It leaves both empty when the
        /// value is outside min..max, off the axis pixels or beyond the GDI range. Labels without a
        /// gridline keep their text position but get no line.
        /// </summary>
        void AddLine(AxisLabel item, Rectangle innerRect, int axisSz, double min, double max, out Point start, out Point end)
        {
            start = Point.Empty;
            end = Point.Empty;
            item.Position = Point.Empty;
            if (item.Value < min || item.Value > max)
                return;

            var p = CalcPosValue(item.Value, min, max, axisSz);

            // P can be beyond standard gdi bounds 32767 && Double.NaN --> error CS0220: The '&' operator with NaN
            // causes an OverflowException lets bail then catch the overflow. and ensure we don't overflow by screen bounding...
            if (p > axis.IEndPos || p < axis.IStartPos || !Trace.IsGdiRange(p))
                return;

            if (Horizontal)
            {
                // Text sits 2 pixels outside the plot on the axis's side; empty-text labels get no
                // position and are not drawn as values.
                if (!string.IsNullOrEmpty(item.Text))
                    item.Position = new Point(p, innerRect.Bottom + 2);

                start = new Point(p, innerRect.Top);
                end = new Point(p, innerRect.Bottom);
            }
            else if (IsRightAxis)
            {
                if (!string.IsNullOrEmpty(item.Text))
                    item.Position = new Point(innerRect.Right + 2, p);

                start = new Point(innerRect.Right, p);
                end = new Point(innerRect.Left, p);
            }
            else
            {
                if (!string.IsNullOrEmpty(item.Text))
                    item.Position = new Point(innerRect.Left - 2, p);
                start = new Point(innerRect.Left, p);
                end = new Point(innerRect.Right, p);
            }

            if (!item.HasGridline)
            {
                start = Point.Empty;
                end = Point.Empty;
            }
        }

        /// <summary>
        /// Draws one label at its computed position, with any exponent in a 0.75-size font: to the
        /// right of a horizontal label, or in front of a vertical label, which is then moved left
        /// by the exponent width.
        /// </summary>
        void DrawValue(Graphics gr, AxisLabel label, int warningWidth)
        {
            var x = label.Position.X;
            var y = label.Position.Y;

            Utility.SetDefaultTextRendering(gr, Font.Size);

            int? exp;
            string s = GetDisplayString(label.Text, out exp);

            int offset = 0;
            var size = gr.MeasureString(s, Font);
            if (exp != null)
            {
                using (var font = new Font(Font.FontFamily, Font.Size * 0.75f))
                {
                    var expFormat = Utility.NearNearFormat;
                    var expSz = gr.MeasureString(exp.ToString(), font);

                    var xpos = x;
                    if (Horizontal)
                    {
                        xpos = x + ((int) size.Width/2);
                    }
                    else
                    {
                        expFormat = Utility.FarFarFormat;
                        offset = (int)expSz.Width;
                    }

                    gr.DrawString(exp.ToString(), font, SystemBrushes.WindowText, xpos, y, expFormat);
                }
            }

            // The warning reserve shifts the text further left so there is room for the warning
            // icon.
            offset += warningWidth;

            if (!label.WarningIconRect.IsEmpty)
            {
                var rect = label.WarningIconRect;
                gr.DrawImage(StaticResources.TriangleWarning, rect);
            }

            if (_axisModel.IsCustomLabels)
            {
                // Custom label text is shortened with an ellipsis to fit the space left of its
                // position.
                s = graph.EllipseText(gr, Font, s, x - offset);
            }

            var halfWidth = (int) (size.Width/2);
            // A label that would cross the left edge or the chart's right bound is not drawn, and
            // its DrawingRect stays unchanged.
            if (x - halfWidth < 0 || x + halfWidth > graph.Chart.ChartBounds.Right)
                return;
            gr.DrawString(s, Font, SystemBrushes.WindowText, x - offset, y, stringFormat);
            // Hit rectangle from the left edge up to the label's x, centred on the text line.
            label.DrawingRect = new Rectangle(0, y - (int)(size.Height / 2), x, (int) size.Height);
        }

        /// <summary>
        /// Formats a value at the axis's current label precision (MaxDigits).
        /// </summary>
        public string GetStringValue(double val, bool withUnit = false)
        {
            return _axisModel.GetStringValue(val, withUnit, MaxDigits);
        }

        /// <summary>
        /// Text for the value under a pixel, without snapping to gridlines.
        /// </summary>
        public string PointToValueString(int loc)
        {
            var x = CalcPosPoint(loc, false);
            return GetStringValue(x); // Converting value to string in current format
        }

        /// <summary>
        /// Strict bounds: the end pixels themselves count as outside.
        /// </summary>
        public bool InRange(int location)
        {
            return location < EndPos && location > StartPos;
        }

        public void AddZoomedChanges(List<StatebaseChange> changes, bool zoomed)
        {
            if (_axisModel.IsConnected)
                _axisModel.AddZoomedChanged(changes, zoomed);
        }

        /// <summary>
        /// Opens the axis menu when the point is inside the axis area. With dropButton set it must
        /// also be on the drop button, and the menu then opens below that button. It returns false
        /// for a right axis without properties.
        /// </summary>
        internal bool ShowContextMenu(Point position, bool dropButton)
        {
            if (IsRightAxis && !_axisModel.HasProperties)
                return false;

            if (Contains(position))
            {
                if (!dropButton || _propButtonRect.Contains(position))
                {
                    Utility.AxisMenu.ShowMenu(_result, graph, _axisModel, 
                        dropButton ? new Point(_propButtonRect.Left, _propButtonRect.Bottom) : position);
                    return true;
                }
            }

            return false;
        }

        public double Minimum { get { return _axisModel.Minimum; } }
        public double Maximum { get { return _axisModel.Maximum; } }

        public Unit DisplayUnit { get { return _axisModel.DisplayUnit; } }

        public bool IsLog { get { return _axisModel.IsLog; } }

        public bool HasProperties { get { return _axisModel.HasProperties; } }

        public bool ToggleRefresh { get { return _axisModel.ToggleRefresh; } }

        /// <summary>
        /// One point per pixel including both ends, or 800 while the size is unknown.
        /// </summary>
        public int MaximumGraphPoints()
        {
            if (AxisSize != 0)
                return AxisSize + 1;
            return 800; //if not yet connected then use a reasonable default.
        }

        /// <summary>
        /// True when the value's pixel position lies within offset pixels of pt. NaN or infinite
        /// values and any failure in the conversion give false.
        /// </summary>
        public bool HitTest(double val, int pt, int offset)
        {
            if (CoreUtils.IsNanOrInfinity(val))
                return false;

            try
            {
                double cursorPos = CalcPosValue(val);
                double difference = Math.Abs(cursorPos - pt);
                return (difference <= offset);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
