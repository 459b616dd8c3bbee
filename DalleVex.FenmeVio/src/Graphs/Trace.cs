/*
 * Wraps one graph channel and its chart series, and owns a pen and brush that are reused for every
 * draw. The constructor copies the channel's color and label onto the series. Draw picks an alpha
 * from the selection state and limit status, recolors the shared pen and brush, and has the series
 * paint with them. It then recolors them again for DrawLimit, which does nothing unless a subclass
 * overrides it. Dispose releases the series' internals, the pen and the brush, raises Disposing,
 * and then drops the channel reference.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Steema.TeeChart.Styles;
using Pen = System.Drawing.Pen;
using Color = System.Drawing.Color;

namespace DalleVex.FenmeVio.Graphs
{
    abstract class Trace : MarshalByRefObject, IDisposable
    {
        readonly TraceSeries series;

        internal GraphChannel graphChannel;

        internal DataChannelInfo DataInfo => graphChannel.DataInfo;

        Pen _pen;
        SolidBrush _brush;
        bool disposed;

        /// <summary>
        /// Kept newest first and without duplicates by AddSelectedColor.
        /// </summary>
        List<Color> _selectedColors = new List<Color>();
        public List<Color> SelectedColors
        {
            get
            {
                // The getter adds the channel color to an empty list, so a read never returns an
                // empty list.
                if (_selectedColors.Count == 0)
                {
                    _selectedColors.Add(graphChannel.Color);
                }
                return _selectedColors;
            }
        }

        /// <summary>
        /// Builds a new list with the new color first, then the old entries minus duplicates. For
        /// example, [A, B] plus B gives [B, A]. The field is replaced, so a list fetched earlier
        /// through SelectedColors does not see the change.
        /// </summary>
        public void AddSelectedColor(Color color)
        {
            var colorList = new List<Color> { color };
            foreach (var c in _selectedColors)
            {
                if (!colorList.Contains(c)) colorList.Add(c);
            }
            _selectedColors = colorList;
        }
        public bool IsRightAxis => graphChannel.IsSecondary;

        protected Trace(GraphChannel gc, TraceSeries s)
        {
            series = s;
            graphChannel = gc;
            // Hides the series' point marks.
            series.Marks.Visible = false;
            series.Color = graphChannel.Color;
            series.Title = graphChannel.Label;

            // The pen and brush colors set here are overwritten on every Draw. Only the join, dash
            // style and width set here persist.
            _pen = new Pen(gc.Color)
            {
                MiterLimit = 0.5f,
                LineJoin = LineJoin.MiterClipped,
                DashStyle = gc.LineStyle,
                Width = gc.LineWidth,
            };

            // Alpha 128 makes the fill half transparent until Draw sets its own alpha.
            _brush = new SolidBrush(Color.FromArgb(128, gc.Color));
        }

        /// <summary>
        /// The DataSet that this Trace wraps.
        /// </summary>
        internal DataSet TraceDataSet => graphChannel.DataSet;

        /// <summary>
        /// The vertical axis.
        /// </summary>
        internal VerticalAxis VertAxis => series.VertAxis;

        public override string ToString()
        {
            return graphChannel.Label;
        }

        /// <summary>
        /// The chart series rendered for this trace.
        /// </summary>
        public TraceSeries Series => series;

        /// <summary>
        /// Clears the chart series.
        /// </summary>
        public virtual void Clear()
        {
            // Calls series.Clear only when the series holds points.
            if (series.Count > 0)
            {
                series.Clear();
            }
        }

        /// <summary>
        /// The display name for this trace.
        /// </summary>
        public string Name
        {
            get { return graphChannel.Label; }
            // The new label goes to the channel, but series.Title keeps the label copied in the
            // constructor.
            set { graphChannel.Label = value; }
        }

        /// <summary>
        /// The color with which this trace is rendered.
        /// </summary>
        internal virtual Color TraceColor => graphChannel.Color;

        /// <summary>
        /// Returns the embedded channel index.
        /// </summary>
        public int Channel => graphChannel.Channel;

        /// <summary>
        /// Returns the embedded channel index number.
        /// </summary>
        public int Index => graphChannel.ChannelIndex;

        public GraphChannel GraphChannel => graphChannel;

        public virtual void TempFade(bool fade) { }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public event EventHandler Disposing;

        /// <summary>
        /// Managed cleanup runs only when disposing is true. The finalizer passes false, so a
        /// finalized instance only sets the flag.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if ((series != null))
                    {
                        if ((series.Marks != null))
                        {
                            if ((series.Marks.Brush != null))
                            {
                                series.Marks.Brush.Dispose();
                            }
                            series.Marks.Clear();
                            series.Marks.Dispose();
                        }

                        if ((series.bBrush != null))
                        {

                            series.bBrush.Dispose();

                        }

                        series.Colors.Clear();

                        series.Labels.Clear();

                        series.XValues.Dispose();

                        series.YValues.Dispose();

                        series.ValuesLists.Clear();

                        series.Clear();

                        series.Dispose();

                        // The pen and brush are released only inside the series null check.
                        if (_pen != null)
                        {
                            _pen.Dispose();
                        }
                        _pen = null;

                        if (_brush != null)
                        {
                            _brush.Dispose();
                        }
                        _brush = null;
                    }

                    // Raised after resources are released but before graphChannel is cleared, so
                    // handlers can still read the channel.
                    if (Disposing != null)
                    {
                        Disposing(this, EventArgs.Empty);
                    }

                    graphChannel = null;
                    _selectedColors.Clear();
                }
            }

            // Set on every path, so a second Dispose call does nothing.
            disposed = true;
        }

        ~Trace()
        {
            Dispose(false);
        }

        internal static bool IsGdiRange(int pos)
        {
            // Both bounds are exclusive. For example, 32767 and -32768 return false, while 32766
            // returns true.
            return pos < short.MaxValue && pos > short.MinValue;
        }

        internal virtual int GetColorAlpha(SelectedState selected, bool passedLimit)
        {
            // Selected traces start fainter. Not passing the limit adds 0x40. Selected and not
            // passed gives 0x80. Unselected and not passed gives 0x100, which is clamped to 0xFF.
            // Passed limits give 0x40 or 0xC0.
            var alpha = (selected == SelectedState.Selected) ? 0x40 : 0xC0;
            if (!passedLimit)
            {
                alpha += 0x40;
            }
            return Math.Min(0xFF, alpha);
        }

        internal virtual void DrawLimit(Graphics gr, Pen tracePen, SolidBrush traceBrush)
        {
        }

        /// <summary>
        /// Draws the trace.
        /// </summary>
        /// <param name="gr">The graphics context to use.</param>
        public void Draw(Graphics gr, SelectedState selectedState, bool passedLimit)
        {
            gr.SmoothingMode = SmoothingMode.AntiAlias;

            var alpha = GetColorAlpha(selectedState, passedLimit);

            // A trace that has not passed its limit is drawn in DarkRed. Its brush takes the
            // computed alpha, while its pen stays fully opaque.
            if (!passedLimit)
            {
                _brush.Color = Color.FromArgb(alpha, Color.DarkRed);
                _pen.Color = Color.DarkRed;
            }
            else
            {
                _brush.Color = Color.FromArgb(alpha, TraceColor);
                // The branch only skips rebuilding the color when the trace color already has this
                // alpha. Both branches produce the same ARGB value.
                _pen.Color = TraceColor.A != alpha ? Color.FromArgb(alpha, TraceColor) : TraceColor;
            }

            // The series receives the shared pen and brush, so TracePen and TraceBrush show
            // whatever colors the last Draw left on them.
            series.Draw(gr, _pen, _brush);

            // Now draw the limits
            alpha = GetColorAlpha(selectedState, true);

            _brush.Color = Color.FromArgb(alpha, TraceColor);
            _pen.Color = Color.FromArgb(alpha, TraceColor);

            DrawLimit(gr, _pen, _brush);
        }

        /// <summary>
        /// Invalidates the chart, causing it to be redrawn.
        /// </summary>
        public virtual void Invalidate()
        {
            series.Invalidate();
        }

        /// <summary>
        /// The brush used to draw this trace.
        /// </summary>
        public SolidBrush TraceBrush => _brush;

        /// <summary>
        /// The pen used to draw this trace.
        /// </summary>
        public Pen TracePen => _pen;

        /// <summary>
        /// Returns true if the underlying data has values in it.
        /// </summary>
        public virtual bool HasData => series.HasData;
    }

    /// <summary>
    /// The chart series base that each trace subclass implements.
    /// </summary>
    abstract class TraceSeries : Series
    {
        public abstract bool HasData { get; }

        /// <summary>
        /// Receives the pen and brush after Trace.Draw has already colored them for the current
        /// state.
        /// </summary>
        public abstract void Draw(Graphics gr, Pen pen, SolidBrush brush);

        protected TraceSeries(global::Steema.TeeChart.Chart chart) : base(chart)
        {
        }
    }
}
