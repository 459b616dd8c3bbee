using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using ShowIndicatorsType = DalleVex.API.ShowIndicatorsType;
using Utility = DalleVex.Common.Controls.Utility;

namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>
    /// The base of the program's graphs: a chart control whose axes follow the result's axis
    /// models, with one trace for each active graph channel of the result, two cursors, a title,
    /// annotations and the mouse work of a graph (select an axis, pan and zoom it, drag a cursor,
    /// click a trace). The chart lays out the plot rectangle (InnerRect); the graph draws
    /// background, grid, title, traces and cursors into it before the chart's tools and
    /// AfterDraw handlers paint on top, then raises DrawComplete.
    /// </summary>
    internal class Graph : TChart
    {
        /// <summary>A drag shorter than this, in pixels, is a click and not a zoom.</summary>
        const int MinimumZoomPixels = 4;

        /// <summary>The fraction of an axis one notch of the mouse wheel zooms by.</summary>
        const int WheelZoomDivisor = 10;

        static readonly Bitmap measureBitmap = new Bitmap(1, 1);
        static readonly Graphics measureGraphics = Graphics.FromImage(measureBitmap);

        static readonly StringFormat xLabelFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
        static readonly StringFormat leftLabelFormat = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
        static readonly StringFormat rightLabelFormat = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };

        protected readonly TraceCollection traces;
        protected ICustomKind_ReadOnly<ReferencedValues> unitReferences;
        protected bool savingImage;

        readonly List<GraphAnnotation> annotations = new List<GraphAnnotation>();
        readonly Stack<List<Tuple<AxisModel, double, double>>> zoomHistory = new Stack<List<Tuple<AxisModel, double, double>>>();
        readonly ToolTip toolTip = new ToolTip();
        string toolTipText = string.Empty;

        ResultBase result;
        AxisModel xAxisModel;
        AxisModel leftAxisModel;
        AxisModel rightAxisModel;
        GraphTitle graphTitle;
        GraphTool currentTool;
        GraphPropertiesDialog propertiesDialog;
        GraphCursor draggedCursor;
        Axis panAxis;
        Point panLast;
        Point mouseDownLocation;
        Rectangle zoomRectangle = Rectangle.Empty;
        bool zooming;
        Size undockedMinimumSize;
        bool disposed;

        public Graph()
        {
            traces = new TraceCollection(this);
            // The program lists the traces in its own legend panel.
            Legend.Visible = false;
            Panel.MarginUnits = PanelMarginUnits.Pixels;
            BeforeDrawSeries += DrawGraph;
        }

        #region Events

        /// <summary>Raised by a click on the plot; the sender is the trace clicked (null for none), the argument whether Ctrl was held.</summary>
        public event EventHandler<EventArgs<bool>> Clicked;

        public event EventHandler UndockedMinimumSizeChanged;

        /// <summary>Raised when a cursor moved or changed.</summary>
        public event EventHandler CursorValueChanged;

        /// <summary>Raised when CurrentTool changes.</summary>
        public event EventHandler GraphToolActivated;

        /// <summary>Raised at the end of each paint, after the chart's tools and AfterDraw handlers.</summary>
        public event Action<Graphics3D> DrawComplete;

        #endregion

        #region Properties

        /// <summary>The plot rectangle inside the axes, as the chart laid it out at the last paint.</summary>
        internal Rectangle InnerRect => Chart.ChartRect;

        internal Axis InternalXAxis { get; private set; }

        internal Axis InternalYAxis { get; private set; }

        internal Axis InternalY2Axis { get; private set; }

        /// <summary>The axis under the mouse, which the wheel zooms and a drag on it pans; null for none.</summary>
        internal Axis SelectedAxis { get; private set; }

        internal GraphCursor PrimaryCursor { get; private set; }

        internal GraphCursor SecondaryCursor { get; private set; }

        /// <summary>The cursor the arrow keys move (SelectNextX); the primary one until another is chosen.</summary>
        internal GraphCursor ActiveGraphCursor { get; set; }

        internal ICustomKind_ReadOnly<ReferencedValues> UnitReferences => unitReferences;

        internal virtual bool ShowMarkers => false;

        internal virtual bool ShowXLabels => false;

        internal virtual bool ShowYLabels => false;

        /// <summary>Where the acquisition timeout indicators of an XY result are drawn.</summary>
        internal ShowIndicatorsType Indicators => (result as AppendedGraphResultBase)?.ShowIndicators ?? ShowIndicatorsType.None;

        /// <summary>Set while a limit editor owns the mouse: clicks and hover find no trace.</summary>
        internal bool SuspendTraceSelection { get; set; }

        /// <summary>Set while a limit point is dragged: the graph then neither pans nor zooms.</summary>
        internal bool DraggingPoint { get; set; }

        /// <summary>Graphs shown inside dialogs and docked monitors leave out the maker's mark.</summary>
        internal bool HideAPBug { get; set; }

        internal Size UndockedMinimumSize
        {
            get { return undockedMinimumSize; }
            set
            {
                if (undockedMinimumSize != value)
                {
                    undockedMinimumSize = value;
                    UndockedMinimumSizeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public virtual string Title => graphTitle?.Text ?? result?.Name ?? string.Empty;

        /// <summary>Traces a graph draws itself, without a result's graph channel (EQ and amplifier graphs).</summary>
        public virtual IEnumerable<DisconnectedTrace> DisconnectedTraces => Enumerable.Empty<DisconnectedTrace>();

        public virtual bool HasGraphProperties => result == null || result.HasGraphProperties;

        /// <summary>The tool that owns the mouse (zoom, annotation editor), or null.</summary>
        internal GraphTool CurrentTool
        {
            get { return currentTool; }
            set
            {
                if (currentTool != value)
                {
                    currentTool = value;
                    GraphToolActivated?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>Whether a drag on the plot zooms into the dragged rectangle.</summary>
        internal bool IsZoomActive
        {
            get { return currentTool is ZoomTool; }
            set
            {
                if (value == IsZoomActive)
                    return;
                if (value)
                {
                    CurrentTool = new ZoomTool(this);
                }
                else
                {
                    GraphTool tool = currentTool;
                    CurrentTool = null;
                    tool.Dispose();
                }
            }
        }

        protected Data LatestReading => result?.LatestReading;

        /// <summary>When the readings shown were measured (each data set of an appended result has its own time).</summary>
        IEnumerable<DateTime> ReadingTimes
        {
            get
            {
                Data reading = LatestReading;
                IEnumerable<OmDataChannelCollection> collections = reading is OmDataChannelCollectionList list ? list.AllData
                    : reading is OmDataChannelCollection collection ? new[] { collection } : Enumerable.Empty<OmDataChannelCollection>();
                return collections.Where(c => c != null && c.EndTime != DateTime.MinValue).Select(c => c.EndTime).ToList();
            }
        }

        /// <summary>When the last reading shown was measured, as the title prints it; empty without one.</summary>
        internal string EndTime => ReadingTimes.Any() ? ReadingTimes.Max().ToString() : string.Empty;

        /// <summary>When the first reading was measured, where readings of several times are shown; else empty.</summary>
        internal string StartTime => ReadingTimes.Distinct().Count() > 1 ? ReadingTimes.Min().ToString() : string.Empty;

        protected IEnumerable<Trace> VisibleTraces => traces.VisibleTraces;

        #endregion

        #region Set-up

        /// <summary>
        /// Connects the graph to its result: title, cursors, the result's three axis models, and the
        /// traces built from its graph channels. Graphs without a result (EQ, amplifier gain) pass
        /// null and connect their own axis models through ConnectAxis.
        /// </summary>
        internal virtual void Initialize(ResultBase baseResult, ICustomKind_ReadOnly<ReferencedValues> unitrefs)
        {
            result = baseResult;
            unitReferences = unitrefs;
            if (result == null)
                return;

            graphTitle = new GraphTitle(this, result.GraphTitle, result.IsDerived, result.IsMonitor);
            PrimaryCursor = new GraphCursor(this, result.PrimaryCursorModel);
            SecondaryCursor = new GraphCursor(this, result.SecondaryCursorModel);
            PrimaryCursor.CursorValueChanged += OnCursorValueChanged;
            SecondaryCursor.CursorValueChanged += OnCursorValueChanged;
            ActiveGraphCursor = PrimaryCursor;
            ConnectAxis(result, result.XAxisModel, result.LeftAxisModel, result.RightAxisModel);

            result.GraphChannelsChanged += OnGraphChannelsChanged;
            result.TracePropertiesChanged += OnGraphChannelsChanged;
            result.ChannelsVisibleChanged += OnResultRedraw;
            result.SelectedChannelsChanged += OnResultRedraw;
            result.CursorLegendVisibleChanged += OnResultRedraw;
        }

        /// <summary>Lays the three axes over the chart's bottom, left and right axes and connects them to their models.</summary>
        protected void ConnectAxis(ResultBase baseResult, AxisModel x, AxisModel left, AxisModel right)
        {
            xAxisModel = x;
            leftAxisModel = left;
            rightAxisModel = right;
            float titleHeight = MeasureString(Font, "Xy").Height + 4;
            InternalXAxis = new Axis(this, Axes.Bottom, xLabelFormat);
            InternalYAxis = new Axis(this, Axes.Left, leftLabelFormat);
            InternalY2Axis = new Axis(this, Axes.Right, rightLabelFormat);
            InternalXAxis.Connect(baseResult, x, titleHeight);
            InternalYAxis.Connect(baseResult, left, titleHeight);
            InternalY2Axis.Connect(baseResult, right, titleHeight);
            AdjustMargins(Width);
        }

        void OnGraphChannelsChanged(object sender, EventArgs e)
        {
            traces.Invalidate();
        }

        void OnResultRedraw(object sender, EventArgs e)
        {
            Invalidate();
        }

        void OnCursorValueChanged(object sender, EventArgs e)
        {
            CursorValueChanged?.Invoke(sender, e);
            Invalidate();
        }

        /// <summary>Makes the trace that shows a graph channel; null where the graph shows none for it.</summary>
        internal virtual Trace CreateTrace(GraphChannel graphChannel)
        {
            return null;
        }

        /// <summary>New data: the traces follow the result's channels again at the next paint.</summary>
        internal virtual void OnUpdateData()
        {
            traces.Invalidate();
        }

        /// <summary>The one channel a multi-channel result shows (-1: all); graphs that show one channel override it.</summary>
        internal virtual void UpdateDisplayChannel(int channel)
        {
            Invalidate();
        }

        /// <summary>Lays the margins out for a width: room for the X labels and title below, then the labels of every axis again.</summary>
        internal virtual void AdjustMargins(int width)
        {
            if (InternalXAxis == null || !InternalXAxis.IsConnected)
                return;
            float bottom = MeasureString(InternalXAxis.Font, "0").Height + 4;
            if (xAxisModel.TitleVisible && !string.IsNullOrEmpty(xAxisModel.Title))
                bottom += MeasureString(Font, "Xy").Height + 4;
            Panel.MarginBottom = Math.Ceiling(bottom);
            ResetAxes();
        }

        /// <summary>Builds the labels and grid of every connected axis again (they set the side margins).</summary>
        protected void ResetAxes()
        {
            foreach (Axis axis in ConnectedAxes)
                axis.ResetLabels();
            Invalidate();
        }

        IEnumerable<Axis> ConnectedAxes => new[] { InternalXAxis, InternalYAxis, InternalY2Axis }.Where(a => a != null && a.IsConnected);

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (InternalXAxis != null)
                AdjustMargins(Width);
        }

        #endregion

        #region Annotations

        internal void AddAnnotation(AnnotationModel model, Action<Point> editAction)
        {
            annotations.Add(new GraphAnnotation(this, model, editAction, result.AnnotationsModel));
            Invalidate();
        }

        internal void RemoveAnnotation(AnnotationModel model)
        {
            foreach (GraphAnnotation annotation in annotations.Where(a => a.Model == model).ToList())
            {
                annotations.Remove(annotation);
                annotation.Dispose();
            }
            Invalidate();
        }

        #endregion

        #region Traces

        /// <summary>The trace that shows a graph channel, or null.</summary>
        internal virtual Trace GetTrace(GraphChannel graphChannel)
        {
            return graphChannel == null ? null : traces.FirstOrDefault(t => t.GraphChannel.Equals(graphChannel));
        }

        /// <summary>The trace of a data channel on the left or right axis, or null.</summary>
        internal Trace FindTrace(DataChannelInfo dataInfo, bool isRightAxis)
        {
            return traces.FirstOrDefault(t => t.DataInfo.Equals(dataInfo) && t.IsRightAxis == isRightAxis);
        }

        /// <summary>Whether the trace of a data channel has points to show.</summary>
        internal bool HasData(DataChannelInfo dataInfo, bool isRightAxis)
        {
            Trace trace = FindTrace(dataInfo, isRightAxis);
            return trace != null && trace.HasData;
        }

        /// <summary>The visible trace under a point of the control, or null.</summary>
        public virtual Trace GetTraceAtPoint(Point point)
        {
            return null;
        }

        protected SelectedState GetSelectedState(GraphChannel graphChannel)
        {
            return result == null ? SelectedState.Unselected : result.GetSelectedState(graphChannel);
        }

        /// <summary>Whether the trace of the left (or right) axis shows the acquisition's dropouts.</summary>
        public virtual bool ShowDropouts(bool isRightAxis)
        {
            return false;
        }

        #endregion

        #region Cursors

        /// <summary>
        /// Steps a cursor from (xval, yval) by incr points along its trace (0: to the nearest);
        /// the base graph has no points, so the position stays as given.
        /// </summary>
        public virtual void NextXY(DataChannelInfo dataInfo, bool isRight, double xval, Unit xDisplayUnit, double yval, Unit yDisplayUnit, int incr,
            out double proposedX, out double proposedY)
        {
            proposedX = xval;
            proposedY = yval;
        }

        /// <summary>The pixel of a cursor at xval on its axes; graphs with traces put y on the trace.</summary>
        public virtual void CalculateCursorXyPoint(DataChannelInfo dataInfo, bool isRightAxis, double xval, ref double yval, out float x, out float y)
        {
            x = InternalXAxis.CalcPosValue(xval);
            y = (isRightAxis ? InternalY2Axis : InternalYAxis).CalcPosValue(yval);
        }

        IEnumerable<GraphCursor> VisibleCursors => new[] { PrimaryCursor, SecondaryCursor }.Where(c => c != null && c.Visible && c.Model.IsConnected);

        /// <summary>The visible cursor whose marker or line is at a point, or null.</summary>
        internal GraphCursor GetCursorAtPoint(Point point)
        {
            return VisibleCursors.FirstOrDefault(c => c.GetMouseCursor(point) != Cursors.Default);
        }

        /// <summary>Moves the active cursor to the next point left or right (arrow keys, wheel over the legend).</summary>
        internal void SelectNextX(Keys keyCode)
        {
            GraphCursor cursor = ActiveGraphCursor ?? PrimaryCursor;
            if (cursor != null && cursor.Visible)
                cursor.SelectNextX(keyCode);
        }

        #endregion

        #region Drawing

        void DrawGraph(object sender, Graphics3D g)
        {
            Graphics gr = ((Graphics3DGdiPlus)g).Graphics;
            if (InternalXAxis == null || InnerRect.Width <= 0 || InnerRect.Height <= 0)
                return;
            DrawBackGround(gr);
            DrawGridLines(gr);
            DrawTitle(gr);
            Region clip = gr.Clip;
            gr.SetClip(InnerRect);
            DrawTraces(gr);
            DrawCursors(gr);
            gr.Clip = clip;
            DrawText(gr, null, Utility.CenterCenterFormat);
            if (zooming && !zoomRectangle.IsEmpty)
            {
                using (var pen = new Pen(Color.Black) { DashStyle = DashStyle.Dash })
                    gr.DrawRectangle(pen, zoomRectangle);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawComplete?.Invoke(new Graphics3DGdiPlus(e.Graphics));
        }

        protected virtual void DrawBackGround(Graphics gr)
        {
            gr.FillRectangle(SystemBrushes.Window, InnerRect);
        }

        /// <summary>The grid and labels of the axes (the Y axis without properties draws none: it shows no grid of its own).</summary>
        protected virtual void DrawGridLines(Graphics gr)
        {
            foreach (Axis axis in ConnectedAxes)
                axis.DrawAxis(gr, !savingImage);
        }

        protected virtual void DrawTitle(Graphics gr)
        {
            graphTitle?.Draw(gr);
        }

        /// <summary>Draws every visible trace; the graphs that know their data update and draw them.</summary>
        protected virtual void DrawTraces(Graphics gr)
        {
        }

        protected virtual void DrawCursors(Graphics gr)
        {
            foreach (GraphCursor cursor in VisibleCursors)
                cursor.Draw(gr, savingImage);
        }

        /// <summary>
        /// The text that every view of a measurement's results shows before its own messages: on
        /// the demo instrument, that the data are simulated (demo mode); empty otherwise.
        /// </summary>
        internal static string ComposeBaseMessage(DalleVex.FenmeVio.UserModel.Measurements.BaseMeasurement measurement)
        {
            return measurement != null && OmManager.Instance.IsDemoMode ? DalleVex.FenmeVio.UserModel.Properties.UserModelResources.DemoMode : string.Empty;
        }

        /// <summary>The text shown over the plot: the result's message (why it is not valid, or its warnings).</summary>
        protected string GetDisplayText()
        {
            return result?.Message ?? string.Empty;
        }

        /// <summary>Draws the display text over the plot, with the invalid mark where the result is not valid.</summary>
        protected virtual void DrawText(Graphics gr, Font messageFont, StringFormat messageFormat)
        {
            string message = GetDisplayText();
            if (message.Length == 0)
                return;
            if (!result.IsValid)
                DrawInvalidWarning(gr);
            gr.DrawString(message, messageFont ?? Font, Utility.AP_MESSAGE_BRUSH, InnerRect, messageFormat);
        }

        /// <summary>The invalid-measurement mark in the plot's top left corner.</summary>
        protected void DrawInvalidWarning(Graphics gr)
        {
            Bitmap mark = DalleVex.Common.Controls.StaticResources.InvalidMeasurement;
            gr.DrawImage(mark, InnerRect.Left + 2, InnerRect.Top + 2, mark.Width, mark.Height);
        }

        /// <summary>The graph as an image of a size (for reports and thumbnails).</summary>
        internal virtual Image GetImage(int width, int height)
        {
            var bitmap = new Bitmap(Math.Max(1, width), Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bitmap))
                DrawReportImage(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }

        /// <summary>Paints the graph into a frame of another canvas (report images); the screen layout is restored after.</summary>
        internal void DrawReportImage(Graphics gr, Rectangle frame)
        {
            bool wasSaving = savingImage;
            SavingImage(true);
            try
            {
                AdjustMargins(frame.Width);
                Draw(gr, frame);
                DrawComplete?.Invoke(new Graphics3DGdiPlus(gr));
            }
            finally
            {
                SavingImage(wasSaving);
                AdjustMargins(Width);
            }
        }

        /// <summary>While an image is saved, the axis property buttons are left out.</summary>
        internal void SavingImage(bool saving)
        {
            savingImage = saving;
        }

        /// <summary>Measures a text in a font.</summary>
        internal SizeF MeasureString(Font font, string text)
        {
            lock (measureGraphics)
                return measureGraphics.MeasureString(text ?? string.Empty, font);
        }

        internal SizeF MeasureString(string text, Font font)
        {
            return MeasureString(font, text);
        }

        /// <summary>Measures a text wrapped at a width.</summary>
        internal SizeF MeasureString(string text, Font font, int width, StringFormat format)
        {
            lock (measureGraphics)
                return measureGraphics.MeasureString(text ?? string.Empty, font, width, format);
        }

        /// <summary>The size of lines of text, one under another.</summary>
        internal SizeF MeasureString(Font font, string[] lines)
        {
            SizeF size = SizeF.Empty;
            foreach (string line in lines)
            {
                SizeF s = MeasureString(font, line);
                size = new SizeF(Math.Max(size.Width, s.Width), size.Height + s.Height);
            }
            return size;
        }

        /// <summary>Shortens a text with an ellipsis until it fits a width.</summary>
        internal string EllipseText(Graphics gr, Font font, string text, int width)
        {
            if (string.IsNullOrEmpty(text) || gr.MeasureString(text, font).Width <= width)
                return text;
            const string ellipsis = "...";
            for (int length = text.Length - 1; length > 0; length--)
            {
                string s = text.Substring(0, length) + ellipsis;
                if (gr.MeasureString(s, font).Width <= width)
                    return s;
            }
            return ellipsis;
        }

        protected void SetToolTip(string text)
        {
            if (text != toolTipText)
            {
                toolTipText = text;
                toolTip.SetToolTip(this, text);
            }
        }

        protected void ClearToolTip()
        {
            SetToolTip(string.Empty);
        }

        /// <summary>Whether a pixel position can be drawn (inside the range GDI takes).</summary>
        protected static bool ValidPosition(int position)
        {
            return Trace.IsGdiRange(position);
        }

        #endregion

        #region Mouse

        /// <summary>The axis a point selects for pan and zoom: one of the connected axes whose strip holds it, where the result can be panned and zoomed.</summary>
        protected virtual Axis SelectAxis(Point location)
        {
            if (result != null && !result.PanZoomVisible)
                return null;
            return ConnectedAxes.FirstOrDefault(a => a.HasProperties && a.Contains(location));
        }

        /// <summary>The mouse pointer a graph shows for a proposed one (the limit editors put theirs).</summary>
        protected virtual Cursor GetCurrentMouseCursor(Cursor proposed)
        {
            return proposed;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            OnGraphMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OnGraphMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            OnGraphMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            Axis axis = SelectedAxis ?? SelectAxis(e.Location);
            if (axis == null || DraggingPoint)
                return;
            // Wheel forward zooms in around the pointer by a tenth of the axis, backward out.
            int diff = Math.Sign(e.Delta) * axis.AxisSize / WheelZoomDivisor;
            CommitAxisChanges(changes => axis.AddAxisChanges(changes, diff, e.Location));
        }

        /// <summary>
        /// A left press starts a cursor drag on a cursor, a pan on a selected axis, or a zoom
        /// rectangle while zoom is on; on the axis' property button it opens the axis menu.
        /// </summary>
        internal virtual void OnGraphMouseDown(MouseEventArgs e)
        {
            mouseDownLocation = e.Location;
            if (e.Button != MouseButtons.Left || DraggingPoint)
                return;
            Axis axis = SelectAxis(e.Location);
            if (axis != null && axis.ShowContextMenu(e.Location, true))
                return;
            draggedCursor = VisibleCursors.FirstOrDefault(c => c.BeginDrag(e.Location));
            if (draggedCursor != null)
                return;
            if (IsZoomActive && InnerRect.Contains(e.Location))
            {
                zooming = true;
                zoomRectangle = Rectangle.Empty;
            }
            else if (axis != null)
            {
                panAxis = axis;
                panLast = e.Location;
            }
        }

        internal virtual void OnGraphMouseMove(MouseEventArgs e)
        {
            Cursor proposed = Cursors.Default;
            if (draggedCursor != null)
            {
                draggedCursor.SetProposed(e.Location);
                proposed = draggedCursor.GetMouseCursor(e.Location);
            }
            else if (zooming)
            {
                zoomRectangle = ZoomTool.CalculateZoomRect(e, mouseDownLocation, SelectedAxis, InnerRect);
                zoomRectangle.Intersect(InnerRect);
                Invalidate();
                proposed = Cursors.Cross;
            }
            else if (panAxis != null)
            {
                // Pans by the pixels moved since the last move: dragging right shows lower values.
                int diff = panAxis.Horizontal ? panLast.X - e.X : e.Y - panLast.Y;
                panLast = e.Location;
                Axis axis = panAxis;
                CommitAxisChanges(changes => axis.AddAxisChanges(changes, diff, Point.Empty));
                proposed = panAxis.Horizontal ? Cursors.SizeWE : Cursors.SizeNS;
            }
            else if (e.Button == MouseButtons.None)
            {
                Axis axis = SelectAxis(e.Location);
                if (axis != SelectedAxis)
                {
                    SelectedAxis = axis;
                    Invalidate();
                }
                if (axis != null && axis.SetHoverState(e.Location))
                    Invalidate();
                GraphCursor cursor = GetCursorAtPoint(e.Location);
                if (cursor != null)
                    proposed = cursor.GetMouseCursor(e.Location);
                else if (currentTool != null && currentTool.MouseCursor != null)
                    proposed = currentTool.MouseCursor;
                else if (!SuspendTraceSelection && GetTraceAtPoint(e.Location) != null)
                    proposed = Cursors.Hand;
            }
            Cursor = GetCurrentMouseCursor(proposed);
        }

        /// <summary>Ends a cursor drag (commits it), a pan, or a zoom (applies the rectangle); a click without a drag selects the trace under it.</summary>
        internal virtual void OnGraphMouseUp(MouseEventArgs e)
        {
            if (draggedCursor != null)
            {
                draggedCursor.EndDrag();
                draggedCursor = null;
                return;
            }
            if (zooming)
            {
                zooming = false;
                Rectangle rect = zoomRectangle;
                zoomRectangle = Rectangle.Empty;
                Invalidate();
                if (rect.Width >= MinimumZoomPixels || rect.Height >= MinimumZoomPixels)
                {
                    ZoomTo(rect, SelectedAxis);
                    return;
                }
            }
            bool panned = panAxis != null && e.Location != mouseDownLocation;
            panAxis = null;
            if (panned || e.Button != MouseButtons.Left || DraggingPoint || SuspendTraceSelection)
                return;
            if (Math.Abs(e.X - mouseDownLocation.X) < MinimumZoomPixels && Math.Abs(e.Y - mouseDownLocation.Y) < MinimumZoomPixels && InnerRect.Contains(e.Location))
                Clicked?.Invoke(GetTraceAtPoint(e.Location), new EventArgs<bool>((ModifierKeys & Keys.Control) == Keys.Control));
        }

        /// <summary>Shows the axis menu for a point on an axis (screen coordinates); false when no axis is there.</summary>
        internal bool ShowContextMenu(Point screenPosition)
        {
            Point location = PointToClient(screenPosition);
            return ConnectedAxes.Any(a => a.ShowContextMenu(location, false));
        }

        #endregion

        #region Zoom

        /// <summary>
        /// Zooms the axes to a rectangle of the plot: only the given axis where one is selected,
        /// else the X axis and both Y axes. The ranges before are kept for UndoZoomPan.
        /// </summary>
        internal void ZoomTo(Rectangle rect, Axis onlyAxis)
        {
            var axes = new List<Tuple<Axis, AxisModel>>
            {
                Tuple.Create(InternalXAxis, xAxisModel),
                Tuple.Create(InternalYAxis, leftAxisModel),
                Tuple.Create(InternalY2Axis, rightAxisModel),
            }.Where(a => a.Item1 != null && a.Item1.IsConnected && (onlyAxis == null || a.Item1 == onlyAxis)).ToList();
            if (axes.Count == 0)
                return;
            var before = axes.Select(a => Tuple.Create(a.Item2, a.Item2.Minimum, a.Item2.Maximum)).ToList();
            bool applied = CommitAxisChanges(changes =>
            {
                foreach (var a in axes)
                {
                    if (a.Item1.Horizontal)
                        a.Item1.AddAxisChanges(changes, rect.Left, rect.Right);
                    else
                        a.Item1.AddAxisChanges(changes, rect.Bottom, rect.Top);
                }
                return true;
            });
            if (applied)
                zoomHistory.Push(before);
        }

        /// <summary>Puts the axes back to the ranges before the last zoom; with none left, to the range that fits the data.</summary>
        internal void UndoZoomPan()
        {
            if (zoomHistory.Count == 0)
            {
                result?.SetZoomPanToOriginal();
                return;
            }
            List<Tuple<AxisModel, double, double>> before = zoomHistory.Pop();
            bool last = zoomHistory.Count == 0;
            CommitAxisChanges(changes =>
            {
                foreach (var range in before)
                {
                    range.Item1.AddAxisChanges(changes, range.Item2, range.Item3, true);
                    if (last)
                        range.Item1.AddZoomedChanged(changes, false);
                }
                return true;
            });
        }

        /// <summary>Collects axis changes and commits them in one step; false when the axes refused them or there were none.</summary>
        bool CommitAxisChanges(Func<List<StatebaseChange>, bool> addChanges)
        {
            var changes = new List<StatebaseChange>();
            if (!addChanges(changes) || changes.Count == 0)
                return false;
            OmManager.Instance.CommitMultipleChanges(changes);
            return true;
        }

        #endregion

        #region Dialogs

        protected virtual GraphPropertiesDialog CreateGraphPropertiesDialog()
        {
            return new GraphPropertiesDialog(result, result.XAxisModel, result.LeftAxisModel, result.RightAxisModel);
        }

        /// <summary>Opens the graph's properties at a tab (by its text), or brings the open one forward at that tab.</summary>
        internal void ShowPropertiesDialog(string activeTab)
        {
            if (propertiesDialog != null)
            {
                propertiesDialog.SelectTab(activeTab);
                propertiesDialog.Activate();
                return;
            }
            propertiesDialog = CreateGraphPropertiesDialog();
            propertiesDialog.FormClosed += (s, e) =>
            {
                propertiesDialog?.Dispose();
                propertiesDialog = null;
            };
            propertiesDialog.Show(this, activeTab);
        }

        internal virtual void ShowLimitsDialog()
        {
        }

        internal virtual void ShowDrawLimitToolbox()
        {
        }

        /// <summary>Closes the dialogs the graph opened (before it is detached).</summary>
        public virtual void CloseDialogs()
        {
            propertiesDialog?.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    CloseDialogs();
                    if (result != null)
                    {
                        result.GraphChannelsChanged -= OnGraphChannelsChanged;
                        result.TracePropertiesChanged -= OnGraphChannelsChanged;
                        result.ChannelsVisibleChanged -= OnResultRedraw;
                        result.SelectedChannelsChanged -= OnResultRedraw;
                        result.CursorLegendVisibleChanged -= OnResultRedraw;
                    }
                    if (PrimaryCursor != null)
                    {
                        PrimaryCursor.CursorValueChanged -= OnCursorValueChanged;
                        SecondaryCursor.CursorValueChanged -= OnCursorValueChanged;
                        PrimaryCursor.Dispose();
                        SecondaryCursor.Dispose();
                    }
                    foreach (GraphAnnotation annotation in annotations)
                        annotation.Dispose();
                    annotations.Clear();
                    traces.Clear();
                    graphTitle?.Dispose();
                    InternalXAxis?.Dispose();
                    InternalYAxis?.Dispose();
                    InternalY2Axis?.Dispose();
                    currentTool?.Dispose();
                    toolTip.Dispose();
                    result = null;
                }
                disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The graph's traces: one for each active graph channel of the result, made by the graph's
        /// CreateTrace. After Invalidate they follow the result's channels again when next read;
        /// traces of channels that remain are kept, those of channels gone are disposed.
        /// </summary>
        protected class TraceCollection : IEnumerable<Trace>
        {
            readonly Graph graph;
            readonly List<Trace> list = new List<Trace>();
            bool valid;

            internal TraceCollection(Graph graph)
            {
                this.graph = graph;
            }

            public void Invalidate()
            {
                valid = false;
                graph.Invalidate();
            }

            void Update()
            {
                if (valid || graph.result == null)
                    return;
                valid = true;
                List<GraphChannel> channels = graph.result.ActiveGraphChannels.ToList();
                foreach (Trace gone in list.Where(t => !channels.Contains(t.GraphChannel)).ToList())
                {
                    list.Remove(gone);
                    gone.Dispose();
                }
                var ordered = new List<Trace>();
                foreach (GraphChannel channel in channels)
                {
                    Trace trace = list.FirstOrDefault(t => t.GraphChannel.Equals(channel)) ?? graph.CreateTrace(channel);
                    if (trace != null)
                        ordered.Add(trace);
                }
                list.Clear();
                list.AddRange(ordered);
            }

            /// <summary>The traces whose channel the result shows.</summary>
            public IEnumerable<Trace> VisibleTraces
            {
                get
                {
                    Update();
                    return list.Where(t => graph.result.IsChannelVisible(t.GraphChannel)).ToList();
                }
            }

            public void Clear()
            {
                foreach (Trace trace in list)
                    trace.Dispose();
                list.Clear();
                valid = false;
            }

            public IEnumerator<Trace> GetEnumerator()
            {
                Update();
                return list.ToList().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }
    }
}
