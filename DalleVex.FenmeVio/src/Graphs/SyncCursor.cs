/*
 * Draws a draggable vertical marker for an integer setting across a graph, with the setting's text
 * in a box above the plot and the region on one side of the marker shaded. With invert, the stored
 * value counts back from the X axis maximum, so the marker sits at Maximum minus the value and the
 * shading covers the right side instead of the left. Setting changes only invalidate the graph.
 * Drawing, hit testing and dragging all convert between the value and pixels through the X axis.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common.Controls;
using Point = System.Drawing.Point;

namespace DalleVex.FenmeVio.Graphs
{
    internal class SyncCursor : IDisposable
    {
        private Graph _graph;
        private IntSetting _setting;
        private readonly bool _invert;

        private Pen _pen;
        private StringFormat _format;
        private bool _dragging;

        internal SyncCursor(Graph graph, IntSetting setting, bool invert = false)
        {
            _graph = graph;
            _setting = setting;
            _invert = invert;
            _setting.ValueChanged += SettingValueChanged;
            _pen = new Pen(Utility.AP_BLUE)
            {
                DashStyle = DashStyle.Dash
            };
            _format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip)
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
        }

        private void SettingValueChanged(object sender, EventArgs e)
        {
            _graph.Invalidate();
        }

        /// <summary>
        /// While dragging, the pointer's axis value is rounded up to an integer: 41.2 becomes 42,
        /// which is stored as 58 when inverted with a Maximum of 100.
        /// </summary>
        public void SetProposed(Point location)
        {
            if (_dragging)
            {
                int proposedValue = (int)Math.Ceiling(_graph.InternalXAxis.CalcPosPoint(location.X));
                if (_invert)
                {
                    _setting.Value = (int)(_graph.InternalXAxis.Maximum - proposedValue);
                }
                else
                {
                    _setting.Value = proposedValue;
                }
                _graph.Invalidate();
            }
        }

        public void Draw(Graphics graphics)
        {
            // With invert and Maximum 100, a setting of 30 is drawn at axis value 70; a pixel
            // outside the drawable range moves the line to the plot's left edge.
            int value = _setting.Value;
            if (_invert)
            {
                value = (int)(_graph.InternalXAxis.Maximum - _setting.Value);
            }
            int x = _graph.InternalXAxis.CalcPosValue(value);
            if (!Trace.IsGdiRange(x))
            {
                x = _graph.InnerRect.Left;
            }
            graphics.DrawLine(_pen, x, _graph.InnerRect.Top, x, _graph.InnerRect.Bottom);
            Size stringSize = graphics.MeasureString(_setting.Text, _graph.Font).ToSize();
            // The text box is centred on the line, ends 2 px above the plot, and is widened by 2
            // px on each side.
            Rectangle stringRect = new Rectangle((int)(x - Math.Ceiling(stringSize.Width / 2.0)), _graph.InnerRect.Top - stringSize.Height - 2, stringSize.Width, stringSize.Height);
            stringRect.Inflate(2, 0);

            // The panel's top margin grows to fit the box but is never reduced here.
            if (stringRect.Height > _graph.Panel.MarginTop)
            {
                _graph.Panel.MarginTop = stringRect.Height;
            }
            graphics.FillRectangle(SystemBrushes.Window, stringRect);
            graphics.DrawString(_setting.Text, _graph.Font, Utility.AP_BLUE_BRUSH, stringRect, _format);
            graphics.DrawRectangle(Utility.CursorPen(Utility.AP_BLUE), stringRect);

            // Shades from the line to the right edge when inverted, otherwise from the left edge
            // to the line.
            int rightstart = _invert ? x : _graph.InnerRect.Left;
            int rightwidth = _invert ? _graph.InnerRect.Right - x : x - _graph.InnerRect.Left;
            Rectangle rightrect = new Rectangle(rightstart, _graph.InnerRect.Top, rightwidth, _graph.InnerRect.Height);
            graphics.FillRectangle(Utility.AP_DISABLED_BRUSH, rightrect);
        }

        /// <summary>
        /// Unsubscribes from the setting and disposes the pen and string format created in the
        /// constructor.
        /// </summary>
        public void Dispose()
        {
            _pen.Dispose();
            _pen = null;
            _graph = null;
            _setting.ValueChanged -= SettingValueChanged;
            _setting = null;
            _format.Dispose();
            _format = null;
        }

        public void BeginDrag(Point loc)
        {
            _dragging = HitTest(loc);
        }

        public Cursor GetMouseCursor(Point location)
        {
            return HitTest(location) ? Cursors.VSplit : Cursors.Default;
        }

        /// <summary>
        /// Counts as a hit within 5 px horizontally of the line, and never when the line's pixel is
        /// outside the drawable range.
        /// </summary>
        private bool HitTest(Point loc)
        {
            int value = _setting.Value;
            if (_invert)
            {
                value = (int)(_graph.InternalXAxis.Maximum - _setting.Value);
            }
            int x = _graph.InternalXAxis.CalcPosValue(value);
            return Trace.IsGdiRange(x) && Math.Abs(loc.X - x) < 5;
        }

        public void EndDrag()
        {
            _dragging = false;
        }
    }
}
