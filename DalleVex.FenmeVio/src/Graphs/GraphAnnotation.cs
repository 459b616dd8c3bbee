/*
 * Shows one AnnotationModel as a movable, resizable and editable text box on a TeeChart graph. The
 * model is the source of truth: drags and text edits write to it through SetLocation, SetSize and
 * the text box handler, and the handlers subscribed to its change events copy values back into the
 * tool's Left, Top, Width, Height, text, font and colors. The model stores its position in axis
 * values, which are converted to pixels through the bottom and left axes. Setting EnableEdit to
 * true hooks the graph's mouse and after-draw events so a selection frame with eight grab handles
 * is drawn and dragged, and setting it to false unhooks them. The base tool's own text and
 * after-draw painting are suppressed, and Draw paints the box clipped to the plot area.
 */
using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.GraphModel;
using Graphics = System.Drawing.Graphics;

namespace DalleVex.FenmeVio.Graphs
{
    internal class GraphAnnotation : Steema.TeeChart.Tools.RectangleTool
    {
        private readonly Graph graph;
        private AnnotationModel _model;
        /// <summary>
        /// One handle rectangle per resize direction. The index of each entry equals the MouseState
        /// value it selects, so SetMouseState can cast the index directly: 0 is top-left (SizeNW),
        /// 1 is top-middle (SizeN), and so on clockwise to 7, left-middle (SizeW).
        /// </summary>
        private readonly Rectangle[] glyphrect = new Rectangle[8];
        /// <summary>
        /// Area covered by the box plus its handles, rebuilt on each selection draw and used for
        /// hit-testing hover and clicks.
        /// </summary>
        private Rectangle selectedRect;
        /// <summary>
        /// Mouse position of the previous processed drag step, and the origin for the next offset.
        /// It is reset on mouse down and clamped when a resize collapses the box.
        /// </summary>
        private System.Drawing.Point lastPt;
        private TextBox textBox;
        readonly Action<Point> edit = null;
        private AnnotationCollectionModel _collection;

        public GraphAnnotation(Graph parent, AnnotationModel annotate, Action<Point> editAction, AnnotationCollectionModel collection) : base(parent.Chart)
        {
            this.graph = parent;
            edit = editAction;
            _collection = collection;

            _model = annotate;

            AutoSize = false;
            AllowDrag = true;
            AllowEdit = true;
            AllowResize = true;

            // The model stores the position in axis values, which are converted here to pixel
            // coordinates on the bottom and left axes.
            base.Text = annotate.Text.Value;
            Left = graph.Axes.Bottom.CalcPosValue(annotate.XPosition.Value);
            Top = graph.Axes.Left.CalcPosValue(annotate.YPosition.Value);
            Shape.Font.Name = annotate.Font.Name;
            Shape.Font.Size = (int) annotate.Font.Size;
            Shape.Font.Bold = annotate.Font.Bold;
            Shape.Font.Italic = annotate.Font.Italic;
            Shape.Font.Underline = annotate.Font.Underline;
            Shape.Font.Color = annotate.FontColor;
            Shape.Transparency = 1;
            Shape.Color = annotate.FillColor;
            
            // When the text is non-empty and either dimension is zero, that dimension is measured
            // from the text plus 4 pixels of padding. For example, a measured size of 60x15 gives
            // 64x19 if both are zero. A nonzero dimension is kept as it is.
            if (annotate.Text.Value.Length > 0)
            {
                if (annotate.Width.Value == 0 || annotate.Height.Value == 0)
                {
                    int width = annotate.Width.Value;
                    int height = annotate.Height.Value;
                    Size measuredString = graph.MeasureString(Shape.Font.DrawingFont, new string[] { annotate.Text.Value }).ToSize();
                    if (annotate.Width.Value == 0)
                    {
                        width = measuredString.Width + 4;
                    }

                    if (annotate.Height.Value == 0)
                    {
                        height = measuredString.Height + 4;
                    }

                    // The size is written into the model, not into the tool. The model is then
                    // read back just below, because the size handlers are only subscribed further
                    // down.
                    SetSize(width, height);
                }
            }

            Width = annotate.Width.Value;
            Height = annotate.Height.Value;
            Shape.Width = Width;
            Shape.Height = Height;

            graph.Resize += graph_Resize;
            KeyDown += GraphAnnotation_KeyDown;

            // These subscriptions keep the tool in step with the model and are removed again in
            // Dispose.
            _model.XPosition.ValueChanged += XPosition_ValueChanged;
            _model.YPosition.ValueChanged += YPosition_ValueChanged;
            _model.Text.ValueChanged += Text_ValueChanged;
            _model.FontChanged += FontChanged;
            _model.Width.ValueChanged += Width_ValueChanged;
            _model.Height.ValueChanged += Height_ValueChanged;
            _model.FontColorChanged += FontColor_ValueChanged;
            _model.FillColorChanged += FillColor_ValueChanged;
        }

