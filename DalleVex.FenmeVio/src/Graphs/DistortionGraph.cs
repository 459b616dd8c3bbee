/*
 * Shows one bar per trace for the selected channel, using either harmonic or Om readings.
 * OnUpdateData picks an update path from the datum type of the latest reading. Each path filters
 * the visible traces to currentChannel, pushes values into the bars, rebuilds the horizontal axis
 * labels and then invalidates the control. The repaint runs DrawTraces, which draws the same
 * filtered bars and records their rectangles in valueRects for GetTraceAtPoint.
 */
namespace DalleVex.FenmeVio.Graphs
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;

    using DalleVex.FenmeVio.UserModel;
    using DalleVex.Om.Common;

    using Steema.TeeChart;
    using DalleVex.FenmeVio.UserModel.Results;

    internal class DistortionGraph : Graph
    {
        /// <summary>
        /// Hit-test cache rebuilt on every DrawTraces pass, so GetTraceAtPoint only sees bars from
        /// the most recent paint and returns nothing before the first one.
        /// </summary>
        private readonly List<Tuple<DistortionBarTrace, Rectangle>> valueRects = new List<Tuple<DistortionBarTrace, Rectangle>>();

        /// <summary>
        /// Channel whose bars are updated, drawn and hit-tested; it is 0 until UpdateDisplayChannel
        /// sets it.
        /// </summary>
        private int currentChannel;

        public DistortionGraph()
        {
            this.InitializeComponent();
            // InitializeComponent sets the margin units to pixels, so this right margin is 10
            // pixels.
            this.Panel.MarginRight = 10;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Drops the cached trace and rectangle pairs so the list no longer refers to the
                // traces after disposal.
                this.valueRects.Clear();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives every axis a manual range with no ticks, titles or automatic labels, turns off 3D,
        /// zoom and panning, and hides the back and bottom walls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Aspect.ColorPaletteIndex = 0;
            this.Aspect.SmoothingMode = SmoothingMode.HighSpeed;
            this.Aspect.View3D = false;
            this.Aspect.ZOffset = 0D;
            this.Aspect.ZoomText = false;
            this.Axes.Bottom.Automatic = false;
            this.Axes.Bottom.AutomaticMaximum = false;
            this.Axes.Bottom.AutomaticMinimum = false;
            this.Axes.Bottom.AxisPen.Visible = false;
            this.Axes.Bottom.Grid.Color = Color.LightGray;
            this.Axes.Bottom.Grid.Style = DashStyle.Solid;
            this.Axes.Bottom.Grid.Transparency = 40;
            this.Axes.Bottom.Grid.Visible = false;
            this.Axes.Bottom.Labels.OnAxis = false;
            this.Axes.Bottom.Labels.Separation = 50;
            this.Axes.Bottom.Labels.Style = AxisLabelStyle.None;
            this.Axes.Bottom.Labels.ValueFormat = "";
            this.Axes.Bottom.Maximum = 0D;
            this.Axes.Bottom.Minimum = 0D;
            this.Axes.Bottom.MinorTicks.Visible = false;
            this.Axes.Bottom.TickOnLabelsOnly = false;
            this.Axes.Bottom.Ticks.Visible = false;
            this.Axes.Bottom.Title.Visible = false;
            this.Axes.Depth.Automatic = false;
            this.Axes.Depth.AutomaticMaximum = false;
            this.Axes.Depth.AutomaticMinimum = false;
            this.Axes.Depth.AxisPen.Visible = false;
            this.Axes.Depth.Grid.Visible = false;
            this.Axes.Depth.Labels.OnAxis = false;
            this.Axes.Depth.Labels.Style = AxisLabelStyle.None;
            this.Axes.Depth.Maximum = 0D;
            this.Axes.Depth.Minimum = 0D;
            this.Axes.Depth.Ticks.Visible = false;
            this.Axes.Depth.Title.Visible = false;
            this.Axes.Depth.Visible = true;
            this.Axes.DepthTop.Automatic = false;
            this.Axes.DepthTop.AutomaticMaximum = false;
            this.Axes.DepthTop.AutomaticMinimum = false;
            this.Axes.DepthTop.AxisPen.Visible = false;
            this.Axes.DepthTop.Grid.Visible = false;
            this.Axes.DepthTop.Labels.OnAxis = false;
            this.Axes.DepthTop.Labels.Style = AxisLabelStyle.None;
            this.Axes.DepthTop.Maximum = 0D;
            this.Axes.DepthTop.Minimum = 0D;
            this.Axes.DepthTop.Ticks.Visible = false;
            this.Axes.DepthTop.Title.Visible = false;
            this.Axes.Left.Automatic = false;
            this.Axes.Left.AutomaticMaximum = false;
            this.Axes.Left.AutomaticMinimum = false;
            this.Axes.Left.AxisPen.Visible = false;
            this.Axes.Left.Grid.Color = Color.LightGray;
            this.Axes.Left.Grid.Style = DashStyle.Solid;
            this.Axes.Left.Grid.Transparency = 40;
            this.Axes.Left.Grid.Visible = false;
            this.Axes.Left.Labels.OnAxis = false;
            this.Axes.Left.Labels.Separation = 30;
            this.Axes.Left.Labels.Style = AxisLabelStyle.None;
            this.Axes.Left.Labels.ValueFormat = "";
            this.Axes.Left.Maximum = 0D;
            this.Axes.Left.Minimum = 0D;
            this.Axes.Left.MinorTicks.Visible = false;
            this.Axes.Left.TickOnLabelsOnly = false;
            this.Axes.Left.Ticks.Visible = false;
            this.Axes.Left.Title.Visible = false;
            this.Axes.Right.Automatic = false;
            this.Axes.Right.AutomaticMaximum = false;
            this.Axes.Right.AutomaticMinimum = false;
            this.Axes.Right.AxisPen.Visible = false;
            this.Axes.Right.Grid.Style = DashStyle.Solid;
            this.Axes.Right.Grid.Transparency = 40;
            this.Axes.Right.Grid.Visible = false;
            this.Axes.Right.Labels.OnAxis = false;
            this.Axes.Right.Labels.Separation = 30;
            this.Axes.Right.Labels.Style = AxisLabelStyle.None;
            this.Axes.Right.Labels.ValueFormat = "";
            this.Axes.Right.Maximum = 0D;
            this.Axes.Right.Minimum = 0D;
            this.Axes.Right.MinorTicks.Visible = false;
            this.Axes.Right.TickOnLabelsOnly = false;
            this.Axes.Right.Ticks.Visible = false;
            this.Axes.Right.Title.Visible = false;
            this.Axes.Right.Visible = false;
            this.Axes.Top.Automatic = false;
            this.Axes.Top.AutomaticMaximum = false;
            this.Axes.Top.AutomaticMinimum = false;
            this.Axes.Top.AxisPen.Visible = false;
            this.Axes.Top.Grid.Style = DashStyle.Solid;
            this.Axes.Top.Grid.Transparency = 40;
            this.Axes.Top.Grid.Visible = false;
            this.Axes.Top.Labels.OnAxis = false;
            this.Axes.Top.Labels.Style = AxisLabelStyle.None;
            this.Axes.Top.Labels.Visible = false;
            this.Axes.Top.Maximum = 0D;
            this.Axes.Top.Minimum = 0D;
            this.Axes.Top.PositionUnits = PositionUnits.Pixels;
            this.Axes.Top.Ticks.Visible = false;
            this.Axes.Top.Title.Visible = false;
            this.Axes.Top.Visible = false;
            this.Header.Font.Brush.Color = Color.Black;
            this.Panel.Brush.Gradient.Direction = LinearGradientMode.Horizontal;
            this.Panel.Brush.Gradient.EndColor = SystemColors.ControlLight;
            this.Panel.Brush.Gradient.SigmaFocus = 0F;
            this.Panel.Brush.Gradient.SigmaScale = 0F;
            this.Panel.Brush.Gradient.StartColor = SystemColors.ControlLightLight;
            this.Panel.Brush.Gradient.UseMiddle = false;
            this.Panel.MarginUnits = PanelMarginUnits.Pixels;
            this.Panning.Allow = ScrollModes.None;
            this.Walls.Back.Brush.Color = SystemColors.Window;
            this.Walls.Back.Brush.Gradient.Visible = false;
            this.Walls.Back.Visible = false;
            this.Walls.Bottom.Visible = false;
            this.Zoom.Allow = false;

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only the vertical axis can be selected; a point anywhere else, including on the
        /// horizontal axis, yields null.
        /// </summary>
        protected override Axis SelectAxis(Point location)
        {
            if (this.InternalYAxis.Contains(location))
            {
                return this.InternalYAxis;
            }

            return null;
        }

        internal override Trace CreateTrace(GraphChannel graphChannel)
        {
            // Every trace this graph creates is a DistortionBarTrace, which the foreach loops
            // below depend on when they cast items from VisibleTraces.
            return new DistortionBarTrace(this.Chart, graphChannel, 2);
        }

        /// <summary>
        /// This only stores the channel; the bars change on the next data update or repaint.
        /// </summary>
        internal override void UpdateDisplayChannel(int channel)
        {
            this.currentChannel = channel;
        }

        internal override void OnUpdateData()
        {
            base.OnUpdateData();

            Data data = this.LatestReading;
            // Any datum type other than Om or Harm throws, so a new type must be added here before
            // it can reach this chart.
            switch (data.DatumType)
            {
                case DatumType.Om:
                    this.UpdateOmData();
                    break;
                case DatumType.Harm:
                    this.UpdateHarmData();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void UpdateHarmData()
        {
            // The query is deferred, so it runs again in whichever loop below enumerates it and
            // reads currentChannel at that moment.
            var visibleTraces = this.VisibleTraces.Where(t => t.Channel == this.currentChannel);
            var harm = this.LatestReading?.AsHarmonic();
            // Without a harmonic result for the selected channel, the bars of that channel are
            // cleared and the axis labels are left as they were.
            if (harm != null && harm.Length > this.currentChannel)
            {
                this.InternalXAxis.ClearLabels();

                foreach (DistortionBarTrace trace in visibleTraces)
                {
                    // Traces whose Index has no matching label are skipped and keep their previous
                    // value.
                    if (harm.XLabels.Count > trace.Index)
                    {
                        var xLabel = harm.XLabels[trace.Index];
                        // The value is converted to the Y axis display unit with the shared unit
                        // references. The bar is placed at the label's Position rather than at its
                        // Index, and the IsFund flag is passed along.
                        trace.UpdateValue(
                              harm.GetYValue(trace.Channel, trace.Index, this.InternalYAxis.DisplayUnit, this.unitReferences.Value),
                              xLabel.Position,
                              xLabel.IsFund);

                        // Inactive harmonics still get their bar value updated but receive no axis
                        // label.
                        if (harm.IsActive(trace.Channel, trace.Index))
                        {
                            this.InternalXAxis.AddLabel(xLabel.Position, xLabel.Text, true);
                        }
                    }
                }

                // Runs once after all labels are added, so the overlap check sees the final set of
                // labels.
                this.InternalXAxis.AdjustForTitleLabelOverlap();
            }
            else
            {
                foreach (DistortionBarTrace trace in visibleTraces)
                {
                    trace.Clear();
                }
            }

            // Both branches reach this call, so a repaint follows even when the bars were only
            // cleared.
            this.Invalidate();
        }

        private void UpdateOmData()
        {
            var visibleTraces = this.VisibleTraces.Where(t => t.DataInfo.Channel == this.currentChannel);
            // Labels are cleared even when there is no reading, so a missing reading leaves an
            // empty axis while bars keep their last values.
            this.InternalXAxis.ClearLabels();

            var omCollection = this.LatestReading?.AsXY();
            if (omCollection != null)
            {
                // Both axis display units are applied in one conversion. The loop counts the
                // selected channel's X values but reads YValues at the same index. For example,
                // with 3 X values, bars with Index 0, 1 and 2 get YValues[0] to YValues[2] and the
                // labels 1, 2 and 3.
                var convertedCollection = omCollection.GetConvertedCollection(this.InternalXAxis.DisplayUnit, this.InternalYAxis.DisplayUnit, this.unitReferences.Value);
                for (var i = 0; i < convertedCollection[this.currentChannel].XValues.Length; i++)
                {
                    // The lambda below captures this per-iteration copy rather than the shared
                    // loop variable i.
                    var idx = i;
                    var point = convertedCollection[this.currentChannel].YValues[i];
                    // Bars are matched to readings by Index; a reading with no bar of that index
                    // still gets an axis label but nothing is drawn for it.
                    if (visibleTraces.FirstOrDefault(t => t.Index == idx) is DistortionBarTrace bar)
                    {
                        // The position is the loop index, and Om bars never carry the fundamental
                        // flag.
                        bar.UpdateValue(point, idx, false);
                    }

                    // Labels are one-based while positions are zero-based, so the bar at position
                    // 0 is labelled "1".
                    this.InternalXAxis.AddLabel(idx, (idx + 1).ToString());
                }
            }

            this.InternalXAxis.AdjustForTitleLabelOverlap();
            this.Invalidate();
        }

        protected override void DrawTraces(Graphics gr)
        {
            // The base drawing runs first, so the bars are painted over whatever it draws.
            base.DrawTraces(gr);

            // Clearing before the loop keeps only the bars from this paint. If the channel has no
            // visible traces, the cache stays empty and every hit test returns null.
            this.valueRects.Clear();

            var visibleTraces = this.VisibleTraces.Where(t => t.DataInfo.Channel == this.currentChannel);

            foreach (DistortionBarTrace trace in visibleTraces)
            {
                trace.Draw(gr, this.GetSelectedState(trace.graphChannel), true);
                // ValueRect is read right after this trace's Draw call and paired with the trace
                // for GetTraceAtPoint.
                this.valueRects.Add(new Tuple<DistortionBarTrace, Rectangle>(trace, trace.ValueRect));
            }
        }

        public override Trace GetTraceAtPoint(Point point)
        {
            // When bar rectangles overlap, the trace drawn first wins, because FirstOrDefault
            // follows the order they were added in DrawTraces.
            return this.valueRects.Where(rect => rect.Item2.Contains(point)).Select(rect => rect.Item1).FirstOrDefault();
        }
    }
}
