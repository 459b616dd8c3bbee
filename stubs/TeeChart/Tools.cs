// Stand-in for Steema TeeChart: the chart tools (a movable colour line, free-drawn lines, text annotations) that
// paint after the chart and take its mouse events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Tools
{
    public enum MouseEventKinds { Down, Move, Up }

    public abstract class Tool : IDisposable
    {
        protected Tool() { }

        protected Tool(Chart chart)
        {
            chart?.Tools.Add(this);
        }

        public Chart Chart { get; set; }
        public bool Active { get; set; } = true;

        /// <summary>The tool's share of a chart paint (AfterDrawEventArgs).</summary>
        protected virtual void ChartEvent(EventArgs e) { }

        protected virtual void MouseEvent(MouseEventKinds kind, MouseEventArgs e, ref Cursor c) { }

        internal Graphics3D Canvas { get; private set; }

        internal void DoChartEvent(EventArgs e, Graphics3D g)
        {
            this.Canvas = g;
            try { this.ChartEvent(e); }
            finally { this.Canvas = null; }
        }

        internal void DoMouseEvent(MouseEventKinds kind, MouseEventArgs e, ref Cursor c) => this.MouseEvent(kind, e, ref c);

        public void Invalidate() => this.Chart?.Invalidate();

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.Chart != null)
                this.Chart.Tools.Remove(this);
        }
    }

    /// <summary>A line across the chart at a value of an axis, which the user may drag.</summary>
    public class ColorLine : Tool
    {
        bool dragging;

        public ColorLine() { }

        public Axis Axis { get; set; }
        public double Value { get; set; }
        public ChartPen Pen { get; } = new ChartPen(Color.Red);
        public bool AllowDrag { get; set; } = true;
        /// <summary>
        /// Draw3D and DrawBehind are stored but never read here, so this stub always paints a flat
        /// line after the chart. TeeChart's ColorLine draws the line through the 3D depth when
        /// Draw3D is set, and behind the series when DrawBehind is set.
        /// </summary>
        public bool Draw3D { get; set; }
        public bool DrawBehind { get; set; }
        /// <summary>Repaint the chart while dragging, not only at the drop.</summary>
        public bool DragRepaint { get; set; }
        /// <summary>Let a drag go past the axis range.</summary>
        public bool NoLimitDrag { get; set; }

        protected override void ChartEvent(EventArgs e)
        {
            if (!(e is AfterDrawEventArgs) || this.Axis == null || !this.Pen.Visible || !(this.Canvas is Graphics3DGdiPlus g)) return;
            Rectangle r = this.Chart.ChartRect;
            int p = this.Axis.CalcPosValue(this.Value);
            using (System.Drawing.Pen pen = this.Pen.CreatePen())
            {
                if (this.Axis.Horizontal) g.Graphics.DrawLine(pen, p, r.Top, p, r.Bottom);
                else g.Graphics.DrawLine(pen, r.Left, p, r.Right, p);
            }
        }

        protected override void MouseEvent(MouseEventKinds kind, MouseEventArgs e, ref Cursor c)
        {
            if (this.Axis == null) return;
            int pos = this.Axis.Horizontal ? e.X : e.Y;
            switch (kind)
            {
                case MouseEventKinds.Down:
                    this.dragging = this.AllowDrag && e.Button == MouseButtons.Left && Math.Abs(pos - this.Axis.CalcPosValue(this.Value)) < 4;
                    break;
                case MouseEventKinds.Move:
                    if (this.dragging)
                    {
                        double v = this.Axis.CalcPosPoint(pos);
                        if (!this.NoLimitDrag) v = Math.Max(this.Axis.Minimum, Math.Min(this.Axis.Maximum, v));
                        this.Value = v;
                        if (this.DragRepaint) this.Invalidate();
                    }
                    if (this.dragging || (this.AllowDrag && Math.Abs(pos - this.Axis.CalcPosValue(this.Value)) < 4))
                        c = this.Axis.Horizontal ? Cursors.VSplit : Cursors.HSplit;
                    break;
                case MouseEventKinds.Up:
                    if (this.dragging) this.Invalidate();
                    this.dragging = false;
                    break;
            }
        }
    }

    /// <summary>A line that the user drew on the chart, from and to axis values.</summary>
    public class DrawLineItem
    {
        public DrawLineItem(PointDouble start, PointDouble end, ChartPen pen)
        {
            this.StartPos = start;
            this.EndPos = end;
            this.Pen = pen;
        }

        public PointDouble StartPos { get; set; }
        public PointDouble EndPos { get; set; }
        public ChartPen Pen { get; }
    }

    /// <summary>Lets the user draw straight lines on the chart with the mouse, kept in axis values of the bottom and left axes.</summary>
    public class DrawLine : Tool
    {
        DrawLineItem drawing;

        public DrawLine() { }

        public List<DrawLineItem> Lines { get; } = new List<DrawLineItem>();
        public ChartPen Pen { get; } = new ChartPen(Color.Blue);
        /// <summary>A press of the left button starts a new line while this is set.</summary>
        public bool EnableDraw { get; set; } = true;

        /// <summary>The pixel of a point given in axis values.</summary>
        public Point AxisPoint(PointDouble p) => new Point(this.Chart.Axes.Bottom.CalcPosValue(p.X), this.Chart.Axes.Left.CalcPosValue(p.Y));

        PointDouble ValuePoint(Point p) => new PointDouble(this.Chart.Axes.Bottom.CalcPosPoint(p.X), this.Chart.Axes.Left.CalcPosPoint(p.Y));

        protected override void ChartEvent(EventArgs e)
        {
            if (!(e is AfterDrawEventArgs) || !(this.Canvas is Graphics3DGdiPlus g)) return;
            foreach (DrawLineItem line in this.Lines)
            {
                if (!line.Pen.Visible) continue;
                using (System.Drawing.Pen pen = line.Pen.CreatePen())
                    g.Graphics.DrawLine(pen, this.AxisPoint(line.StartPos), this.AxisPoint(line.EndPos));
            }
        }

        protected override void MouseEvent(MouseEventKinds kind, MouseEventArgs e, ref Cursor c)
        {
            switch (kind)
            {
                case MouseEventKinds.Down:
                    if (this.EnableDraw && e.Button == MouseButtons.Left && this.Chart.ChartRect.Contains(e.Location))
                    {
                        PointDouble p = this.ValuePoint(e.Location);
                        this.drawing = new DrawLineItem(p, p, new ChartPen(this.Pen.Color) { Width = this.Pen.Width, Style = this.Pen.Style });
                        this.Lines.Add(this.drawing);
                    }
                    break;
                case MouseEventKinds.Move:
                    if (this.drawing != null)
                    {
                        this.drawing.EndPos = this.ValuePoint(e.Location);
                        this.Invalidate();
                    }
                    break;
                case MouseEventKinds.Up:
                    this.drawing = null;
                    break;
            }
        }
    }

    /// <summary>The frame and fill of an annotation.</summary>
    public class AnnotationShape
    {
        public ChartFont Font { get; } = new ChartFont();
        public Color Color { get; set; } = Color.White;
        /// <summary>0 (opaque) to 100 (invisible), in percent.</summary>
        public int Transparency { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>Where the shape was painted last.</summary>
        public Rectangle ShapeBounds { get; private set; }

        public void Paint(Graphics3D g, Rectangle rect)
        {
            this.ShapeBounds = rect;
            if (!(g is Graphics3DGdiPlus gdi)) return;
            using (var brush = new SolidBrush(Color.FromArgb(this.Color.A * (100 - this.Transparency) / 100, this.Color)))
                gdi.Graphics.FillRectangle(brush, rect);
            using (System.Drawing.Pen pen = g.Pen.CreatePen())
                gdi.Graphics.DrawRectangle(pen, rect);
        }
    }

    /// <summary>A text note on the chart, at a pixel position, that can be edited in place.</summary>
    public class Annotation : Tool
    {
        TextBox edit;

        public Annotation() { }

        public Annotation(Chart chart) : base(chart) { }

        public event KeyEventHandler KeyDown;

        public string Text { get; set; } = string.Empty;
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        /// <summary>Size the note to its text.</summary>
        public bool AutoSize { get; set; } = true;
        public AnnotationShape Shape { get; } = new AnnotationShape();
        public Rectangle Bounds => new Rectangle(this.Left, this.Top, this.Width, this.Height);

        protected override void ChartEvent(EventArgs e)
        {
            if (!(e is AfterDrawEventArgs) || this.Canvas == null) return;
            string[] lines = this.Text.Split('\n');
            if (this.AutoSize && this.Canvas is Graphics3DGdiPlus gdi)
                using (Font font = this.Shape.Font.DrawingFont)
                {
                    Size size = gdi.Graphics.MeasureString(this.Text, font).ToSize();
                    this.Width = size.Width + 4;
                    this.Height = size.Height + 4;
                }
            this.Shape.Paint(this.Canvas, this.Bounds);
            this.DrawString(this.Canvas, this.Left + 2, this.Top + 2, 0, this.Shape.Font.DrawingFont.Height, lines);
        }

        /// <summary>Prints the lines of the text, one under another, from (x, y + t).</summary>
        protected virtual void DrawString(Graphics3D g, int x, int y, int t, int tmpHeight, string[] s)
        {
            g.Font = this.Shape.Font;
            for (int i = 0; i < s.Length; i++)
                g.TextOut(x, y + t + i * tmpHeight, s[i]);
        }

        /// <summary>Opens a text box over the note to edit its text.</summary>
        public void StartEdit()
        {
            Control host = this.Chart?.Parent;
            if (host == null) return;
            if (this.edit == null)
            {
                this.edit = new TextBox { Multiline = true, BorderStyle = BorderStyle.None };
                this.edit.KeyDown += (s, e) => this.KeyDown?.Invoke(this, e);
                host.Controls.Add(this.edit);
            }
            this.edit.Bounds = this.Bounds;
            this.edit.Font = this.Shape.Font.DrawingFont;
            this.edit.Text = this.Text;
            this.edit.Visible = true;
            this.edit.Focus();
        }

        /// <summary>Takes the edited text and hides the box.</summary>
        public void EndEdit()
        {
            if (this.edit == null || !this.edit.Visible) return;
            this.Text = this.edit.Text;
            this.edit.Visible = false;
            this.Invalidate();
        }
    }

    /// <summary>An annotation that the user can click, drag and resize.</summary>
    public class RectangleTool : Annotation
    {
        Point lastPoint;
        bool dragging;
        bool resizing;

        public RectangleTool() { }

        public RectangleTool(Chart chart) : base(chart) { }

        public bool AllowDrag { get; set; } = true;
        public bool AllowResize { get; set; } = true;
        public bool AllowEdit { get; set; } = true;

        protected virtual void OnClick(MouseEventArgs e) { }

        protected virtual void OnDoubleClick(MouseEventArgs e) { }

        /// <summary>What a double click does: edit the text where that is allowed.</summary>
        protected virtual void DoDoubleClick(MouseEventArgs e)
        {
            if (this.AllowEdit) this.StartEdit();
        }

        bool OnResizeCorner(Point p) => Math.Abs(p.X - (this.Left + this.Width)) < 4 && Math.Abs(p.Y - (this.Top + this.Height)) < 4;

        protected override void MouseEvent(MouseEventKinds kind, MouseEventArgs e, ref Cursor c)
        {
            switch (kind)
            {
                case MouseEventKinds.Down:
                    if (e.Button != MouseButtons.Left) return;
                    this.resizing = this.AllowResize && this.OnResizeCorner(e.Location);
                    if (!this.resizing && !this.Bounds.Contains(e.Location)) return;
                    if (e.Clicks > 1)
                    {
                        this.OnDoubleClick(e);
                        this.DoDoubleClick(e);
                        return;
                    }
                    this.OnClick(e);
                    this.dragging = !this.resizing && this.AllowDrag;
                    this.lastPoint = e.Location;
                    break;
                case MouseEventKinds.Move:
                    if (this.resizing)
                    {
                        this.Width = Math.Max(0, e.X - this.Left);
                        this.Height = Math.Max(0, e.Y - this.Top);
                        this.Invalidate();
                    }
                    else if (this.dragging)
                    {
                        this.Left += e.X - this.lastPoint.X;
                        this.Top += e.Y - this.lastPoint.Y;
                        this.lastPoint = e.Location;
                        this.Invalidate();
                    }
                    if (this.resizing || (this.AllowResize && this.OnResizeCorner(e.Location))) c = Cursors.SizeNWSE;
                    else if (this.dragging || (this.AllowDrag && this.Bounds.Contains(e.Location))) c = Cursors.SizeAll;
                    break;
                case MouseEventKinds.Up:
                    this.dragging = this.resizing = false;
                    break;
            }
        }
    }
}