        protected override void ChartEvent(EventArgs e)
        {
            // Skipping AfterDraw stops the base rectangle tool from painting itself after the
            // chart draws. The annotation is painted by Draw instead, and the selection frame by
            // graph_AfterDraw.
            if (e is AfterDrawEventArgs)
                return;

            base.ChartEvent(e);
        }

        /// <summary>
        /// Left empty so the base tool draws no text of its own. Text is drawn in Draw.
        /// </summary>
        protected override void DrawString(Graphics3D g, int x, int y, int t, int tmpHeight, string[] s)
        {
        }

        protected override void OnDoubleClick(MouseEventArgs e)
        {
            // A locked project ignores double clicks, so the editor cannot be opened.
            if (OmManager.Instance.Statebase.ProjectLocked.Value)
                return;

            // The click must fall inside both the plot area and this box. The edit callback gets
            // the screen position of the box's bottom-left corner, so an editor can open just
            // below it. Edit mode is then switched on.
            if (graph.InnerRect.Contains(e.Location) && ContainsPoint(e.Location))
            {
                System.Drawing.Point pt = new Point(Left, Top + Height);
                edit(graph.PointToScreen(pt));

                EnableEdit = true;
            }
        }

        protected override void OnClick(MouseEventArgs e)
        {
            // A single click only selects the annotation while the graph's current tool is an
            // AnnotationEditorTool. Otherwise it is ignored, and the base click handling is
            // skipped too.
            if (graph.CurrentTool is AnnotationEditorTool)
            {
                if (graph.InnerRect.Contains(e.Location) && ContainsPoint(e.Location))
                {
                    EnableEdit = true;
                    base.OnClick(e);
                }
            }
        }

        /// <summary>
        /// Hit-tests in pixel coordinates against the tool's current bounds, not against the padded
        /// selection area.
        /// </summary>
        internal bool ContainsPoint(System.Drawing.Point location)
        {
            Rectangle rect = new Rectangle(Left, Top, Width, Height);
            return rect.Contains(location);
        }

        private static void GraphAnnotation_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Any resize of the graph leaves edit mode, because axis-to-pixel positions and the
        /// selection handles are no longer valid.
        /// </summary>
        private void graph_Resize(object sender, EventArgs e)
        {
            EnableEdit = false;
        }

        public event EventHandler EnableEditChanged;

        public bool EnableEdit
        {
            get { return enableEdit; }
            set
            {
                // Only a real change does anything, so the graph handlers are never subscribed
                // twice or removed when absent. Enabling hooks the handlers before starting text
                // edit, and disabling ends the edit before unhooking. Listeners are then notified
                // and the graph is redrawn so the selection frame appears or vanishes.
                if (value != enableEdit)
                {
                    if (value)
                    {
                        graph.MouseDown += graph_MouseDown;
                        graph.MouseUp += graph_MouseUp;
                        graph.MouseMove += graph_MouseMove;
                        graph.AfterDraw += graph_AfterDraw;
                        StartEdit();
                    }
                    else
                    {
                        EndEdit();
                        graph.MouseDown -= graph_MouseDown;
                        graph.MouseUp -= graph_MouseUp;
                        graph.MouseMove -= graph_MouseMove;
                        graph.AfterDraw -= graph_AfterDraw;
                    }
                    enableEdit = value;
                    if (EnableEditChanged != null)
                        EnableEditChanged(this, EventArgs.Empty);
                    graph.Refresh();
                }
            }
        }

