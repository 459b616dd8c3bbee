/*
 * Draws a cursor line on a chart at a value held in a shared read/write variable, with a label
 * next to the axis showing that value. Initialize binds the cursor to a Graph axis and to the
 * variable. After that, changes to the variable, to its display unit or to the axis range update
 * the line's value, its visibility and the label box. The owner calls Draw to paint the line
 * between two pixel positions, Contains to hit-test it, and AdjustRect to move the label off a
 * sibling cursor's label. Dispose unhooks the three events and releases the pen.
 */
using DalleVex.Core;
using System;
using System.Drawing;
using Steema.TeeChart.Tools;

namespace DalleVex.FenmeVio.Graphs
{
    internal class LineCursor : ColorLine
    {
        #region Constructors

        /// <summary>
        /// The cursor starts inactive and the chart cannot drag it; Initialize activates it once an
        /// axis and a variable are bound.
        /// </summary>
        public LineCursor(Color color)
        {
            Draw3D = true;
            labelRect = new Rectangle();
            pen = new Pen(color);
            base.AllowDrag = false;
            DrawBehind = false;
            DragRepaint = true;
            NoLimitDrag = false;
            base.Active = false;
            offset = 2;
        }

        /// <summary>
        /// offset is the pixel gap between the axis line and the label; the single-argument
        /// constructor uses 2.
        /// </summary>
        public LineCursor(Color color, int penWidth, System.Drawing.Drawing2D.DashStyle dashStyle, int offset)
            : this(color)
        {
            this.offset = offset;
            this.pen.DashStyle = dashStyle;
            this.pen.Width = penWidth;
        }

        #endregion Constructors

        #region Fields

        private readonly int offset;
        private Graph graph;
        private Axis axis;
        private Rectangle labelRect;
        private Pen pen;

        private DalleVex.Om.Common.IDoubleKind_ReadWrite positionVar;
        private const int MouseTolerance = 3;

        #endregion Fields

        #region Properties

        public bool DragEnabled
        {
            // Dragging is allowed only when a variable is bound and that variable reports itself
            // active for the Allowed rule.
            get
            {
                return !(positionVar == null || !positionVar.IsActive(DalleVex.Om.Common.ActiveRuleType.Allowed));
            }
        }

        #endregion Properties

        #region Methods

        public void Initialize(Graph g, Axis a, DalleVex.Om.Common.IDoubleKind_ReadWrite pVar)
        {
            graph = g;
            this.axis = a;
            // The base chart tool works against the axis's underlying chart axis. The Graph axis
            // kept in the field supplies the range and the font, and raises AxisChanged.
            base.Axis = this.axis.ChartAxis;
            axis.AxisChanged += new EventHandler(Graph_AxisChanged);

            positionVar = pVar;
            // Copies the current value before hooking ValueChanged, so the line is placed even if
            // the variable never changes.
            Value = positionVar.Value;
            positionVar.ValueChanged += new EventHandler(positionVar_ValueChanged);
            positionVar.DisplayUnit.ValueChanged += new EventHandler(positionVar_UnitChanged);

            Active = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (axis != null)
            {
                axis.AxisChanged -= new EventHandler(Graph_AxisChanged);
                axis = null;
            }

            if (positionVar != null)
            {
                positionVar.ValueChanged -= new EventHandler(positionVar_ValueChanged);
                positionVar.DisplayUnit.ValueChanged -= new EventHandler(positionVar_UnitChanged);
                positionVar = null;
            }
            this.graph = null;
            Active = false;

            if (pen != null)
            {
                pen.Dispose();
                pen = null;
            }

            base.Dispose(disposing);
        }

        private void Graph_AxisChanged(object sender, EventArgs e)
        {
            // Zooming or scrolling can move the value outside the axis range, so the line is
            // hidden until the range covers the value again.
            Pen.Visible = Value >= axis.Minimum && Value <= axis.Maximum;
        }

        private void positionVar_ValueChanged(object sender, EventArgs e)
        {
            // Assigning Value also recomputes the label box, in addition to the visibility set
            // below.
            Value = positionVar.Value;
            Pen.Visible = Value >= axis.Minimum && Value <= axis.Maximum;
        }

        private void positionVar_UnitChanged(object sender, EventArgs e)
        {
            AdjustLabelRect();
            // The label text is reformatted in the new unit, so its box is remeasured and that
            // area repainted.
            graph.Invalidate(labelRect);
        }

        public string LabelText
        {
            get
            {
                // Converts the value from the variable's unit into its display unit using the
                // graph's unit references.
                return UnitServices.GetString(graph.UnitReferences.Value, Value, positionVar.Unit, positionVar.DisplayUnit.Value);
            }
        }

        public Rectangle LabelRect
        {
            get { return labelRect; }
        }

