using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Graphs
{
    internal class BitGraph : HorizontalBar
    {
        #region Private Fields

        private FontFamily _fontFamily;

        private const int TotalSpacing = 71;

        #endregion

        #region Public Constructors

        public BitGraph()
        {
            InitializeComponent();

            Axes.Bottom.Inverted = true;

            // remove grid lines on the common axes.
            Axes.Left.Grid.Visible = false;

            Axes.Bottom.Grid.Visible = false;

            // make the axis lines for the hbar larger.
            Axes.Left.AxisPen.Width = 1;
            Axes.Right.AxisPen.Width = 1;

            // Remove the walls
            Walls.Visible = false;
        }

        #endregion

        #region Protected Properties

        public override FontFamily Family
        {
            get
            {
                // A monospace family keeps the hex digits aligned from row to row. It is created
                // once and cached.
                return _fontFamily ?? (_fontFamily = FontFamily.GenericMonospace);
            }
        }

        #endregion

        #region Private Methods

        private void DrawBitRectangles(Graphics g)
        {
            // Example: an inner width of 711 with a maximum of 32 gives (711 - 71) / 32 = 20
            // pixels per bit.
            int bitWidth = (int)((InnerRect.Width - TotalSpacing) / InternalXAxis.Maximum);

            // Rounds an odd width up, for example 13 to 14, so the half width subtracted when
            // centring each cell is a whole pixel.
            bitWidth += bitWidth % 2; // force the size to be even.

            foreach (HBarTrace trace in VisibleTraces)
            {
                // adjust to the size to fit the height of each panel appropriately.
                var bitHeight = trace.BarHeight(InnerRect.Height);
                // make sure the rectangles are no taller than they are wide.
                if (bitWidth > bitHeight)
                    bitWidth = bitHeight;

                // make sure they're not too tall, looks dumb if they are
                var bitHeightMax = bitWidth;

                //get the numeric value for the data we were passed.
                if (!double.IsNaN(trace.Value))
                {
                    var value = (int)trace.Value;
                    // A BitArray built from one int always has 32 entries, entry i being bit i
                    // counted from the least significant. Cells are drawn only up to the axis
                    // maximum, and for a negative value the sign bit sits at index 31.
                    var ba = new System.Collections.BitArray(new[] { value });

                    // Y equals the height of the panel divided by 2 minus the bit height divided by 2, plus margins and
                    // borders.
                    var y = (int)(InternalYAxis.CalcPosValue(trace.Channel) - bitHeightMax / 2.0);

                    using (var path = new GraphicsPath())
                    {
                        for (var i = 0; i < ba.Count && i < InternalXAxis.Maximum; i++)
                        {
                            // The cell is centred at i + 0.5, halfway between the ticks for i and
                            // i + 1.
                            var x = (int)(InternalXAxis.CalcPosValue(i + 0.5) - bitWidth / 2.0);
                            var rect = new Rectangle(x, y, bitWidth, bitHeightMax);

                            path.AddRectangle(rect);

                            using (var reg = new Region(rect))
                            {
                                if (ba[i])
                                {
                                    g.FillRegion(trace.TraceBrush, reg);
                                }
                                else
                                {
                                    g.FillRegion(Brushes.White, reg);
                                }
                            }
                        }

                        // Outlines are drawn in one pass after every fill, so a later fill cannot
                        // cover a neighbouring cell's border.
                        g.DrawPath(trace.TracePen, path);
                    }
                }
            }
        }

        protected override void DrawBackGround(Graphics g)
        {
            //draw the standard background.
            base.DrawBackGround(g);

            //color in the blocks every 4 bits
            FillColumns(g);
        }

        private void FillColumns(Graphics g)
        {
            Steema.TeeChart.Axis xAxis = Axes.Bottom;
            Steema.TeeChart.Axis yAxis = Axes.Left;

            //draw the first one at the right end of the x axis, after that they will be drawn by looking backwards.
            var last = xAxis.IEndPos;

            for (double i = 0; i <= InternalXAxis.Maximum; i++)
            {
                //make sure we don't draw at the start if max is not a multiple of 4
                var pos = i < InternalXAxis.Maximum ? InternalXAxis.CalcPosValue(i) : xAxis.IStartPos;

                //color a block every 4 bits
                if (i % 4 == 0)
                {
                    // Each block spans from this 4-bit boundary to the previously filled boundary.
                    // The first block ends at the axis end.
                    var rect = new Rectangle(pos, yAxis.IStartPos + 1, last - pos, yAxis.IEndPos - yAxis.IStartPos - 2);

                    using (var reg = new Region(rect))
                    {
                        // Blocks alternate between two alphas every 4 bits, so each byte reads as
                        // a pair of nibbles.
                        var brush = i % 8 == 0 ? Utility.AP_BLUE_BRUSH_ALPHA64 : Utility.AP_BLUE_BRUSH_ALPHA32;
                        g.FillRegion(brush, reg);
                    }

                    last = pos;
                }
            }
        }

        protected override void DrawValue(Graphics g, HBarTrace trace, Brush textBrush, Rectangle rect)
        {
            rect.Offset(0, 1);

            // X8 prints the 32-bit two's complement, so -1 shows as FFFFFFFF. Eight dashes keep
            // the NaN text as wide as the digits.
            var txt = double.IsNaN(trace.Value) ? "--------" : string.Format("{0:X8}", (int)trace.Value);

            g.DrawString(txt, MeterFont, textBrush, rect, Utility.FarCenterFormat);
        }

        protected override void DrawTraces(Graphics g)
        {
            DrawBitRectangles(g);
        }

        #endregion

        #region Internal Methods

        internal override void Initialize(ResultBase meter, ICustomKind_ReadOnly<ReferencedValues> unitrefs)
        {
            base.Initialize(meter,unitrefs);

            // add labels.
            for (var i = 0; i < meter.XAxisModel.Maximum; i++)
            {
                if (i % 4 == 0)
                {
                    // draw the values every 4.
                    InternalXAxis.AddLabel(i + 0.5, i.ToString(), false, null);
                }

                // draw the 0 thru 32 lables.
                InternalXAxis.AddLabel(i, string.Empty, true, null);
            }

            InternalXAxis.AdjustForTitleLabelOverlap();
        }

        #endregion

        #region Protected Methods

        protected override SizeF ComputeLabelSize(int width)
        {
            // Sized for the eight hex digits that DrawValue writes.
            var size = MeasureString(MeterFont, "00000000");
            var w = (int)(size.Width + 4); // 8 digits, plus a bit.

            // we can fill:
            var totalWidth = width;
            //  remove the right margin:
            totalWidth -= w;
            //  and the left:
            totalWidth -= (int)Panel.MarginLeft;
            //  and the ticks:
            totalWidth -= Axes.Left.Ticks.Length;
            totalWidth -= Axes.Right.Ticks.Length;
            //  and the lables every 4 bits, which take up 3 extra pixels because of  padding and stuff.
            totalWidth -= ((int)Axes.Bottom.Maximum - 1) * 3;
            //  and the left and right axis lines.
            totalWidth -= 2;
            //  and the 1 pixel that isn't drawn anywhere.
            totalWidth -= 1;

            //so, we've got a damn total width, which may not divide nicely.
            //  remove the remainder, but hold off, we'll be needing it.
            var rem = totalWidth % System.Math.Max(1, (int)Axes.Bottom.Maximum);

            //  and make sure we don't overrun - seems like a sane thing to do anyway.
            if (rem > Axes.Bottom.Maximum / 2)
            {
                // A remainder above half the maximum becomes negative. For example, 20 with a
                // maximum of 32 becomes -12, so the label narrows by 6 instead of widening by 10.
                rem = rem - (int)Axes.Bottom.Maximum;
            }

            return new SizeF(w + rem / 2.0f, size.Height);
        }

        protected override Axis SelectAxis(Point location)
        {
            // Returning null means no axis is ever selected by a pointer location.
            return null;
        }

        #endregion

        #region Windows.Forms

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #endregion

        private IContainer components;
    }
}