        public void StartEdit()
        {
            // The text box is a private field named "edit" on the base Annotation type, reached by
            // reflection. It is set up once, on the first call: transparent back color allowed, no
            // word wrap, Return and Tab accepted as input, an 8x8 minimum size, and a TextChanged
            // hook. Later calls only clear the selection and put the caret after the last
            // character.
            base.StartEdit();

            Type t = typeof (Annotation);

            FieldInfo fi = t.GetField("edit", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
            if (textBox == null)
            {
                textBox = (TextBox) fi.GetValue(this);
                Type c = textBox.GetType();
                MethodInfo mi = c.GetMethod("SetStyle", BindingFlags.Instance | BindingFlags.NonPublic);
                if (mi != null)
                {
                    object[] args = new object[] {ControlStyles.SupportsTransparentBackColor, true};
                    mi.Invoke(textBox, args);
                }
                textBox.WordWrap = false;
                textBox.AcceptsReturn = true;
                textBox.AcceptsTab = true;

                textBox.TextChanged += textBox_TextChanged;

                textBox.MinimumSize = new Size(8, 8);
            }
            else
            {
                textBox.SelectionLength = 0;
                textBox.SelectionStart = textBox.Text.Length;
            }
        }

        /// <summary>
        /// Grows the model as the user types but never shrinks it. Width follows the measured width
        /// of the whole text. Height is one line more than the current line count, so 3 lines at a
        /// font height of 15 need 60 pixels. The text is written to the model last, and
        /// Text_ValueChanged then sees the tool's text already differs and copies it.
        /// </summary>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            using (Graphics graphics = textBox.CreateGraphics())
            {
                int measuredWidth = graphics.MeasureString(textBox.Text, textBox.Font).ToSize().Width;
                if (measuredWidth > _model.Width.Value)
                {
                    _model.Width.Value = measuredWidth;
                }
            }

            int measuredHeight = (textBox.Lines.Length + 1)* textBox.Font.Height;
            if (measuredHeight > _model.Height.Value)
            {
                _model.Height.Value = measuredHeight;
            }

            _model.Text.Value = textBox.Text;
        }

        /// <summary>
        /// Write-only shortcut that sets the graph's cursor, used by SetMouseState.
        /// </summary>
        private Cursor MouseCursor
        {
            set { graph.Cursor = value; }
        }

        private void graph_AfterDraw(object sender, Graphics3D g)
        {
            // The selection frame is drawn only on the GDI+ canvas, because it needs a
            // System.Drawing Graphics. On other Graphics3D types no frame is drawn.
            if (g is Graphics3DGdiPlus)
                DrawSelection(((Graphics3DGdiPlus) g).Graphics);
        }

        private void DrawSelection(Graphics graphics)
        {
            // The frame is drawn 4 pixels outside the box on each side, and the grab handles are
            // placed around the uninflated box.
            Rectangle labelRect = new Rectangle(Left, Top, Width, Height);
            Rectangle boundingLabel = new Rectangle(labelRect.Location, labelRect.Size);

            labelRect.Inflate(4, 4);
            ControlPaint.DrawSelectionFrame(graphics, false, labelRect, boundingLabel, graph.BackColor);
            DrawGlyphs(graphics, boundingLabel);
        }