        private void AdjustLabelRect()
        {
            // Sizes the label from the measured text plus padding and centres it on the cursor's
            // pixel, clamped between the axis ends. For example, 40x12 text becomes a 50x14 box;
            // at pixel 200 it starts at x 175, but if the maximum lies at pixel 210 it is pulled
            // back to 160.
            var sz = graph.MeasureString(axis.Font, LabelText).ToSize();
            sz.Width += 10; // Pad the right and left of text by +-5 for easier reading
            sz.Height += 2; // Pad the top and bottom of text by +-1 for easier reading
            var pos = Axis.CalcPosValue(Value);
            if (Axis.Horizontal)
            {
                var x = pos - sz.Width / 2; // Current point at the center of label
                var minX = Axis.CalcPosValue(Axis.Minimum);
                var maxX = Axis.CalcPosValue(Axis.Maximum) - sz.Width; // - width or label is off screen
                x = (x > maxX) ? maxX : (x < minX) ? minX : x;
                labelRect = new Rectangle(
                                                  x
                                                  , Axis.Position + offset
                                                  , sz.Width
                                                  , sz.Height);
            }
            else
            {
                // On a vertical axis the maximum has the smaller pixel value. The label is
                // therefore clamped between the maximum's pixel and the minimum's pixel less the
                // label height, and it sits to the left of the axis line.
                var y = pos - sz.Height / 2; // Label is the center of the cursor
                var maxY = Axis.CalcPosValue(Axis.Maximum);
                var minY = Axis.CalcPosValue(Axis.Minimum) - sz.Height; // - height or label is off screen
                y = (y > minY) ? minY : (y < maxY) ? maxY : y;
                labelRect = new Rectangle(
                                                  Axis.Position - sz.Width - offset
                                                  , y
                                                  , sz.Width
                                                  , sz.Height);
            }
        }

        public double Position
        {
            // Writes through to the variable; the line moves when the variable raises
            // ValueChanged.
            set { this.positionVar.Value = value; }
        }

        public new double Value
        {
            get { return base.Value; }
            set
            {
                // This property hides the base Value so that every assignment also updates
                // visibility and the label box.
                base.Value = value;
                Pen.Visible = value <= Axis.Maximum && value >= Axis.Minimum;
                AdjustLabelRect();
            }
        }

        public Color Color
        {
            get { return pen.Color; }
        }

        internal void AdjustRect(LineCursor sibling)
        {
            // Moves this label 2 pixels at a time away from the sibling's label until they no
            // longer overlap. On a horizontal axis the cursor with the smaller value moves left
            // and the other moves right; on a vertical axis the smaller value moves down and the
            // other moves up. Passing the cursor itself only recomputes its label.
            AdjustLabelRect();
            if (sibling != this)
            {
                if (Axis.Horizontal)
                {
                    while (labelRect.IntersectsWith(sibling.LabelRect))
                    {
                        // Current LineCursor is to the left of sibling, offset left 2 pixels
                        if (Value < sibling.Value)
                        {
                            labelRect.Offset(-2, 0);
                        }
                        // Current LineCursor is to the right of sibling, offset right 2 pixels
                        if (Value >= sibling.Value)
                        {
                            labelRect.Offset(2, 0);
                        }
                    }
                }
                else
                {
                    while (labelRect.IntersectsWith(sibling.labelRect))
                    {
                        // Current LineCursor is below sibling, offset down 2 pixels
                        if (Value < sibling.Value)
                        {
                            labelRect.Offset(0, 2);
                        }
                        // Current LineCursor is above sibling, offset up 2 pixels
                        else
                        {
                            labelRect.Offset(0, -2);
                        }
                    }
                }
            }
        }

        public bool Contains(Point point)
        {
            if (!Active)
            {
                return false;
            }
            if (Axis.Horizontal)
            {
                // A point hits the cursor when it lies within 3 pixels of the line along the axis
                // direction, or anywhere inside the label box. An inactive cursor never hits.
                return Math.Abs(point.X - Axis.CalcPosValue(Value)) < 3
                           || labelRect.Contains(point);
            }
            return Math.Abs(point.Y - Axis.CalcPosValue(Value)) < 3
                       || labelRect.Contains(point);
        }

        public int Location
        {
            // Pixel position of the value along the chart axis.
            get { return axis.ChartAxis.CalcPosValue(Value); }
        }

        public void Draw(Graphics g, int start, int stop)
        {
            // Nothing is drawn while the value is outside the axis range. start and stop are pixel
            // extents across the axis, so a horizontal axis gives a vertical line.
            if (!Pen.Visible)
            {
                return;
            }
            if (Axis.Horizontal)
            {
                g.DrawLine(pen, Location, start, Location, stop);
            }
            else
            {
                g.DrawLine(pen, start, Location, stop, Location);
            }
        }
    }

    #endregion Methods
}
