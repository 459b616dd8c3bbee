/*
 * A floating tool window for editing the limit lines of an XYGraph with the mouse, one channel of
 * one GraphLimit at a time. Initialize attaches it to the graph and result: it adds a
 * DrawLimitLine tool for rubber-band drawing, hooks the chart's mouse events and fills the channel
 * and limit selectors. The mouse handlers act on the current Mode: a drawn line becomes a new
 * limit through AddNewLine, while add, drag and erase work on the shared activeLimit, with every
 * value clamped by GetValidValue. Setting CurrentLimit or SelectedChannel rebinds activeLimit and
 * picks a mode, and the CurrentMode setter keeps the toolbar checks, the enabled buttons and the
 * cursor in step. When another graph tool takes the mouse, the handlers are detached and the mode
 * is kept in previousMode until that tool is released.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Design;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Graphs
{
    class Limittoolbox : System.Windows.Forms.Form
    {
        /// <summary>
        /// Chart being edited, set by Initialize; every handler uses it, so Initialize must run
        /// before the form is used.
        /// </summary>
        private XYGraph _graph;
        /// <summary>
        /// Editable view of the selected channel of currentLimit. It is created by BeginEdit or
        /// SetLimitChannel, disposed and nulled by EndEdit, and handled by the mouse handlers,
        /// toolbar actions and DrawLimit.
        /// </summary>
        private LimitLine activeLimit;
        /// <summary>
        /// Cursor picked by the CurrentMode setter and exposed through CurrentCursor.
        /// </summary>
        private System.Windows.Forms.Cursor currentCursor;
        private Mode currentMode = Mode.None;
        /// <summary>
        /// Rubber-band tool added to the graph's Tools. After a drag, Lines[0] holds the segment
        /// drawn in DrawLine mode.
        /// </summary>
        private DrawLimitLine drawLine;
        /// <summary>
        /// Index in activeLimit's arrays of the point being dragged, or -1 when no drag is in
        /// progress.
        /// </summary>
        private int currentDragPoint = -1;
        /// <summary>
        /// Pixel where a Shift-constrained drag started; Point.Empty means no start has been
        /// recorded.
        /// </summary>
        private Point startPoint = Point.Empty;
        /// <summary>
        /// Pixel tolerance passed to HitTestPoint when deciding whether a click lands on a limit
        /// point.
        /// </summary>
        private const int POINTBUFFER = 6;
        private const string windowPrefsKey = "LimitToolbox";
        private DalleVex.FenmeVio.UserModel.Results.AppendedGraphResult _result;
        /// <summary>
        /// Axis a Shift-drag is locked to. It stays null until the pointer has moved more than 5
        /// pixels from startPoint, and mouse-up clears it.
        /// </summary>
        private Orientation? moveDirection = null;
        private DalleVex.FenmeVio.UserModel.GraphLimit currentLimit;
        /// <summary>
        /// Channel index for the LimitLine; it matches the channel combo box index, which is
        /// 0-based.
        /// </summary>
        private int selectedChannel;

        /// <summary>
        /// Mode saved while another graph tool owns the mouse. A value here together with Mode.None
        /// means the toolbox is suspended, and EnableButtons then disables every edit button.
        /// </summary>
        private Mode? previousMode = null;

        private System.ComponentModel.IContainer components;
        private ImageManager imageManager1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelX;
        private System.Windows.Forms.ToolStripStatusLabel toolXVal;
        private System.Windows.Forms.ToolStripStatusLabel toolStripLabelY;
        private System.Windows.Forms.ToolStripStatusLabel toolYVal;
        private System.Windows.Forms.ComboBox comboBoxChannel;
        private APToolStrip apToolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonDragPoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeletePoint;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteLimit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditLimits;
        private System.Windows.Forms.ComboBox comboBoxGraphLimit;
        private System.Windows.Forms.ToolStripButton toolStripButtonDrawLine;
        private LimitEditorSettings limitEditorSettings;
        private HelpContextProvider helpContextProvider1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private System.Windows.Forms.Label labelDrawLimit;
        private HorizontalDivider horizontalDivider1;
        private ApTableLayoutPanel tableLayoutPanel1;

        public Limittoolbox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the window placement that OnFormClosed saves under the same key.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, windowPrefsKey);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, windowPrefsKey, PreferencesType.Local);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Order matters: drawLine and _graph must be set before UpdateLimitSelector, because that
        /// call sets CurrentLimit, which builds activeLimit through BeginEdit and runs the
        /// CurrentMode setter that touches drawLine and the buttons.
        /// </summary>
        public void Initialize(AppendedGraphResult appendedResult, XYGraph grh, ReferencedValues refs)
        {
            this._graph = grh;
            this._graph.GraphToolActivated += chart_GraphToolActivated;
            this._result = appendedResult;
            this._result.SecondaryResultCreated += this.OnSecondaryResultCreated;
            this._result.SecondaryResultDisposing += this.OnSecondaryResultDisposing;

            drawLine = new DrawLimitLine();
            drawLine.Pen.Color = Color.Red;
            drawLine.Pen.Width = 2;
            drawLine.Active = true;
            _graph.Tools.Add(drawLine);

            _graph.MouseDown += chart_MouseDown;
            _graph.MouseMove += chart_MouseMove;
            _graph.MouseUp += chart_MouseUp;

            // Combo entries are numbered from 1 for display, but the index used as the channel
            // starts at 0, so entry "2" is channel 1.
            this.comboBoxChannel.Items.Clear();

            for (int i = 0; i < appendedResult.ChannelCount; i++)
            {
                this.comboBoxChannel.Items.Add(ResourceService.GetString(ResourceString.MeasurementChannelNumberedFormat, i + 1));
            }
            // Builds the limit list and sets CurrentLimit while selectedChannel still holds its
            // starting value.
            this.UpdateLimitSelector(this._result.SecondaryResult as AppendedGraphResult);
            this.selectedChannel = 0;

            // Selecting the first channel raises SelectedIndexChanged when the index changes,
            // which goes through SelectedChannel to retarget activeLimit and recompute the mode.
            this.comboBoxChannel.SelectedIndex = 0;

            this.limitEditorSettings.Connect(appendedResult, this.CurrentLimit);

            // Hooked last, so the stored lines are only repainted once the editor state is in
            // place.
            _graph.DrawComplete += graph_DrawComplete;
        }

        ///<summary>Rebuilds the limit list from the primary result and, if editable, the secondary result</summary>
        private void UpdateLimitSelector(AppendedGraphResult secondary)
        {
            // Keeps the old selection position so a rebuild triggered by the secondary result
            // keeps the same entry when it still exists. Example: index 3 with only 2 entries left
            // falls back to 0, and -1 also becomes 0.
            var index = this.comboBoxGraphLimit.SelectedIndex;
            this.comboBoxGraphLimit.Items.Clear();

            foreach (GraphLimit item in this._result.GraphLimits.Items)
            {
                this.comboBoxGraphLimit.Items.Add(item);
            }

            // Secondary limits are listed after the primary ones and only when the secondary
            // result allows editing them.
            if (secondary != null && secondary.CanEditLimits)
            {
                foreach (GraphLimit item in secondary.GraphLimits.Items)
                {
                    this.comboBoxGraphLimit.Items.Add(item);
                }
            }

            this.comboBoxGraphLimit.SelectedIndex = (index < this.comboBoxGraphLimit.Items.Count) && index > -1 ? index : 0;
            // Assigned directly as well, because setting SelectedIndex raises SelectedIndexChanged
            // only when the index actually changes.
            this.CurrentLimit = this.comboBoxGraphLimit.Items[this.comboBoxGraphLimit.SelectedIndex] as DalleVex.FenmeVio.UserModel.GraphLimit;

            // The help topic depends only on whether a secondary result exists, not on whether its
            // limits can be edited.
            this.helpContextProvider1.SetContextId(this, secondary != null ? HelpContextId.EditLimitsSecondaryToolbox : HelpContextId.EditLimitsPrimaryToolbox);
        }

        private void OnSecondaryResultDisposing(object sender, EventArgs e)
        {
            // Passing null drops the secondary limits from the list.
            this.UpdateLimitSelector(null);
        }

        private void OnSecondaryResultCreated(object sender, EventArgs e)
        {
            this.UpdateLimitSelector(this._result.SecondaryResult as AppendedGraphResult);
        }

        /// <summary>
        /// Acts only when the limit raising the event is the one being edited. While it tracks the
        /// first channel, channel 0 is forced and the channel combo is locked.
        /// </summary>
        private void TrackFirstChanged(object sender, EventArgs e)
        {
            GraphLimit limit = sender as GraphLimit;

            if (this.currentLimit == limit)
            {
                if (limit.TrackFirstLimitChannel)
                {
                    this.comboBoxChannel.SelectedIndex = 0;
                }

                this.comboBoxChannel.Enabled = !limit.TrackFirstLimitChannel;
            }
        }

        /// <summary>
        /// Clips to the plot rectangle so the drawn lines do not paint over the axes, then clears
        /// the clip so later drawing on the same surface is unaffected.
        /// </summary>
        private void graph_DrawComplete(Graphics3D g)
        {
            using (Region r = new Region(this._graph.InnerRect))
            {
                g.SetClipRegion(r);
                drawLine.RedrawLines(g);
                g.ClearClipRegions();
            }
        }

        /// <summary>
        /// Another tool becoming current suspends this editor: the mouse handlers are detached and
        /// the mode is saved. The HasValue check keeps the first saved mode, because after
        /// suspension currentMode is None and a second activation would otherwise overwrite it.
        /// </summary>
        private void chart_GraphToolActivated(object sender, EventArgs e)
        {
            if (this._graph.CurrentTool != null)
            {
                //Someone else is using mouse tools... shut down this
                if (!this.previousMode.HasValue)
                {
                    this.previousMode = this.currentMode;
                }

                this._graph.MouseDown -= chart_MouseDown;
                this._graph.MouseMove -= chart_MouseMove;
                this._graph.MouseUp -= chart_MouseUp;
                this.CurrentMode = Mode.None;
                return;
            }
            else
            {

                // Resumes only if something was saved and differs from the current mode.
                // Reassigning CurrentLimit then reruns the setter, which recomputes the mode from
                // the limit's points, so the final mode follows the limit's state rather than the
                // saved one.
                if (this.previousMode.HasValue && this.CurrentMode != this.previousMode)
                {
                    this._graph.MouseDown += chart_MouseDown;
                    this._graph.MouseMove += chart_MouseMove;
                    this._graph.MouseUp += chart_MouseUp;
                    this.CurrentMode = this.previousMode.Value;
                    this.CurrentLimit = this.currentLimit;
                }
            }

            // Cleared on both the resume path and the path where nothing was saved.
            this.previousMode = null;
        }

        /// <summary>
        /// Undoes everything Initialize attached: the mouse, draw and tool events, the rubber-band
        /// tool and the result events, and resets the chart cursor. EndEdit disposes activeLimit,
        /// and _result is nulled, so the form cannot be reused without a new Initialize.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (this._graph != null)
            {
                this._graph.MouseMove -= chart_MouseMove;
                this._graph.MouseDown -= chart_MouseDown;
                this._graph.MouseUp -= chart_MouseUp;
                this._graph.DrawComplete -= graph_DrawComplete;
                this._graph.GraphToolActivated -= chart_GraphToolActivated;
                this._graph.Tools.Remove(this.drawLine);
                this._graph.Cursor = Cursors.Default;
            }

            this.limitEditorSettings.Disconnect();
            this.comboBoxGraphLimit.Items.Clear();
            this.EndEdit();

            if (this.currentLimit != null)
            {
                this.currentLimit.TrackFirstChannelChanged -= this.TrackFirstChanged;
            }

            this.currentLimit = null;

            this._result.SecondaryResultCreated -= this.OnSecondaryResultCreated;
            this._result.SecondaryResultDisposing -= this.OnSecondaryResultDisposing;
            this._result = null;

        }

        /// <summary>
        /// Only the left button ends an action. The Shift-drag state and the cursor clip set in
        /// chart_MouseDown are reset first, whatever the mode.
        /// </summary>
        private void chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            startPoint = Point.Empty;
            this.moveDirection = null;
            Cursor.Clip = Rectangle.Empty;

            switch (CurrentMode)
            {
                case Mode.ErasePoint:
                    // Erasing the last point leaves nothing to drag, so the editor falls back to
                    // drawing a fresh line.
                    if (activeLimit.IsEmpty)
                    {
                        CurrentMode = Mode.DrawLine;
                    }
                    break;

                case Mode.DrawLine:
                    // EnableDraw is true only if the pointer was inside the plot when the button
                    // went down (see chart_MouseMove).
                    if (drawLine.EnableDraw)
                    {
                        if (drawLine.Lines.Count > 0)  //user drew a line
                        {
                            // Points are sorted by X so the limit runs left to right however the
                            // user drew it. Example: a drag from X=5 to X=1 gives [(1,…),(5,…)].
                            List<PointDouble> lList = ConvertLeftAxisLine(drawLine.Lines[0]);
                            lList.Sort(delegate(PointDouble p1, PointDouble p2)
                                {
                                    return p1.X.CompareTo(p2.X);
                                });

                            this.AddNewLine(lList.ToArray());

                        }
                        else if (_graph.InnerRect.Contains(e.X, e.Y))
                        {
                            AddPoint();
                            drawLine.Lines.Clear();
                            CurrentMode = Mode.AddPoint;
                        }
                    }
                    break;

                case Mode.DragPoint:
                    // Ends the drag and commits the moved point to the limit.
                    currentDragPoint = -1;
                    activeLimit.CommitCurrent();
                    break;

                case Mode.AddPoint:
                    // Guards against adding a point at the end of a press that grabbed an existing
                    // point.
                    if (!_graph.DraggingPoint)
                    {
                        this.AddPoint();
                    }
                    break;
            }

            _graph.DraggingPoint = false;
        }


        /// <summary>
        /// Returns the two end points of a drawn segment in the units of the axis the limit uses.
        /// The drawn Y values are treated as left-axis values; for a secondary limit each is turned
        /// into a pixel with the left axis (CalcPosValue) and back into a value with the right axis
        /// (CalcPosPoint), so the line stays where it was drawn on screen. X is used unchanged.
        /// </summary>
        public List<PointDouble> ConvertLeftAxisLine(DrawLineItem line)
        {
            List<PointDouble> pointList = new List<PointDouble>();

            if (this.currentLimit.IsSecondary)
            {
                int startPoint = _graph.InternalYAxis.CalcPosValue(line.StartPos.Y);
                int endPoint = _graph.InternalYAxis.CalcPosValue(line.EndPos.Y);

                pointList.Add(new PointDouble(line.StartPos.X, _graph.InternalY2Axis.CalcPosPoint(startPoint, false)));
                pointList.Add(new PointDouble(line.EndPos.X, _graph.InternalY2Axis.CalcPosPoint(endPoint, false)));
            }
            else
            {
                pointList.Add(new PointDouble(line.StartPos.X, line.StartPos.Y));
                pointList.Add(new PointDouble(line.EndPos.X, line.EndPos.Y));
            }

            return pointList;
        }

        /// <summary>
        /// Left presses inside the plot area only. In erase mode a hit removes the nearest point.
        /// In drag or add mode a hit starts a drag, so clicking an existing point in add mode moves
        /// it instead of adding one.
        /// </summary>
        private void chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_graph.InnerRect.Contains(e.X, e.Y))
                {
                    switch (CurrentMode)
                    {
                        case Mode.ErasePoint:
                            if (activeLimit.HitTestPoint(e.Location, POINTBUFFER))
                            {
                                activeLimit.RemoveNearestPoint();
                            }
                            break;

                        case Mode.DragPoint:
                        case Mode.AddPoint:
                            if (activeLimit.HitTestPoint(e.Location, POINTBUFFER))
                            {
                                currentDragPoint = activeLimit.NearestPoint;
                                startPoint = e.Location;
                                // Confines the screen cursor to the plot rectangle for the rest of
                                // the drag; chart_MouseUp releases it.
                                Cursor.Clip = _graph.RectangleToScreen(_graph.InnerRect);
                                _graph.DraggingPoint = true;
                                CurrentMode = Mode.DragPoint;
                            }
                            break;

                        case Mode.DrawLine:
                            // Marks a press in draw mode so the following mouse-up is not taken
                            // for a point drag or add.
                            _graph.DraggingPoint = true;
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Uses the cursor values cached by chart_MouseMove in the Tag properties. NaN means the
        /// pointer was outside the plot, and then nothing is added. Both values are clamped to
        /// their axes before being appended.
        /// </summary>
        private void AddPoint()
        {
            double nextX = (double)toolXVal.Tag;
            double nextY = (double)toolYVal.Tag;

            if (!double.IsNaN(nextX) && !double.IsNaN(nextY))
            {
                nextX = GetValidValue(nextX, true);
                nextY = GetValidValue(nextY, false);

                this.activeLimit.AddPoints(new double[] { nextX }, new double[] { nextY });

                EnableButtons();
            }
        }

        /// <summary>
        /// Converts the pointer from pixels to data values on the X axis and on the Y axis of the
        /// limit (Y2 for secondary limits). It then caches a value pair in the Tag properties for
        /// the status bar and AddPoint, and in drag mode moves the dragged point.
        /// </summary>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            double x = this._graph.InternalXAxis.CalcPosPoint(e.Location.X, false);
            var axis = this.CurrentLimit.IsSecondary ? this._graph.InternalY2Axis : this._graph.InternalYAxis;
            double y = axis.CalcPosPoint(e.Location.Y, false);

            bool innerRect = _graph.InnerRect.Contains(e.Location);

            switch (CurrentMode)
            {
                case Mode.DrawLine:
                    // Rubber-band drawing is allowed only inside the plot. The setting is updated
                    // only while no button is held, so a drag keeps it.
                    if (e.Button == MouseButtons.None)
                    {
                        drawLine.EnableDraw = innerRect;
                    }
                    toolXVal.Tag = innerRect ? x : double.NaN;
                    toolYVal.Tag = innerRect ? y : double.NaN;
                    break;

                case Mode.AddPoint:
                case Mode.None:
                    toolXVal.Tag = innerRect ? x : double.NaN;
                    toolYVal.Tag = innerRect ? y : double.NaN;
                    break;

                case Mode.ErasePoint:
                    // In erase mode the status bar shows the point that would be removed, not the
                    // pointer position.
                    toolXVal.Tag = activeLimit.NearestX;
                    toolYVal.Tag = activeLimit.NearestY;
                    break;

                case Mode.DragPoint:

                    if (e.Button == MouseButtons.Left && currentDragPoint >= 0)
                    {
                        // X is clamped between the neighbouring points so the X order stays
                        // ascending. Example: neighbours at 2 and 4 with the pointer at 5 give 4;
                        // the first and last points are limited on one side only.
                        double computedX = activeLimit.XValueAtPoint(e.X);

                        if (currentDragPoint > 0)
                        {
                            double leftVal = activeLimit.XArray[currentDragPoint - 1];
                            if (leftVal > computedX)
                            {
                                computedX = leftVal;
                            }
                        }

                        if (currentDragPoint < activeLimit.XArray.Count - 1)
                        {
                            double rightVal = activeLimit.XArray[currentDragPoint + 1];
                            if (computedX > rightVal)
                            {
                                computedX = rightVal;
                            }
                        }

                        double computedY = activeLimit.YValueAtPoint(e.Y);

                        // With Shift held the drag locks to one axis. The direction is chosen once
                        // the larger pixel delta exceeds 5, and the point does not move until
                        // then. Example: start (100,100) and pointer (108,103) give deltax 8
                        // against deltay 3, so Horizontal, and only X changes from then on.
                        if (Control.ModifierKeys == Keys.Shift)
                        {
                            if (!this.moveDirection.HasValue)
                            {
                                if (startPoint.IsEmpty)
                                {
                                    startPoint = e.Location;
                                }

                                int deltax = Math.Abs(startPoint.X - e.X);
                                int deltay = Math.Abs(startPoint.Y - e.Y);

                                if (deltax > deltay)
                                {
                                    if (deltax > 5)
                                    {
                                        this.moveDirection = Orientation.Horizontal;
                                    }
                                }
                                else if (deltay > 5)
                                {
                                    this.moveDirection = Orientation.Vertical;
                                }
                            }
                            else if (this.moveDirection == Orientation.Horizontal)
                            {
                                activeLimit.XArray[currentDragPoint] = GetValidValue(computedX, true);
                            }
                            else
                            {
                                activeLimit.YArray[currentDragPoint] = GetValidValue(computedY, false);
                            }
                        }
                        else
                        {
                            // Releasing Shift drops the lock and the start point, so pressing it
                            // again chooses a fresh direction from the new position.
                            this.moveDirection = null;
                            startPoint = Point.Empty;
                            activeLimit.XArray[currentDragPoint] = GetValidValue(computedX, true);
                            activeLimit.YArray[currentDragPoint] = GetValidValue(computedY, false);
                        }

                        _graph.Invalidate();
                        // Pumps pending paint messages so the chart repaints during the drag
                        // instead of waiting until mouse input stops.
                        Utility.PeekAndPumpMessages(_graph.Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);
                    }

                    toolXVal.Tag = activeLimit.NearestX;
                    toolYVal.Tag = activeLimit.NearestY;

                    break;

            }
            // Formats whatever the chosen mode cached, so the Tag values must hold doubles before
            // this runs.
            toolXVal.Text = currentLimit.GetDisplayString((double)toolXVal.Tag, true, true);
            toolYVal.Text = currentLimit.GetDisplayString((double)toolYVal.Tag, false, true);
        }

        /// <summary>
        /// Clamps every point to the axes and replaces the active channel's data of the current
        /// limit with them, then clears the rubber band and switches to adding points.
        /// </summary>
        private void AddNewLine(PointDouble[] points)
        {
            double[] xNew = new double[points.Length];
            double[] yNew = new double[points.Length];

            for (int i = 0; i < points.Length; i++)
            {
                xNew[i] = this.GetValidValue(points[i].X, true);
                yNew[i] = this.GetValidValue(points[i].Y, false);
            }

            this.CurrentLimit.SetValues(activeLimit.Channel, xNew, yNew);

            drawLine.Lines.Clear();
            CurrentMode = Mode.AddPoint;
        }

        /// <summary>
        /// During a drag the nearest point is pinned to the dragged index so hovering near another
        /// point does not change which point moves. The buttons and chart are then refreshed.
        /// </summary>
        private void Limit_NearestPointChanged(int point)
        {
            if (currentDragPoint != -1)
            {
                activeLimit.NearestPoint = currentDragPoint;
            }

            EnableButtons();
            _graph.Invalidate();
            Utility.PeekAndPumpMessages(_graph.Handle, Utility.PeekAndPumpMessageType.PaintMessages, false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DalleVex.FenmeVio.UserModel.GraphLimit CurrentLimit
        {
            get
            {
                return this.currentLimit;
            }
            set
            {
                // The old LimitLine is disposed only when the limit really changes; reassigning
                // the same limit keeps it and only retargets its channel in BeginEdit.
                if (this.currentLimit != null && this.currentLimit != value)
                {
                    this.EndEdit();
                }

                if (this.currentLimit != null)
                {
                    // Unhooked before the hook at the end of the setter, so reassigning the same
                    // limit does not register the handler twice.
                    this.currentLimit.TrackFirstChannelChanged -= this.TrackFirstChanged;
                }

                this.currentLimit = value;
                this.limitEditorSettings.SelectedLimit = this.currentLimit;

                this.BeginEdit(this.selectedChannel);

                // Mode rule: no points means DrawLine, a nearest point means DragPoint, otherwise
                // AddPoint. SelectedChannel uses the same rule.
                if (this.activeLimit.XArray.Count == 0)
                {
                    this.CurrentMode = Mode.DrawLine;
                }
                else
                {
                    this.CurrentMode = (this.activeLimit.NearestPoint > -1) ? Mode.DragPoint : Mode.AddPoint;
                }

                // A limit that tracks the first channel is always edited on channel 0, and the
                // channel combo is disabled to keep it there.
                if (this.currentLimit.TrackFirstLimitChannel)
                {
                    this.comboBoxChannel.SelectedIndex = 0;
                }

                this.comboBoxChannel.Enabled = !this.currentLimit.TrackFirstLimitChannel;
                this.currentLimit.TrackFirstChannelChanged += this.TrackFirstChanged;

            }
        }

        /// <summary>
        /// Creates the LimitLine for currentLimit on first use, otherwise retargets the existing
        /// one to the channel, and listens for nearest-point changes to refresh buttons and
        /// repaint.
        /// </summary>
        public void BeginEdit(int channel)
        {

            if (this.activeLimit == null)
            {
                activeLimit = new LimitLine(this.currentLimit, channel, _graph);
            }
            else
            {
                this.activeLimit.Channel = channel;
            }

            this.activeLimit.NearestPointChanged += this.Limit_NearestPointChanged;
        }

        /// <summary>
        /// Expects activeLimit to exist. After this call activeLimit is null until BeginEdit or
        /// SetLimitChannel creates a new one.
        /// </summary>
        public void EndEdit()
        {
            this.activeLimit.NearestPointChanged -= this.Limit_NearestPointChanged;
            this.activeLimit.Dispose();
            this.activeLimit = null;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int SelectedChannel
        {
            get
            {
                return this.selectedChannel;
            }
            // Retargets the LimitLine to the new channel and picks the mode for that channel's
            // data.
            set
            {
                this.selectedChannel = value;
                this.SetLimitChannel(this.selectedChannel);

                CurrentMode = (this.activeLimit.IsEmpty) ? Mode.DrawLine : (this.activeLimit.NearestPoint > -1) ? Mode.DragPoint : Mode.AddPoint;
            }
        }

        /// <summary>
        /// Same create-or-retarget step as BeginEdit but without hooking NearestPointChanged; it
        /// then repaints so the chosen channel's line is shown.
        /// </summary>
        public void SetLimitChannel(int selectedChannel)
        {
            if (activeLimit == null)
            {
                activeLimit = new LimitLine(currentLimit, selectedChannel, _graph);
            }
            else
            {
                activeLimit.Channel = selectedChannel;
            }

            _graph.Invalidate();
        }

        /// <summary>
        /// Three states: suspended (a saved mode with None) disables everything; DrawLine enables
        /// only the draw button; any other mode enables adding and deleting the limit, and enables
        /// dragging or deleting a point only while a nearest point exists (NearestPoint &gt; -1).
        /// </summary>
        private void EnableButtons()
        {
            if (this.previousMode.HasValue && this.currentMode == Mode.None)
            {
                this.toolStripButtonDrawLine.Enabled = false;
                this.toolStripButtonAddPoint.Enabled = false;
                this.toolStripButtonDragPoint.Enabled = false;
                this.toolStripButtonDeletePoint.Enabled = false;
                this.toolStripButtonDeleteLimit.Enabled = false;
            }
            else if (this.CurrentMode == Mode.DrawLine)
            {
                toolStripButtonDrawLine.Enabled = true;
                toolStripButtonAddPoint.Enabled = false;
                toolStripButtonDragPoint.Enabled = false;
                toolStripButtonDeletePoint.Enabled = false;
                toolStripButtonDeleteLimit.Enabled = false;
            }
            else
            {
                toolStripButtonDrawLine.Enabled = false;
                toolStripButtonAddPoint.Enabled = true;
                toolStripButtonDragPoint.Enabled = activeLimit.NearestPoint > -1;
                toolStripButtonDeletePoint.Enabled = activeLimit.NearestPoint > -1;
                toolStripButtonDeleteLimit.Enabled = true;
            }
        }

        /// <summary>
        /// The rubber-band tool is switched off first and back on only in DrawLine, so lines can be
        /// drawn in that mode alone. EnableButtons runs after the field is set, so it sees the new
        /// mode. Every mode but None clears the graph's CurrentTool to take the mouse back from
        /// other tools.
        /// </summary>
        private Mode CurrentMode
        {
            set
            {
                currentMode = value;

                drawLine.Active = false;
                EnableButtons();

                switch (currentMode)
                {
                    case Mode.AddPoint:
                        _graph.CurrentTool = null;
                        toolStripButtonAddPoint.Checked = true;
                        toolStripButtonDragPoint.Checked = false;
                        toolStripButtonDrawLine.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;
                        currentCursor = Cursors.Cross;
                        break;

                    case Mode.DragPoint:
                        _graph.CurrentTool = null;
                        toolStripButtonDragPoint.Checked = true;
                        toolStripButtonDrawLine.Checked = false;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;

                        currentCursor = Cursors.Hand;
                        break;


                    case Mode.DrawLine:
                        _graph.CurrentTool = null;
                        toolStripButtonDrawLine.Checked = true;
                        drawLine.Active = true;
                        toolStripButtonDragPoint.Checked = false;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;
                        currentCursor = Cursors.Cross;
                        break;

                    case Mode.ErasePoint:
                        _graph.CurrentTool = null;
                        toolStripButtonDeletePoint.Checked = true;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDrawLine.Checked = false;
                        toolStripButtonDragPoint.Checked = false;

                        currentCursor = Cursors.Default;

                        break;

                    // None leaves CurrentTool alone, because it is the mode set while another tool
                    // owns the mouse.
                    case Mode.None:
                        toolStripButtonDrawLine.Checked = false;
                        drawLine.Active = false;
                        toolStripButtonDragPoint.Checked = false;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;
                        currentCursor = Cursors.Default;
                        break;
                }
            }
            get
            {
                return currentMode;
            }
        }

        /// <summary>
        /// Null in None mode; otherwise the cursor chosen for the mode, Cross for drawing and
        /// adding, Hand for dragging.
        /// </summary>
        public Cursor CurrentCursor
        {
            get
            {
                if (currentMode == Mode.None)
                    return null;
                return currentCursor;
            }
        }

        private void toolDrawLimit_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.DrawLine;
        }

        private void toolDragPoints_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.DragPoint;
        }

        private void toolAddPoint_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.AddPoint;
        }

        private void toolErasePoint_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.ErasePoint;
        }

        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 (no selection) is ignored.
            if (this.comboBoxChannel.SelectedIndex != -1)
            {
                SelectedChannel = this.comboBoxChannel.SelectedIndex;
            }
        }

        private void buttonItemEditLimitData_Activate(object sender, EventArgs e)
        {
            // Closes first, so OnClosing detaches from the graph before the limits dialog opens.
            Close();
            _graph.ShowLimitsDialog();
        }

        private void buttonItemDeleteLimit_Activate(object sender, EventArgs e)
        {
            ConfirmDelete();
        }

        /// <summary>
        /// On Yes, clears every point of the active channel and returns to drawing a new line.
        /// </summary>
        private void ConfirmDelete()
        {
            if (MessageBox.Show(ResourceService.GetString(ResourceString.LimittoolboxDeleteLimitConfirmMsg),
                                ResourceService.GetString(ResourceString.LimittoolboxDeleteLimitConfirmTitle),
                                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                activeLimit.Clear();
                CurrentMode = Mode.DrawLine;
            }
        }

        private void comboBoxGraphLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A selection that is not a GraphLimit gives CurrentLimit a null value.
            CurrentLimit = this.comboBoxGraphLimit.SelectedItem as DalleVex.FenmeVio.UserModel.GraphLimit;
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this, null);
        }

        /// <summary>
        /// Clamps a value to the range of its axis: X, or Y2 or Y depending on the current limit.
        /// If the axis unit allows no negatives, it then raises any negative result to 0. Example:
        /// X axis 20 to 20000 turns 25000 into 20000; a Y axis from -10 to 10 in such a unit turns
        /// -3 into 0.
        /// </summary>
        internal double GetValidValue(double activeVal, bool horizontal)
        {
            var axis = horizontal ? _graph.InternalXAxis : this.currentLimit.IsSecondary ? this._graph.InternalY2Axis : _graph.InternalYAxis;
            double leftVal = activeVal;
            if (leftVal > axis.Maximum)
            {
                leftVal = axis.Maximum;
            }
            if (leftVal < axis.Minimum)
            {
                leftVal = axis.Minimum;
            }

            if (!UnitServices.IsNegativeAllowed(axis.DisplayUnit))
            {
                if (leftVal < 0)
                {
                    leftVal = 0;
                }
            }

            return leftVal;
        }

        /// <summary>
        /// Draws the edited line when asked for its channel, or for any channel while the limit
        /// tracks the first channel and channel 0 is being edited. Returns true only when it drew.
        /// </summary>
        public bool DrawLimit(Graphics gr, int channel)
        {
            if (activeLimit != null && ((this.currentLimit.TrackFirstLimitChannel && activeLimit.Channel == 0) || activeLimit.Channel == channel))
            {

                activeLimit.Draw(gr);
                return true;
            }

            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout: status labels for the cursor values, the toolbar whose Click events
        /// select modes or actions, and the limit and channel combos whose SelectedIndexChanged
        /// events drive CurrentLimit and SelectedChannel. The image indices refer to the tool
        /// strip's image list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Limittoolbox));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripLabelX = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolXVal = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripLabelY = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolYVal = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonDrawLine = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAddPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDragPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeletePoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteLimit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonEditLimits = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.labelDrawLimit = new System.Windows.Forms.Label();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.tableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.comboBoxChannel = new System.Windows.Forms.ComboBox();
            this.comboBoxGraphLimit = new System.Windows.Forms.ComboBox();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.limitEditorSettings = new DalleVex.FenmeVio.Controls.LimitEditorSettings();
            this.statusStrip1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.imageManager1.SetAPImageList(this.statusStrip1, "(none)");
            this.helpContextProvider1.SetContextId(this.statusStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelX,
            this.toolXVal,
            this.toolStripLabelY,
            this.toolYVal});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripLabelX
            // 
            this.toolStripLabelX.Name = "toolStripLabelX";
            resources.ApplyResources(this.toolStripLabelX, "toolStripLabelX");
            // 
            // toolXVal
            // 
            this.toolXVal.Name = "toolXVal";
            resources.ApplyResources(this.toolXVal, "toolXVal");
            // 
            // toolStripLabelY
            // 
            this.toolStripLabelY.Name = "toolStripLabelY";
            resources.ApplyResources(this.toolStripLabelY, "toolStripLabelY");
            // 
            // toolYVal
            // 
            this.toolYVal.Name = "toolYVal";
            resources.ApplyResources(this.toolYVal, "toolYVal");
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, null);
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Custom;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(218, 226, 230);
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonDrawLine,
            this.toolStripButtonAddPoint,
            this.toolStripButtonDragPoint,
            this.toolStripButtonDeletePoint,
            this.toolStripButtonDeleteLimit,
            this.toolStripSeparator1,
            this.toolStripButtonEditLimits,
            this.toolStripButtonHelp});
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(60, 88, 104);
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(60, 88, 104);
            // 
            // toolStripButtonDrawLine
            // 
            this.toolStripButtonDrawLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDrawLine, "toolStripButtonDrawLine");
            this.toolStripButtonDrawLine.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDrawLine, 81);
            this.toolStripButtonDrawLine.Name = "toolStripButtonDrawLine";
            this.toolStripButtonDrawLine.Click += new System.EventHandler(this.toolDrawLimit_Click);
            // 
            // toolStripButtonAddPoint
            // 
            this.toolStripButtonAddPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonAddPoint, "toolStripButtonAddPoint");
            this.toolStripButtonAddPoint.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonAddPoint, 83);
            this.toolStripButtonAddPoint.Name = "toolStripButtonAddPoint";
            this.toolStripButtonAddPoint.Click += new System.EventHandler(this.toolAddPoint_Click);
            // 
            // toolStripButtonDragPoint
            // 
            this.toolStripButtonDragPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDragPoint, "toolStripButtonDragPoint");
            this.toolStripButtonDragPoint.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDragPoint, 84);
            this.toolStripButtonDragPoint.Name = "toolStripButtonDragPoint";
            this.toolStripButtonDragPoint.Click += new System.EventHandler(this.toolDragPoints_Click);
            // 
            // toolStripButtonDeletePoint
            // 
            this.toolStripButtonDeletePoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDeletePoint, "toolStripButtonDeletePoint");
            this.toolStripButtonDeletePoint.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDeletePoint, 82);
            this.toolStripButtonDeletePoint.Name = "toolStripButtonDeletePoint";
            this.toolStripButtonDeletePoint.Click += new System.EventHandler(this.toolErasePoint_Click);
            // 
            // toolStripButtonDeleteLimit
            // 
            this.toolStripButtonDeleteLimit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonDeleteLimit, "toolStripButtonDeleteLimit");
            this.toolStripButtonDeleteLimit.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonDeleteLimit, 79);
            this.toolStripButtonDeleteLimit.Name = "toolStripButtonDeleteLimit";
            this.toolStripButtonDeleteLimit.Click += new System.EventHandler(this.buttonItemDeleteLimit_Activate);
            // 
            // toolStripSeparator1
            // 
            this.apToolStrip1.SetImageIndex(this.toolStripSeparator1, -1);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // toolStripButtonEditLimits
            // 
            this.toolStripButtonEditLimits.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonEditLimits, "toolStripButtonEditLimits");
            this.toolStripButtonEditLimits.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonEditLimits, 31);
            this.toolStripButtonEditLimits.Name = "toolStripButtonEditLimits";
            this.toolStripButtonEditLimits.Click += new System.EventHandler(this.buttonItemEditLimitData_Activate);
            // 
            // toolStripButtonHelp
            // 
            this.toolStripButtonHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
            this.toolStripButtonHelp.ForeColor = System.Drawing.Color.Black;
            this.apToolStrip1.SetImageIndex(this.toolStripButtonHelp, 41);
            this.toolStripButtonHelp.Name = "toolStripButtonHelp";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // labelDrawLimit
            // 
            this.imageManager1.SetAPImageList(this.labelDrawLimit, "(none)");
            resources.ApplyResources(this.labelDrawLimit, "labelDrawLimit");
            this.apTableLayoutPanel1.SetColumnSpan(this.labelDrawLimit, 2);
            this.helpContextProvider1.SetContextId(this.labelDrawLimit, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.labelDrawLimit.Name = "labelDrawLimit";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.tableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.tableLayoutPanel1.Controls.Add(this.apTableLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.limitEditorSettings, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxChannel, 1, 2);
            this.apTableLayoutPanel1.Controls.Add(this.comboBoxGraphLimit, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelDrawLimit, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 1);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // comboBoxChannel
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxChannel, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChannel.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxChannel, "comboBoxChannel");
            this.comboBoxChannel.Name = "comboBoxChannel";
            this.comboBoxChannel.SelectedIndexChanged += new System.EventHandler(this.comboBoxChannel_SelectedIndexChanged);
            // 
            // comboBoxGraphLimit
            // 
            this.helpContextProvider1.SetContextId(this.comboBoxGraphLimit, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.comboBoxGraphLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGraphLimit.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxGraphLimit, "comboBoxGraphLimit");
            this.comboBoxGraphLimit.Name = "comboBoxGraphLimit";
            this.comboBoxGraphLimit.SelectedIndexChanged += new System.EventHandler(this.comboBoxGraphLimit_SelectedIndexChanged);
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
            this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // limitEditorSettings
            // 
            resources.ApplyResources(this.limitEditorSettings, "limitEditorSettings");
            this.helpContextProvider1.SetContextId(this.limitEditorSettings, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.limitEditorSettings.Name = "limitEditorSettings";
            // 
            // Limittoolbox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.apToolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Limittoolbox";
            this.ShowInTaskbar = false;
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Editing state of the toolbox. None is the state while another graph tool holds the
        /// mouse; CurrentCursor returns null for it.
        /// </summary>
        private enum Mode
        {
            DrawLine,
            DragPoint,
            AddPoint,
            ErasePoint,
            None
        };

    }
}