        private void DrawGlyphs(Graphics g, Rectangle rect)
        {
            // Handles sit just outside the box: the top row and left column are offset by
            // glyphsize, and the bottom row and right column start at the box edge. For a box at
            // (100,50) of size 40x20, this gives left 92, top 42, right 140 and bottom 70.
            // selectedRect is then (92,42,56,36), covering every handle.
            int top = rect.Top - glyphsize,
                bottom = rect.Bottom,
                left = rect.Left - glyphsize,
                right = rect.Right,
                mx = rect.Left + rect.Width/2 - glyphsize/2,
                my = rect.Top + rect.Height/2 - glyphsize/2;

            selectedRect = new Rectangle(left, top, right - left + glyphsize, bottom - top + glyphsize);

            glyphrect[0] = new Rectangle(left, top, glyphsize, glyphsize);
            glyphrect[1] = new Rectangle(mx, top, glyphsize, glyphsize);
            glyphrect[2] = new Rectangle(right, top, glyphsize, glyphsize);

            glyphrect[3] = new Rectangle(right, my, glyphsize, glyphsize);

            glyphrect[4] = new Rectangle(right, bottom, glyphsize, glyphsize);
            glyphrect[5] = new Rectangle(mx, bottom, glyphsize, glyphsize);
            glyphrect[6] = new Rectangle(left, bottom, glyphsize, glyphsize);

            glyphrect[7] = new Rectangle(left, my, glyphsize, glyphsize);

            for (int i = 0; i < glyphsize; i++)
                ControlPaint.DrawGrabHandle(g, glyphrect[i], true, false);
        }

        private void SetMouseState(int i)
        {
            // Stores the drag mode that the next left-button drag uses and picks a matching
            // cursor. Opposite corners or edges share a cursor, and any value outside the listed
            // cases falls back to the default cursor.
            state = (MouseState) i;
            switch (state)
            {
                    
                case MouseState.None:
                    MouseCursor = Cursors.Hand;
                    return;
                case MouseState.Move:
                    MouseCursor = Cursors.SizeAll;
                    return;
                case MouseState.SizeNW:
                case MouseState.SizeSE:
                    MouseCursor = Cursors.SizeNWSE;
                    return;
                case MouseState.SizeN:
                case MouseState.SizeS:
                    MouseCursor = Cursors.SizeNS;
                    return;
                case MouseState.SizeNE:
                case MouseState.SizeSW:
                    MouseCursor = Cursors.SizeNESW;
                    return;
                case MouseState.SizeE:
                case MouseState.SizeW:
                    MouseCursor = Cursors.SizeWE;
                    return;
            }
            MouseCursor = Cursors.Default;
        }

        /// <summary>
        /// Minimum gap in milliseconds between two processed drag steps.
        /// </summary>
        private const int moveRate = 100;
        private DateTime lastMove = DateTime.Now; //used by graph_MouseMove

