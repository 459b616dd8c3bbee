/*
 * Draws one channel of digital metadata as a horizontal band at the channel's y position, with one
 * sample per x-axis step. AddValue appends each reading's value for the chosen field together with
 * its validity, timed-out and unlocked flags, and Clear empties them. Draw turns consecutive
 * samples into segments: event fields get a diamond per valid sample, and other fields get
 * bus-style shapes that narrow to a point where the value changes, followed by one label per run
 * of equal values. The trace brush colour is swapped for each segment and then restored, and
 * ValueRect records the band area last drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalleVex.FenmeVio.Graphs
{
    internal class MetaDataTrace : Trace
    {
        #region Class TransitionValues

        private class TransitionValues
        {
            /// <summary>
            /// A timed-out reading counts as valid even when its state is not Valid; Unlocked
            /// depends on the state alone.
            /// </summary>
            public TransitionValues(string fieldValue,
                                                    DalleVex.Om.DigitalMetaData.MetaDataState state,
                                                    bool timedOut)
            {
                FieldValue = fieldValue;
                IsValid = timedOut || state == DalleVex.Om.DigitalMetaData.MetaDataState.Valid;
                TimedOut = timedOut;
                Unlocked = state == DalleVex.Om.DigitalMetaData.MetaDataState.Unlocked;
            }

            public string FieldValue { get; private set; }

            public bool IsValid { get; private set; }

            public bool TimedOut { get; private set; }

            public bool Unlocked { get; private set; }
        }

        #endregion Class TransitionValues

        protected readonly Axis xaxis;
        protected readonly Axis yaxis;
        /// <summary>
        /// Y-axis value of the band's centre, taken from the channel number.
        /// </summary>
        private readonly double yval;
        /// <summary>
        /// Shared by all label text; DrawLabel recolours it for each label and Dispose releases it.
        /// </summary>
        private SolidBrush _labelBrush;
        /// <summary>
        /// One entry per reading, in arrival order; an entry's index is its x-axis position.
        /// </summary>
        private readonly List<TransitionValues> values;

        public MetaDataTrace(
            Steema.TeeChart.Chart chart
            , DalleVex.FenmeVio.UserModel.Results.GraphChannel gc
            , Axis xaxis
            , Axis yaxis
            , DalleVex.API.MetadataField? field)
            : base(gc, new HBarSeries(chart, gc.Channel))
        {
            Metadata = field;
            values = new List<TransitionValues>();
            this.xaxis = xaxis;
            this.yaxis = yaxis;
            yval = gc.Channel;
            _labelBrush = new SolidBrush(Color.Black);
        }

        public DalleVex.API.MetadataField? Metadata { get; set; }

        public override void Clear()
        {
            base.Clear();
            values.Clear();
        }

        private int BarHeight(int height)
        {
            // Divides the plot height by the y range plus 5, so each channel band stays thinner
            // than one y step. For example, 400 pixels over a range of 0 to 15 gives bars 20
            // pixels high.
            return height / (int)(yaxis.Maximum - yaxis.Minimum + 5);
        }

        internal void Draw(
            Graphics g
            , Rectangle graphRect
            , Font fnt
            , DalleVex.Om.Common.SelectedState selected)
        {
            if (values == null || values.Count == 0)
            {
                return;
            }

            // These are the x pixels of the axis range; when they collapse or invert there is
            // nowhere to draw.
            var center = yaxis.ChartAxis.CalcPosValue(yval);
            var left = xaxis.ChartAxis.CalcPosValue(xaxis.Minimum);
            var right = xaxis.ChartAxis.CalcPosValue(xaxis.Maximum);
            if (left >= right)
            {
                return;
            }
            var height = BarHeight(graphRect.Height);
            var top = center - height / 2;
            var bottom = center + height / 2;
            // Form the inner region - all drawing occurs in this region
            ValueRect = new Rectangle(left
                                                  , top
                                                  , right - left
                                                  , bottom - top);

            // Segment i spans x values i to i+1, so n samples make n-1 segments, and the last
            // sample only closes the segment before it.
            for (var i = 0; i < values.Count - 1; i++)
            {
                var s = xaxis.ChartAxis.CalcPosValue(i);
                var s2 = xaxis.ChartAxis.CalcPosValue(i + 1);
                // Edges mark where the value changes. The left edge compares with the previous
                // sample, and the right edge is suppressed when the next sample timed out.
                var hasEdgeLeft = i != 0 && values[i - 1].FieldValue != values[i].FieldValue;
                var hasEdgeRight = false;
                if (i < (values.Count - 1) && !values[i + 1].TimedOut)
                {
                    hasEdgeRight = values[i + 1].FieldValue != values[i].FieldValue;
                }
                var savedColor = TraceBrush.Color;
                // Unlocked samples of an Unknown field are filled dark red and invalid samples are
                // left transparent. The brush colour is restored after the segment is drawn.
                if (Metadata.HasValue
                        && Metadata == DalleVex.API.MetadataField.Unknown
                        && values[i].Unlocked)
                {
                    savedColor = Color.DarkRed;
                }
                else if (!values[i].IsValid)
                {
                    savedColor = Color.Transparent;
                }

                var curColor = TraceBrush.Color;
                TraceBrush.Color = savedColor;
                {
                    // Event fields mark only valid samples, with a diamond at the start of the
                    // segment; other fields draw a transition shape for every segment.
                    if (Metadata.HasValue
                           && DalleVex.Om.DigitalMetaData.MetaDataGroups.IsEvent(Metadata.Value))
                    {
                        if (values[i].IsValid)
                        {
                            DrawEvent(g, s, s2, center, height);
                        }
                    }
                    else
                    {
                        DrawTransition(g, s, s2, center, height, hasEdgeLeft, hasEdgeRight);
                    }
                }
                TraceBrush.Color = curColor;
            }

            // Labels are drawn for non-event fields only, after all segments, so the text lies on
            // top of the fill.
            if (Metadata.HasValue
                    && !DalleVex.Om.DigitalMetaData.MetaDataGroups.IsEvent(Metadata.Value))
            {
                DrawLabels(g, fnt, ValueRect, height, selected);
            }
        }

        protected internal Rectangle ValueRect { get; private set; }

        private void DrawLabels(
            Graphics g
            , Font fnt
            , Rectangle rect
            , int height
            , DalleVex.Om.Common.SelectedState selected)
        {
            // Walks the visible samples in runs of equal value and draws one label across each
            // run; i jumps to the end of the run. For example, values A, A, B give a label for A
            // over 0 to 2 and one for B over 2 to 3.
            var left = (int)Math.Max(0, xaxis.Minimum);
            for (int limit = (int)Math.Min(xaxis.Maximum + 1, values.Count), i = left; i < limit; i++)
            {
                // Find rightmost edge
                var right = GetRightmostTransition(i, limit);
                var unlocked = values[i].Unlocked && Metadata.HasValue && Metadata == DalleVex.API.MetadataField.Unknown;
                DrawLabel(g, rect, fnt, height, left, right, values[i].FieldValue, unlocked, selected);
                left = right;
                i = right - 1;
            }
        }

        private int GetRightmostTransition(int valueIndex, int boundary)
        {
            // Returns the index of the first later sample whose value differs, or the boundary if
            // the run reaches it.
            var val = values[valueIndex].FieldValue;
            for (var i = valueIndex + 1; i < boundary; i++)
            {
                if (values[i].FieldValue != val)
                {
                    return i;
                }
            }
            return boundary;
        }

        private void DrawLabel(
            Graphics g
            , Rectangle rect
            , Font fnt
            , int height
            , int left
            , int right
            , string val
            , bool unlocked
            , DalleVex.Om.Common.SelectedState selected)
        {
            // Clip the transition to the inner rectangle - this allow us to put labels to the left/right of a graph and have it be clipped
            var leftPx = Math.Max(xaxis.ChartAxis.CalcPosValue(left), rect.Left) + height / 4;
            var rightPx = Math.Min(xaxis.ChartAxis.CalcPosValue(right), Math.Min(rect.Right, xaxis.ChartAxis.CalcPosValue(values.Count - 1))) - height / 4;
            var width = rightPx - leftPx - 8; //Pad by 8 pixels for easier readability

            if (val == null)
            {
                return;
            }
            var isSelected = (selected == DalleVex.Om.Common.SelectedState.Highlighted);
            Font unlockedFont = fnt;
            // Unlocked labels are bold and white so they read against the dark red fill;
            // highlighted traces use lighter shades.
            if (unlocked)
            {
                _labelBrush.Color = isSelected ? Color.WhiteSmoke : Color.White;
                unlockedFont = new Font(fnt, FontStyle.Bold);
            }
            else
            {
                _labelBrush.Color = isSelected ? Color.Gray : Color.Black;
            }

            var sz = g.MeasureString(val, unlockedFont).ToSize();
            var truncated = false;
            // Removes one character at a time, measuring with the ellipsis attached, until the
            // text fits. If nothing is left, no ellipsis is added.
            while (sz.Width > width && val.Length > 0)
            {
                val = val.Substring(0, val.Length - 1);
                sz = g.MeasureString(val + "...", unlockedFont).ToSize();
                truncated = true;
            }
            if (truncated && val.Length > 0)
            {
                val += "...";
            }

            var top = yaxis.ChartAxis.CalcPosValue(yval);
            // Centres the text between the clipped ends and on the band's centre line.
            var x = leftPx + (rightPx - leftPx - sz.Width) / 2;
            var y = top - sz.Height / 2;
            g.DrawString(val, unlockedFont ?? fnt, _labelBrush, x, y);
            if (unlocked)
            {
                // The bold font is created for each label, so it is released right after drawing.
                unlockedFont.Dispose();
            }
        }

        private void DrawEvent(Graphics g, int left, int right, int center, int height)
        {
            var top = center - height / 2;
            var bottom = center + height / 2;

            // The diamond's half-width is a quarter of the smaller of the bar height and the
            // segment width. For example, a height of 20 and a 40-pixel segment give 5, so the
            // diamond spans 10 pixels centred on the segment's start.
            var shaft = Math.Min(height, right - left) / 4;

            int x = left - shaft;
            int x2 = left;
            int x3 = left + shaft;

            var polygon = new[]
                                {
                                        new[]
                                        {
                                                new Point(x, center)
                                                ,new Point(x2, top)
                                                ,new Point(x3, center)
                                                ,new Point(x2, bottom)
                                                ,new Point(x, center)
                                        }
                                };
            DrawPath(g, polygon);
        }

        private void DrawTransition(
            Graphics g
            , int left
            , int right
            , int center
            , int height
            , bool leftTransition
            , bool rightTransition)
        {
            var top = center - height / 2;
            var bottom = center + height / 2;

            // The same quarter-size inset forms the taper at each end.
            var shaft = Math.Min(height, right - left) / 4;

            int x = left;
            int x2 = left + shaft;
            int x3 = right - shaft;
            int x4 = right;
            // Skipped only when both ends lie left of the drawing surface.
            if (x < 0 && x4 < 0)
            {
                return;
            }

            // The top and bottom edges are built as two polylines. Each end drops to the centre
            // line where there is a transition, giving the pointed shape, and stays square
            // otherwise.
            var polygon = new[]
                                {
                                        new[]
                                        {
                                                new Point(x, leftTransition ? center : top)
                                                ,new Point(x2, top)
                                                ,new Point(x3, top)
                                                ,new Point(x4, rightTransition ? center : top)
                                        }
                                        , new[]
                                        {
                                                new Point(x4, rightTransition ? center : bottom)
                                                ,new Point(x3, bottom)
                                                ,new Point(x2, bottom)
                                                ,new Point(x, leftTransition ? center : bottom)
                                        }
                                };
            DrawPath(g, polygon);
        }

        private void DrawPath(Graphics g, Point[][] points)
        {
            // Both polylines are added to one figure, so the fill joins them into a closed shape.
            using (var gp = new GraphicsPath(FillMode.Winding))
            {
                foreach (var t in points)
                {
                    gp.AddLines(t);
                }
                g.FillPath(TraceBrush, gp);
            }
            // Only the lines within each polyline are stroked. Square ends therefore get no
            // outline, and neighbouring segments with equal values look continuous.
            foreach (var t in points)
            {
                for (var i = 0; i < t.Length - 1; i++)
                {
                    g.DrawLine(TracePen, t[i], t[i + 1]);
                }
            }
        }

        internal void AddValue(DalleVex.Om.DigitalMetaData.DigitalMetaDataReading result)
        {
            // Readings are ignored until a field is chosen.
            if (!Metadata.HasValue)
            {
                return;
            }
            string fieldValue;
            var state = result.GetValue(Metadata.Value, out fieldValue);
            values.Add(new TransitionValues(fieldValue, state, result.TimedOut));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _labelBrush?.Dispose();
            _labelBrush = null;
        }
    }
}