        private void graph_MouseMove(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                // With no button pressed, this only chooses the drag mode. Inside the selection
                // area but outside the drawn shape, the mode is Move. Any handle under the cursor
                // then overrides that, and a later handle in the array wins. Outside the selection
                // area, the mode is None. Over the shape but off every handle, the mode stays
                // whatever it was.
                case MouseButtons.None:
                    if (selectedRect.Contains(e.Location))
                    {
                        if (!Shape.ShapeBounds.Contains(e.Location))
                            SetMouseState((int) MouseState.Move);

                        for (int i = 0; i < glyphrect.Length; i++)
                            if (glyphrect[i].Contains(e.Location))
                                SetMouseState(i);
                    }
                    else
                        SetMouseState((int) MouseState.None);
                    break;
                case MouseButtons.Left:
                    //we have to throttle the movement or it gets goofy when we move it too fast
                    if ((DateTime.Now - lastMove).Duration().Milliseconds > moveRate)
                    {
                        lastMove = DateTime.Now;
                        Point pt = e.Location;

                        // The offset is measured from the last processed point, so each step
                        // applies only the movement since then. lastPt is advanced before the
                        // switch, and some cases overwrite it when they clamp.
                        if (pt == lastPt)
                            return;

                        int xoffset = pt.X - lastPt.X, yoffset = pt.Y - lastPt.Y;
                        Point startpt = new Point(Left, Top);
                        Size sz = new Size(Width, Height);
                        bool relocate = false;

                        lastPt = pt;

                        switch (state)
                        {
                            case MouseState.Move:
                                startpt = new Point(Left + xoffset, Top + yoffset);
                                break;
                            // Dragging a top or left edge moves the origin by the offset and
                            // changes the size by the opposite amount, so the far edge stays put.
                            // If the size would drop to zero or below, it is clamped at 0 and the
                            // origin is pinned to the far edge. lastPt is pinned there too, so
                            // later offsets start from the collapsed edge. For example, with Left
                            // 100 and Width 50, dragging the west handle 60 pixels right gives
                            // width 0 and X 150.
                            case MouseState.SizeNW:
                                relocate = xoffset < 0;
                                startpt = new Point(Left + xoffset, Top + yoffset);
                                sz = new Size(Width - xoffset, Height - yoffset);

                                if (sz.Height <= 0)
                                {
                                    sz.Height = 0;
                                    startpt.Y = Top + Height;
                                    lastPt.Y = startpt.Y;
                                }
                                if (sz.Width <= 0)
                                {
                                    sz.Width = 0;
                                    startpt.X = Left + Width;
                                    lastPt.X = startpt.X;
                                }
                                break;
                            case MouseState.SizeN:
                                relocate = yoffset < 0;
                                startpt = new Point(Left, Top + yoffset);
                                sz = new Size(Width, Height - yoffset);
                                if (sz.Height <= 0)
                                {
                                    sz.Height = 0;
                                    startpt.Y = Top + Height;
                                    lastPt.Y = startpt.Y;
                                }
                                break;
                            case MouseState.SizeNE:
                                relocate = yoffset < 0;
                                startpt = new Point(Left, Top + yoffset);
                                sz = new Size(Width + xoffset, Height - yoffset);
                                if (sz.Height <= 0)
                                {
                                    sz.Height = 0;
                                    startpt.Y = Top + Height;
                                    lastPt.Y = startpt.Y;
                                }
                                if (sz.Width <= 0)
                                {
                                    sz.Width = 0;
                                    lastPt.X = startpt.X;
                                }
                                break;
                            // Right and bottom edges only change the size, and the origin stays
                            // where it is. When a size is clamped at 0, lastPt is moved to the
                            // origin coordinate.
                            case MouseState.SizeE:
                                sz = new Size(Width + xoffset, Height);
                                if (sz.Width <= 0)
                                {
                                    lastPt.X = startpt.X;
                                    sz.Width = 0;
                                }
                                break;
                            case MouseState.SizeSE:
                                sz = new Size(Width + xoffset, Height + yoffset);
                                if (sz.Height <= 0)
                                {
                                    sz.Height = 0;
                                    lastPt.Y = startpt.Y;
                                }
                                if (sz.Width <= 0)
                                {
                                    sz.Width = 0;
                                    lastPt.X = startpt.X;
                                }
                                break;
                            case MouseState.SizeS:
                                sz = new Size(Width, Height + yoffset);
                                if (sz.Height <= 0)
                                {
                                    sz.Height = 0;
                                    lastPt.Y = startpt.Y;
                                }
                                break;
                            case MouseState.SizeSW:
                                relocate = xoffset < 0;
                                startpt = new Point(Left + xoffset, Top);
                                sz = new Size(Width - xoffset, Height + yoffset);
                                if (sz.Width <= 0)
                                {
                                    sz.Width = 0;
                                    startpt.X = Left + Width;
                                    lastPt.X = startpt.X;
                                }
                                if (sz.Height <= 0)
                                {
                                    sz.Height = 0;
                                    lastPt.Y = startpt.Y;
                                }
                                break;
                            case MouseState.SizeW:
                                relocate = xoffset < 0;
                                startpt = new Point(Left + xoffset, Top);
                                sz = new Size(Width - xoffset, Height);
                                if (sz.Width <= 0)
                                {
                                    sz.Width = 0;
                                    startpt.X = Left + Width;
                                    lastPt.X = startpt.X;
                                }
                                break;
                        }

                        // relocate is true only when a top or left edge is dragged outward
                        // (negative offset). In that case the location is written to the model
                        // before the size, and in every other case the size comes first. Both
                        // calls go through the model, and the tool's bounds are updated by its
                        // change handlers.
                        if (relocate)
                        {
                            SetLocation(startpt.X, startpt.Y);
                            SetSize(sz.Width, sz.Height);
                        }
                        else
                        {
                            SetSize(sz.Width, sz.Height);
                            SetLocation(startpt.X, startpt.Y);
                        }
                            

                        graph.Refresh();
                    }
                    break;
            }
        }

        private void graph_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Text editing resumes after a move or resize drag ends.
                if (state != MouseState.None)
                    StartEdit();

                graph.DraggingPoint = false;
            }
        }

        private void graph_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Records the drag origin for graph_MouseMove. Pressing on a handle or the move
                // area ends text editing for the drag. Pressing outside the selection area leaves
                // edit mode entirely. The graph's DraggingPoint flag is set while the button is
                // down and cleared on mouse up.
                lastPt = e.Location;
                if (state != MouseState.None)
                    EndEdit();
                else
                {
                    if (!selectedRect.Contains(e.Location))
                        EnableEdit = false;
                }

                graph.DraggingPoint = true;
            }
        }

        protected override void MouseEvent(MouseEventKinds ekind, MouseEventArgs e, ref Cursor c)
        {
            // Mouse-move events are kept from the base tool, because graph_MouseMove handles hover
            // and dragging itself. Other mouse event kinds still reach the base.
            if (ekind != MouseEventKinds.Move)
                base.MouseEvent(ekind, e, ref c);
        }

        /// <summary>
        /// Left empty so the base tool does nothing on double click. Double clicks are handled in
        /// OnDoubleClick.
        /// </summary>
        protected override void DoDoubleClick(MouseEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Converts a pixel position back to axis values, the reverse of the conversion in the
        /// constructor and the position handlers, and stores it in the model.
        /// </summary>
        public void SetLocation(int x, int y)
        {
            double left = graph.Axes.Bottom.CalcPosPoint(x);
            double top = graph.Axes.Left.CalcPosPoint(y);
            _model.SetLocation(left, top);
        }

        public void SetSize(int width, int height)
        {
            _model.SetSize(width, height);
        }

        /// <summary>
        /// The first eight members must keep this order, because their values are the indexes into
        /// glyphrect.
        /// </summary>
        enum MouseState
        {
            SizeNW,
            SizeN,
            SizeNE,
            SizeE,
            SizeSE,
            SizeS,
            SizeSW,
            SizeW,
            Move,
            None
        }

        #region Model Events

        void FontChanged(object sender, EventArgs e)
        {
            Shape.Font.Name = _model.Font.Name;
            Shape.Font.Size = (int)_model.Font.Size;
            Shape.Font.Bold = _model.Font.Bold;
            Shape.Font.Italic = _model.Font.Italic;
            Shape.Font.Underline = _model.Font.Underline;
            SetTextBoxState();
        }

        /// <summary>
        /// Copies the shape's font, text color and fill color onto the text box, if it has been
        /// created, so the box being edited looks like the drawn annotation.
        /// </summary>
        private void SetTextBoxState()
        {
            if (textBox != null)
            {
                textBox.Font = Shape.Font.DrawingFont;
                textBox.ForeColor = Shape.Font.Color;
                textBox.BackColor = Shape.Color;
                textBox.Invalidate();
            }
        }

        void Height_ValueChanged(object sender, EventArgs e)
        {
            // The text box's size is set first and then read back, so the tool follows whatever
            // size the box accepted, for example its 8x8 minimum size.
            if (textBox != null)
            {
                textBox.Height = _model.Height.Value;
                Height = textBox.Height;
            }
            else
                Height = _model.Height.Value;
            Invalidate();
        }

        void Width_ValueChanged(object sender, EventArgs e)
        {
            if (textBox != null)
            {
                textBox.Width = _model.Width.Value;
                Width = textBox.Width;
            }
            else
                Width = _model.Width.Value;
            Invalidate();
        }

        void Text_ValueChanged(object sender, EventArgs e)
        {
            // Comparing first avoids resetting the tool's text and repainting when the change came
            // from the text box itself.
            if (base.Text != _model.Text.Value)
            {
                base.Text = _model.Text.Value;
                Invalidate();
            }
        }

        void YPosition_ValueChanged(object sender, EventArgs e)
        {
            Top = graph.Axes.Left.CalcPosValue(_model.YPosition.Value);
            Invalidate();

        }

        void XPosition_ValueChanged(object sender, EventArgs e)
        {
            Left = graph.Axes.Bottom.CalcPosValue(_model.XPosition.Value);
            Invalidate();
        }

        void FillColor_ValueChanged(object sender, EventArgs e)
        {
            Shape.Color = _model.FillColor;
            SetTextBoxState();
        }

        void FontColor_ValueChanged(object sender, EventArgs e)
        {
            Shape.Font.Color = _model.FontColor;
            SetTextBoxState();
        }
        #endregion //Model Events

        /// <summary>
        /// Recomputes the pixel position from the model's axis values. Unlike the position
        /// handlers, it does not invalidate.
        /// </summary>
        public void AdjustLoctaion()
        {
            Top = graph.Axes.Left.CalcPosValue(_model.YPosition.Value);
            Left = graph.Axes.Bottom.CalcPosValue(_model.XPosition.Value);
        }

        public AnnotationModel Model
        {
            get { return _model; }
        }

        internal void Draw(Graphics3D g)
        {
            // Painting is clipped to the part of the box inside the plot area, so an annotation
            // near an edge never draws over the axes. The clip region is cleared before and after,
            // so the clip set here does not affect other painting.
            Rectangle paintRect = new Rectangle(Left, Top, Width, Height);
            paintRect.Intersect(graph.InnerRect);
            g.ClearClipRegions();
            g.ClipRectangle(paintRect);
            Shape.Paint(g, paintRect);
            g.Font = Shape.Font;
            g.TextOut(Left, Top, base.Text);
            g.ClearClipRegions();
        }

        private bool disposed;
        private const int glyphsize = 8;
        private MouseState state;
        private bool enableEdit;

        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls do nothing beyond the first, and base.Dispose
            // runs even if unhooking throws. Turning edit mode off first removes the graph mouse
            // and after-draw handlers. Removing the model subscriptions stops model changes from
            // reaching this tool.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        EnableEdit = false;
                        if(graph != null)
                            graph.Resize -= graph_Resize;
                        KeyDown -= GraphAnnotation_KeyDown;

                        if (_model != null)
                        {
                            _model.XPosition.ValueChanged -= XPosition_ValueChanged;
                            _model.YPosition.ValueChanged -= YPosition_ValueChanged;
                            _model.Text.ValueChanged -= Text_ValueChanged;
                            _model.FontChanged -= FontChanged;
                            _model.Width.ValueChanged -= Width_ValueChanged;
                            _model.Height.ValueChanged -= Height_ValueChanged;
                            _model.FontColorChanged -= FontColor_ValueChanged;
                            _model.FillColorChanged -= FillColor_ValueChanged;

                            if (textBox != null)
                            {
                                textBox.TextChanged -= textBox_TextChanged;
                                textBox.Dispose();
                                textBox = null;
                            }
                            _model = null;
                        }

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
        /// Removes only the model from its collection. The tool itself is not disposed here.
        /// </summary>
        public  void Remove()
        {
            _collection.Remove(_model);
        }
    }
}
