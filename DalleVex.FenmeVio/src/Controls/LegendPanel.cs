/*
 * Draws a graph's legend: a scrollable list of channel rows, or of disconnected traces when no
 * result is connected, plus a cursor box with primary, secondary and delta cursor values. Connect
 * subscribes to the graph, the result and the shared trace and cursor menus, and Disconnect
 * removes every one of those handlers. SetVisibleRect works out both rectangles from the item
 * count, the row height and the graph's axis size, and nearly every event calls it again. Each
 * paint rebuilds _gcRects, and the mouse handlers hit-test against it, so clicks and auto-scroll
 * reflect the last paint. _scrollpos shifts the rows, driven by the wheel or by a timer while the
 * pointer rests on an arrow row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.FenmeVio.Graphs;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using Steema.TeeChart;
using Utility = DalleVex.Common.Controls.Utility;

namespace DalleVex.FenmeVio.Controls
{
	//| -------------------------------------------------------------------------------------------- |
	//| LEGEND DISPLAY AREA                                                                          |
	//| -------------------------------------------------------------------------------------------- |

	public class LegendPanel : UserControl, IDontShowContextMenu
	{
		/// <summary>
		/// Symmetric blend: factor 0.5 at both ends, falling to 0.01 across the middle fifth, so a
		/// gradient brush using it is strongest at the edges and faint in the centre.
		/// </summary>
		internal static readonly Blend ChannelSelectBlend = new Blend
		{
			Factors = new[] { 0.5f, 0.2f, 0.01f, 0.01f, 0.2f, 0.5f },
			Positions = new[] { 0, 0.2f, 0.4f, 0.6f, 0.8f, 1 }
		};

		/// <summary>
		/// Half-width of the scroll arrow triangle in pixels; DrawButton spans it from cx - 4 to cx
		/// + 4.
		/// </summary>
		private const int ArrowSz = 4; // arrow size
		
		/// <summary>
		/// Set by the Opening and ColorDialogOpening handlers of both shared menus and cleared by
		/// their closing handlers. While true, SetVisibleRect, DrawLegendItems, SetCursorsRect and
		/// DrawCursorItems list every trace and every cursor, so the rows do not collapse under an
		/// open menu.
		/// </summary>
		private bool _contextMenuOpen;

		/// <summary>
		/// Client-space row rectangle of each channel drawn by the last DrawLegendItems, at the
		/// current scroll offset. Stays empty when no result is connected, because disconnected
		/// traces are drawn without entries.
		/// </summary>
		private readonly List<Tuple<Rectangle, GraphChannel>> _gcRects = new List<Tuple<Rectangle, GraphChannel>>();
		private ResultBase _result;
        private Graph _graph; 

        /// <summary>
        /// Channel list area, title row included; Empty until the first layout.
        /// </summary>
        private Rectangle _visibleRect = Rectangle.Empty;
        /// <summary>
        /// Cursor box area; Empty whenever the result hides cursors.
        /// </summary>
        private Rectangle _cursorRect = Rectangle.Empty;

		/// <summary>
		/// Pixel inset used for the check box position, the arrow height and the
		/// toggle-versus-select click threshold.
		/// </summary>
		private const int Spacing = 3;

		private const int SbLineup = 0;
		private const int SbLinedown = 1;
		private const int SbEndscroll = 8;
		/// <summary>
		/// SbEndscroll means idle; ScrollLegend acts only on the other two states.
		/// </summary>
		private int _scrollState = SbEndscroll;
		/// <summary>
		/// Pixel offset added to every row top, kept in multiples of ItemHeight; 0 puts the first
		/// row directly under the title, and lowering it moves the rows up to reveal later ones.
		/// </summary>
		private int _scrollpos;
		/// <summary>
		/// True when the rows need more height than the list was given; it enables the arrow rows
		/// and the early stop in DrawLegendItems.
		/// </summary>
		private bool _clipped;
		/// <summary>
		/// True when the list was forced to its minimum height and the cursor box was moved below
		/// it instead of sitting at the axis end.
		/// </summary>
		private bool _clippedCursor;
		/// <summary>
		/// Set while the pointer is over the cursor box; only OnMouseLeave clears it.
		/// </summary>
		private bool _showAllCursors;
        /// <summary>
        /// Pointer-hover flag for the list; while set, unchecked channels are listed as well.
        /// </summary>
        private bool _showUnchecked;
        /// <summary>
        /// Check box glyph size recorded by the last DrawItem, Empty for non-XY graphs.
        /// OnMouseClick compares e.X - Spacing with its width, so with no check box only clicks
        /// left of x = 3 toggle visibility.
        /// </summary>
        private Size _glyphSize = Size.Empty;
        /// <summary>
        /// Width of the colour swatch in trace rows and of the expand hot zone at the right end of
        /// each title bar.
        /// </summary>
        private const int LineStyleGlyph = 16;
        private bool _isXyGraph;

        /// <summary>
        /// Owns the timer, tooltip and legend menu; Dispose releases them.
        /// </summary>
        private IContainer components;
        private Timer timer;
        private ToolTip toolTip;
        private APContextMenuStrip contextMenuLegend;
        private ToolStripMenuItem toolStripMenuUncheck;
        private ToolStripMenuItem toolStripMenuCheck;
        private ToolStripSeparator toolStripSeparatorCheck;
        private ToolStripMenuItem resetToolStripMenuItem;
        private ToolStripMenuItem propertiesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;

		public LegendPanel()
		{
			// Everything is painted by Draw, so user painting with double buffering avoids
			// flicker, ResizeRedraw repaints on every size change, and Selectable lets the panel
			// take focus to receive arrow keys.
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.ResizeRedraw |
					 ControlStyles.Selectable |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.OptimizedDoubleBuffer, true);
			InitializeComponent();

            // ToolStripMenuMainDropDownItemClicked reads these tags as the visibility to apply:
            // false for uncheck, true for check.
            toolStripMenuUncheck.Tag = false;
            toolStripMenuCheck.Tag = true;
		}

		/// <summary>
		/// Does nothing but hide the panel unless the result exists and its legend setting is
		/// active. graph must be non-null here because its font is read at once.
		/// </summary>
		internal void Connect(ResultBase result, Graph graph)
		{
			if (result != null && result.LegendVisibleSetting.Active)
			{
				_result = result;
                _graph = graph;
                _isXyGraph = _graph is XYGraph;
                
                // Row height is the text height of one character in the graph font plus 6 px; for
                // example, a 13 px font height gives 19 px rows.
                ItemHeight = TextRenderer.MeasureText("X", _graph.Font).Height + 6;

                Visible = result.IsLegendVisible;

				// These handlers keep this panel reachable from the graph, the result and the
				// shared Utility menus until Disconnect removes them.
				_graph.GetAxesChartRect += GraphGetAxesChartRect;
				_graph.CursorValueChanged += GraphCursorValueChanged;
				_result.ChannelsVisibleChanged += TracePropertiesChanged;
				_result.SelectedChannelsChanged += TracePropertiesChanged;
				_result.TracePropertiesChanged += TracePropertiesChanged;

				Utility.TraceMenu.Opening += ContextMenuOpening;
				Utility.TraceMenu.Closing += ContextMenuClosing;
				Utility.TraceMenu.ColorDialogClosing += ContextMenuTraceColorDialogClosing;
				Utility.TraceMenu.ColorDialogOpening += ContextMenuTraceColorDialogOpening;

				Utility.CursorItemMenu.Opening += ContextMenuOpening;
				Utility.CursorItemMenu.Closing += ContextMenuClosing;
				Utility.CursorItemMenu.ColorDialogOpening += ContextMenuTraceColorDialogOpening;
				Utility.CursorItemMenu.ColorDialogClosing += ContextMenuTraceColorDialogClosing;
			}
			else
			{
				Visible = false;
			}
		}

	    /// <summary>
	    /// Channel visibility, selection and trace property changes all lead to a full relayout and
	    /// repaint.
	    /// </summary>
	    private void TracePropertiesChanged(object sender, EventArgs e)
	    {
			SetVisibleRect(true);
		}

		/// <summary>
		/// Removing a handler that was never added does nothing, so this also works after a Connect
		/// call that only hid the panel. Clearing _gcRects stops later clicks from mapping to
		/// channels of the detached result.
		/// </summary>
		public void Disconnect()
		{
			Utility.TraceMenu.Opening -= ContextMenuOpening;
			Utility.TraceMenu.Closing -= ContextMenuClosing;
			Utility.TraceMenu.ColorDialogClosing -= ContextMenuTraceColorDialogClosing;
			Utility.TraceMenu.ColorDialogOpening -= ContextMenuTraceColorDialogOpening;

			Utility.CursorItemMenu.Opening -= ContextMenuOpening;
			Utility.CursorItemMenu.Closing -= ContextMenuClosing;
			Utility.CursorItemMenu.ColorDialogOpening -= ContextMenuTraceColorDialogOpening;
			Utility.CursorItemMenu.ColorDialogClosing -= ContextMenuTraceColorDialogClosing;

			if (_graph != null)
			{
				_graph.CursorValueChanged -= GraphCursorValueChanged;
				_graph.GetAxesChartRect -= GraphGetAxesChartRect;
				_graph = null;
			}
			if (_result != null)
			{
				_result.ChannelsVisibleChanged -= TracePropertiesChanged;
				_result.SelectedChannelsChanged -= TracePropertiesChanged;
				_result.TracePropertiesChanged -= TracePropertiesChanged;
			}
			_gcRects.Clear();
			_result = null;
		}

		/// <summary>
		/// Refresh repaints at once rather than queueing, so the cursor value rows follow the
		/// cursor as it moves.
		/// </summary>
		private void GraphCursorValueChanged(object sender, EventArgs e)
		{
			Refresh();
		}

		/// <summary>
		/// The layout depends on the graph's Y-axis size and position, so it is recomputed whenever
		/// the graph reports its axes rectangle.
		/// </summary>
		private void GraphGetAxesChartRect(object sender, GetAxesChartRectEventArgs e)
		{
			SetVisibleRect(true);
		}

        /// <summary>
        /// Height is one title row plus, for each of the primary, secondary and delta cursors that
        /// is shown, one name row and one row per value label. With 20 px rows and only the primary
        /// cursor shown with 2 labels, 20 + 20 × 3 = 80. The box is anchored at the Y axis end, so
        /// it grows upward.
        /// </summary>
        private void SetCursorsRect()
        {
            if (CursorLegendVisible)
            {
                int cursorRectHeight = ItemHeight;
                if (_graph.PrimaryCursor.Visible || ShowAllCursors || _contextMenuOpen)
                {
                    cursorRectHeight += ItemHeight * (_graph.PrimaryCursor.ValueLabels.Length + 1);
                }
                if (_graph.SecondaryCursor.Visible || ShowAllCursors || _contextMenuOpen)
                {
                    cursorRectHeight += ItemHeight * (_graph.SecondaryCursor.ValueLabels.Length + 1);
                }
				if (_result.DeltaCursorModel.Visible || ShowAllCursors || _contextMenuOpen)
				{
					cursorRectHeight += ItemHeight * (_result.DeltaCursorModel.ValueLabels.Length + 1);
				}
				_cursorRect = new Rectangle(Padding.Left, _graph.InternalYAxis.EndPos - cursorRectHeight,
                    Width - Padding.Left - Padding.Right, cursorRectHeight);
            }
            else
            {
                _cursorRect = Rectangle.Empty;
            }

        }

        /// <summary>
        /// True while hovering the cursor box or when the result keeps the cursor legend expanded.
        /// </summary>
        protected bool ShowAllCursors => _showAllCursors || (_result != null && _result.ExpandCursorLegend);

		/// <summary>
		/// Central layout step. A positive frameHeight lays out for an image of that height,
		/// ignores hover expansion and never invalidates. It returns early with no graph, or when
		/// the result's legend setting is off.
		/// </summary>
		private void SetVisibleRect(bool invalidate = false, int frameHeight = 0)
        {
            if (_graph == null)
            {
                return;
            }
            if (_result != null && !_result.LegendVisibleSetting.Active)
            {
                return;
            }

            bool isFrame = frameHeight > 0;
			// && binds tighter than ||, so an open menu shows all traces even when rendering a
			// frame.
			bool showTraces = (_showUnchecked || ExpandLegend) && !isFrame || _contextMenuOpen;
            int legendItemCt = _result?.GraphChannelsForLegend(showTraces).Count() ?? _graph.DisconnectedTraces.Count();
            bool prvClipped = _clipped;
            _clipped = false;
            bool prvClippedCursor = _clippedCursor;
            _clippedCursor = false;
            // One row per item, one title row and a 1 px border; 5 items at 20 px give 121.
            int visibleRectHeight = legendItemCt * ItemHeight + ItemHeight + 1;
            bool rectChanged = invalidate;
            int graphHeight = isFrame ? frameHeight : _graph.InternalYAxis.AxisSize;
            
            SetCursorsRect();

            // The list must fit above the cursor box with a 9 px gap: with a 300 px axis and an 80
            // px cursor box the limit is 211, so 12 items needing 261 px get clipped to 211.
            if (visibleRectHeight > graphHeight - _cursorRect.Height - 9)
            {
                visibleRectHeight = graphHeight - _cursorRect.Height - 9;
                _clipped = true;

                // The list never shrinks below min(items + 1, 4) rows; instead the cursor box
                // moves under it and takes what is left. With a 150 px axis, a 120 px cursor box
                // and 5 items at 20 px rows, the list gets 80 px and the cursor box 150 - 80 - 9 =
                // 61 px.
                if (visibleRectHeight < ItemHeight * Math.Min(legendItemCt + 1, 4))
                {
                    _clippedCursor = true;
                    visibleRectHeight = ItemHeight * Math.Min(legendItemCt + 1, 4);
                    int cursorRectHeight = graphHeight - visibleRectHeight - 9;
                    // A repaint is needed when cursor clipping has just started or the squeezed
                    // height differs from before.
                    rectChanged = !prvClippedCursor || cursorRectHeight != _cursorRect.Height;
                    _cursorRect = new Rectangle(Padding.Left,
                        (int)_graph.Panel.MarginTop + visibleRectHeight + 9,
                        Width - Padding.Left - Padding.Right, cursorRectHeight);
                }
            }
            Rectangle newRect = new Rectangle(Padding.Left, _graph.InnerRect.Top, Width - Padding.Left - Padding.Right, visibleRectHeight);
			// Any change of the list rectangle, or of whether it clips, scrolls back to the first
			// row.
			if (newRect != _visibleRect)
            {
                _visibleRect = newRect;
                _scrollpos = 0;
                rectChanged = true;
            }
            else if (prvClipped != _clipped)
            {
                _scrollpos = 0;
                rectChanged = true;
            }
            // In collapsed mode, a scroll past the last row is pulled back. With 20 px rows and a
            // 101 px list, visible = floor(5.05 - 1) = 4; with 6 items at _scrollpos -80,
            // numberInList is -4, topped = 4 - 6 + 4 = 2, and _scrollpos becomes -40.
            if (rectChanged && !isFrame)
            {
                if (!_showUnchecked && !ExpandLegend && legendItemCt > 0)
                {
                    int numberInList = (_scrollpos) / ItemHeight;
                    int visible = (int)Math.Floor((double)visibleRectHeight / ItemHeight - 1);
                    int topped = visible - legendItemCt - numberInList;
                    if (topped > 0)
                    {
                        _scrollpos += ItemHeight * topped;
                    }
                }
                Invalidate(true);
            }
        }

        /// <summary>
        /// Set only by Connect together with _graph, and SetVisibleRect returns before dividing by
        /// it while _graph is null.
        /// </summary>
        private int ItemHeight { get; set; }

	    /// <summary>
	    /// Over the list, one wheel notch scrolls one row; elsewhere it moves the graph's X
	    /// selection, with wheel-down acting as Left. The state is reset afterwards so that a
	    /// running timer tick does not keep scrolling.
	    /// </summary>
	    protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (_visibleRect.Contains(e.Location))
            {
                _scrollState = e.Delta < 0 ? SbLinedown : SbLineup;
                ScrollLegend();
            }
            else
            {
                _graph.SelectNextX(e.Delta < 0 ? Keys.Left : Keys.Right);
            }
            _scrollState = SbEndscroll;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetVisibleRect(true);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool oldShowUnchecked = _showUnchecked;
            // A band 10 px above and below the list also counts as hovering.
            _showUnchecked = Rectangle.Inflate(_visibleRect, 0, 10).Contains(e.Location);
            bool oldShowAllCursors = _showAllCursors;

			if (_visibleRect.Contains(e.Location))
            {
                GraphChannel graphChannel = FindGraphChannel(e.Location);
                if (graphChannel != null)
                {
					string tip = graphChannel.ToolTip;
					if (!string.IsNullOrEmpty(tip) && tip != toolTip.GetToolTip(this))
					{
						toolTip.SetToolTip(this, tip);
					}
                }
                else if (IsLegendButton(e.Location))
                {
                    if (toolTip.GetToolTip(this) != Resources.ExpandCollapseLegend)
                    {
                        toolTip.SetToolTip(this, Resources.ExpandCollapseLegend);
                    }
                }
                else
                {
                    toolTip.SetToolTip(this, "");
                }

                // topItem is the row just under the title, where the up arrow is drawn, and
                // bottomItem is the last row, where the down arrow is drawn. Resting on either
                // starts the 200 ms timer, which scrolls one row per tick.
                Rectangle topItem = new Rectangle(_visibleRect.Left, _visibleRect.Top + ItemHeight, _visibleRect.Width,
                    ItemHeight);
                Rectangle bottomItem = new Rectangle(_visibleRect.Left, _visibleRect.Bottom - ItemHeight,
                    _visibleRect.Width, ItemHeight);
                if (topItem.Contains(e.Location))
                {
                    // Scrolling up makes sense only when rows are already hidden above.
                    _scrollState = _scrollpos < 0 ? SbLineup : SbEndscroll;
                }
                else if (bottomItem.Contains(e.Location) && _gcRects.Count > 0)
                {
                    // The last stored rect is the first row past the bottom, because
                    // DrawLegendItems stops after it; if it lies below the list, more rows remain.
                    _scrollState = _gcRects.Last().Item1.Bottom > _visibleRect.Bottom ? SbLinedown : SbEndscroll;
                }
                else
                {
                    _scrollState = SbEndscroll;
                }

                if (_scrollState != SbEndscroll)
                {
                    timer.Start();
					// The tooltip is cleared so it does not cover the rows while they scroll.
					toolTip.SetToolTip(this, "");
				}
                else
                {
                    timer.Stop();
                }
            }
            else if (_cursorRect.Contains(e.Location))
            {
                _showAllCursors = _cursorRect.Contains(e.Location);

                if (IsCursorPinButton(e.Location))
                {
                    if (toolTip.GetToolTip(this) != Resources.ExpandCollapseLegend)
                    {
                        toolTip.SetToolTip(this, Resources.ExpandCollapseLegend);
                    }
                }
                else
                {
					GraphCursor cursor = FindCursor(e.Location);
					if (cursor != null)
					{
						string tip = cursor.ToolTip;
						if (!string.IsNullOrEmpty(tip) && tip != toolTip.GetToolTip(this))
						{
							toolTip.SetToolTip(this, tip);
						}
					}
					else
					{
						toolTip.SetToolTip(this, "");
					}
				}

			}
			else
			{
				toolTip.SetToolTip(this, "");
			}
			// Relayout always, but repaint only when one of the hover flags changed.
			SetVisibleRect(oldShowUnchecked != _showUnchecked || oldShowAllCursors != _showAllCursors);
        }

        /// <summary>
        /// Hot zone is the rightmost 16 px of the list title row; with the project locked there is
        /// no button.
        /// </summary>
        private bool IsLegendButton(Point location)
        {
            if (OmManager.Instance.Statebase.ProjectLocked.Value)
            {
                return false;
            }
            return location.Y < _visibleRect.Top + ItemHeight && 
                   location.X > _visibleRect.Right - LineStyleGlyph && location.X < _visibleRect.Right;
        }

		/// <summary>
		/// Same 16 px hot zone, on the cursor box title row.
		/// </summary>
		private bool IsCursorPinButton(Point location)
		{
			return location.Y < _cursorRect.Top + ItemHeight &&
				   location.X > _cursorRect.Right - LineStyleGlyph && location.X < _visibleRect.Right;
		}

		protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The pointer can leave onto the tooltip or a child window while still inside the
            // panel, so the hover state collapses only when it really lies outside the client
            // area.
            Point p = PointToClient(MousePosition);
            if (!ClientRectangle.Contains(p))
            {
                timer.Stop();
                _showUnchecked = false;
                _showAllCursors = false;
                SetVisibleRect(true);
            }
        }

        private void TimerTick(object sender, EventArgs e)
        {
            ScrollLegend();
        }

        /// <summary>
        /// Moves one row per call. Up while the first row's top is above the first visible row,
        /// down while the last stored row extends past the list bottom; otherwise the timer stops.
        /// The following paint rebuilds _gcRects at the new offset.
        /// </summary>
        private void ScrollLegend()
        {
            if (_gcRects.Count > 0) {
                if (_scrollState == SbLineup)
                {
                    int first = _gcRects.First().Item1.Top;

                    if (first < _visibleRect.Top + ItemHeight)
                    {
                        _scrollpos += ItemHeight;
                    }
                    else
                    {
                        timer.Stop();
                    }
                }
                else if (_scrollState == SbLinedown)
                {
                    int last = _gcRects.Last().Item1.Bottom;
                    if (last > _visibleRect.Bottom)
                    {
                        _scrollpos -= ItemHeight;
                    }
                    else
                    {
                        timer.Stop();
                    }
                }
            } else {
				timer.Stop();
			}
			Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        /// <summary>
        /// Renders for an image at the given height, then redoes the on-screen layout without
        /// invalidating, so the live panel is unaffected.
        /// </summary>
        public void Draw(Graphics graphics, int restrictHeight)
        {
            SetVisibleRect(false, restrictHeight);
            Draw(graphics, true);
            SetVisibleRect();
        }

        /// <summary>
        /// Drawing order matters: the background sets the clip to the list, the up arrow goes in
        /// before the rows (whose clip then spares it), the down arrow is painted over the rows,
        /// and the border comes last. The pin is drawn only on screen for XY graphs.
        /// </summary>
        public void Draw(Graphics graphics, bool isImage = false)
        {
            if (!_visibleRect.IsEmpty && !DesignMode)
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                bool drawPin = !isImage && _isXyGraph;

                DrawBackground(graphics, _visibleRect);

                Rectangle rt = new Rectangle(_visibleRect.Left, _visibleRect.Top, _visibleRect.Width, ItemHeight);
                DrawTitleBar(graphics, rt, LegendTitle, ItemHeight, ExpandLegend, drawPin);

                DrawButton(graphics, true);
                DrawLegendItems(graphics, isImage);
                DrawButton(graphics, false);

                DrawBorder(graphics, _visibleRect);


                if (CursorLegendVisible)
                {
                    DrawBackground(graphics, _cursorRect);

                    rt = new Rectangle(_cursorRect.Left, _cursorRect.Top, _cursorRect.Width, ItemHeight);
                    DrawTitleBar(graphics, rt, Resources.CursorsTitle, ItemHeight, ExpandCursorLegend, drawPin);

                    DrawCursorItems(graphics, isImage);

                    DrawBorder(graphics, _cursorRect);
                }
            }
        }

        private string LegendTitle => _result != null ? _result.LegendTitle : _graph.Title;

        private bool ExpandLegend => _result != null && _result.ExpandLegend;

        private bool CursorLegendVisible => _result != null && _result.CursorsVisible;

		private bool ExpandCursorLegend => _result != null && _result.ExpandCursorLegend;

		/// <summary>
		/// Yields primary then secondary; the delta cursor comes from the result and is handled on
		/// its own in DrawCursorItems.
		/// </summary>
		private IEnumerable<GraphCursor> GraphCursors
        {
            get
            {
                yield return _graph.PrimaryCursor;
                yield return _graph.SecondaryCursor;
            }
        }

        /// <summary>
        /// Rows must come in the same order and count that SetCursorsRect sized: each shown
        /// cursor's name row, one row per value label and a gray rule, then the delta block.
        /// DrawItem takes its horizontal layout from _visibleRect, which shares Left and Width with
        /// _cursorRect.
        /// </summary>
        private void DrawCursorItems(Graphics graphics, bool isdrawImage)
        {
            int top = _cursorRect.Top + ItemHeight;
            foreach (GraphCursor graphCursor in GraphCursors)
            {
                if (graphCursor.Visible || ShowAllCursors || _contextMenuOpen)
                {
                    top = DrawItem(graphics, isdrawImage, top, graphCursor.Visible, graphCursor.Model.Color, graphCursor.Model.Selected, null, false, graphCursor.Label, graphCursor.Model.Superscript, graphCursor.Model.Subscript);
                    foreach (string value in graphCursor.ValueLabels)
                    {
                        graphics.DrawString(value, Utility.LegendItemFont, SystemBrushes.WindowText, _cursorRect.Left, top);
                        top += ItemHeight;
                    }
                    graphics.DrawLine(Pens.Gray, _cursorRect.Left, top, _cursorRect.Width, top);
                }
            }

			if (_result.DeltaCursorModel.Visible || ShowAllCursors || _contextMenuOpen)
			{
				top = DrawItem(graphics, isdrawImage, top, _result.DeltaCursorModel.Visible, Color.Black, false, Resources.delta, false, Resources.DeltaLabel);
				string[] deltaValues = ComputeDeltaValues();
				foreach (string value in deltaValues)
				{
					graphics.DrawString(value, Utility.LegendItemFont, SystemBrushes.WindowText, _cursorRect.Left, top);
					top += ItemHeight;
				}
			}
		}

		/// <summary>
		/// Takes the absolute difference of the two cursors' first proposed values for the X entry.
		/// The Y entry is computed only when both Y display units share a family, after converting
		/// the secondary value into the primary's unit; otherwise NaN is formatted. With the X axis
		/// in seconds, 1/dx is added in hertz, so dx = 0.002 shows 500 Hz, and dx = 0 gives
		/// +Infinity.
		/// </summary>
		private string[] ComputeDeltaValues()
		{
			_graph.PrimaryCursor.GetProposed(out double pyProposed, out double pxProposed);
			_graph.SecondaryCursor.GetProposed(out double cyProposed, out double cxProposed);

			double dx = Math.Abs(pyProposed - cyProposed);
			double dy = double.NaN;
			if (UnitServices.IsInSameFamily(_graph.PrimaryCursor.YAxis.DisplayUnit, _graph.SecondaryCursor.YAxis.DisplayUnit))
			{			
				double rPxProposed = UnitServices.GetDouble(_result.UnitReferences.Value, cxProposed, _graph.SecondaryCursor.YAxis.DisplayUnit, _graph.PrimaryCursor.YAxis.DisplayUnit);
				dy = Math.Abs(pxProposed - rPxProposed);
			}

			List<string> values = new List<string>
			{
				"X:" + _result.XAxisModel.GetStringValue(dx, false),
				"Y:" + _result.YAxisModel.GetStringValue(dy, false),
			};

			if (_result.XAxisModel.DisplayUnit == Unit.Seconds) {
				double dxRecip = dx != 0 ? 1.0 / dx : double.PositiveInfinity;
				values.Add("1/dx=" + UnitServices.GetString(_result.UnitReferences.Value, dxRecip, Unit.Hertz, Unit.Hertz));
			}

			return values.ToArray();
		}

		private static void DrawBackground(Graphics graphics, Rectangle rect)
        {
            // The clip stays in force for later drawing until it is set again.
            graphics.SetClip(rect);
            graphics.FillRectangle(SystemBrushes.Window, rect);
        }

        /// <summary>
        /// Fills the bar in the legend blue, draws the pin at the right end (rotated when expanded)
        /// unless the project is locked or drawPin is false, and centres the title in the space
        /// left of the pin, ending it with an ellipsis when too long.
        /// </summary>
        private static void DrawTitleBar(Graphics graphics, Rectangle rect, string title, int itemHeight, bool expanded, bool drawPin)
        {
            Utility.SetDefaultTextRendering(graphics, Utility.LegendItemFontBold.Size);
            graphics.FillRectangle(Utility.AP_BLUE_BRUSH, rect);
            int pinLeft = rect.Right;
            if (!OmManager.Instance.Statebase.ProjectLocked.Value && drawPin)
            {
                Bitmap img = Resources.pin;
                if (expanded)
                {
                    img.RotateFlip(RotateFlipType.Rotate270FlipNone);
                }
                pinLeft = rect.Right - img.Width;
                int pinTop = rect.Top + (itemHeight - img.Height) / 2;
                graphics.DrawImage(img, pinLeft, pinTop);
            }
            if (!string.IsNullOrEmpty(title))
            {
                int right2 = pinLeft;
                Rectangle rectTitle = new Rectangle(rect.Left, rect.Top, right2 - rect.Left, rect.Height);
                graphics.DrawString(title, Utility.LegendItemFontBold, SystemBrushes.Window, rectTitle, Utility.CenterCenterEllipsisFormat);
            }
        }

        private static void DrawBorder(Graphics g, Rectangle rect)
        {
            // GDI+ DrawRectangle covers width + 1 pixels, so subtracting 1 keeps the right and
            // bottom edges inside rect.
            g.DrawRectangle(Pens.Black, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
        }

        /// <summary>
        /// Rebuilds _gcRects from scratch. Rows start under the title, shifted by _scrollpos. When
        /// scrolled, the clip excludes the title and the up-arrow row so rows scrolled up do not
        /// paint over them. showTraces must match the count used by SetVisibleRect, with drawImage
        /// standing in for the frame flag.
        /// </summary>
        private void DrawLegendItems(Graphics g, bool drawImage)
        {
            if (DesignMode)
            {
                return;
            }
            _gcRects.Clear();
            int top = _visibleRect.Top + _scrollpos + ItemHeight;
            Utility.SetDefaultTextRendering(g, Utility.LegendItemFont.Size);

            if (_scrollpos < 0)
            {
                Rectangle subLegendRect = new Rectangle(_visibleRect.Left, _visibleRect.Top + ItemHeight * 2, _visibleRect.Width, _visibleRect.Height - ItemHeight * 2);
                g.SetClip(subLegendRect);
            }

			bool expand = ExpandLegend;
			bool showTraces = (_showUnchecked || expand) && !drawImage || _contextMenuOpen;

			if (_result == null)
            {
                foreach(DisconnectedTrace trace in _graph.DisconnectedTraces)
                {
                    top = DrawGraphTrace(g, top, trace);
                }
            }
            else
            {
                IEnumerable<GraphChannel> graphChannels = _result.GraphChannelsForLegend(showTraces);
                foreach (GraphChannel graphChannel in graphChannels)
                {
                    _gcRects.Add(new Tuple<Rectangle, GraphChannel>(new Rectangle(_visibleRect.Left, top, _visibleRect.Width, ItemHeight), graphChannel));

                    Image img = GraphChannelStatusImage(graphChannel);
                    string label = graphChannel.ValueLabel;
                    string text = string.IsNullOrEmpty(label) ? graphChannel.Label : label;
                    top = DrawItem(g, drawImage, top, graphChannel.Visible, graphChannel.Color, _result.GetSelectedState(graphChannel) == SelectedState.Selected, img, _result.CursorAttached(graphChannel), text, graphChannel.LabelSuperScript, graphChannel.LabelSubscript);

                    // The row that crossed the bottom is still added to _gcRects, which tells
                    // DrawButton and ScrollLegend that more rows follow.
                    if (_clipped && top > _visibleRect.Bottom)
                        break;
                }
            }
            g.SetClip(_visibleRect);
        }

        /// <summary>
        /// Fail outranks warning; a warning icon also appears when only the warning text is set.
        /// </summary>
        private static Image GraphChannelStatusImage(GraphChannel graphChannel)
        {
            if (graphChannel.LimitStatus == LimitStatus.Fail)
            {
                return StaticResources.TriangleFail;
            }
            if (graphChannel.LimitStatus == LimitStatus.Warning || !string.IsNullOrEmpty(graphChannel.Warning))
            {
                return StaticResources.TriangleWarning;
            }
            return null;
        }

        /// <summary>
        /// Lays out one row left to right: check box (XY graphs only), a 16 px swatch inset by 2 to
        /// a 12 px filled square, then the label, with an optional 16 px status icon at the right
        /// edge; returns the next row's top. With a 13 px glyph and Left 0, the check box spans
        /// 3–16, the swatch 18–34 and the label starts at 34. A selected row is tinted with the
        /// item colour at alpha 65.
        /// </summary>
        private int DrawItem(Graphics g, bool drawImage, int itemTop, bool isvisible, Color color, bool selected, Image image, bool boldFont, string label, string supercript = null, string subscript = null)
        {
            int cy = itemTop + ItemHeight / 2;
            CheckBoxState checkBoxState = isvisible ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal;
            // With the project locked the check boxes are drawn disabled, matching OnMouseClick,
            // which ignores clicks while locked.
            if (OmManager.Instance.Statebase.ProjectLocked.Value)
            {
                checkBoxState = isvisible ? CheckBoxState.CheckedDisabled : CheckBoxState.UncheckedDisabled;
            }
            // Only check box in XY graphs and not image subsets.
            _glyphSize = _isXyGraph ? CheckBoxRenderer.GetGlyphSize(g, checkBoxState) : Size.Empty;
            Rectangle rectCheckbox = new Rectangle(_visibleRect.Left + Spacing, cy - _glyphSize.Height / 2, _glyphSize.Width, _glyphSize.Height);
            Rectangle rectImage = image == null ? Rectangle.Empty : new Rectangle(_visibleRect.Right - Spacing - 16, cy - 8, 16, 16);
            Rectangle rectLineStyle = new Rectangle(rectCheckbox.Right + 2, cy - 8, 16, 16);
            Rectangle rectLabel = new Rectangle(rectLineStyle.Right, itemTop, _visibleRect.Width - rectImage.Width - rectLineStyle.Right, ItemHeight);
            using (SolidBrush b = new SolidBrush(color))
            {
                if (selected)
                {
                    using (SolidBrush selectb = new SolidBrush(Color.FromArgb(65, color)))
                    {
                        g.FillRectangle(selectb, _visibleRect.Left, itemTop, _visibleRect.Width, ItemHeight);
                    }
                }
                rectLineStyle.Inflate(-2, -2);
                g.FillRectangle(b, rectLineStyle);
                Font font = boldFont ? Utility.LegendItemFontBold : Utility.LegendItemFont;
                // draw really complex label
                if (!string.IsNullOrEmpty(supercript))
                {
                    // The superscript is drawn first and the label is pushed right by its floored
                    // width.
                    Font superscriptFont = boldFont ? Utility.LegendItemSuperFontBold : Utility.LegendItemSuperFont;
                    int superscriptWidth = (int)Math.Floor(g.MeasureString(supercript, superscriptFont).Width);
                    Rectangle rectSuperscript = new Rectangle(rectLabel.Left, rectLabel.Top, superscriptWidth, rectLabel.Height);
                    g.DrawString(supercript, superscriptFont, Brushes.Black, rectSuperscript, Utility.NearNearFormat);
                    rectLabel.Width -= superscriptWidth;
                    rectLabel.X += superscriptWidth;
                }
                if (!string.IsNullOrEmpty(subscript))
                {
                    Font subscriptFont = boldFont ? Utility.LegendItemSubFontBold : Utility.LegendItemSubFont;
                    // The subscript reserves its width and is placed just after the measured,
                    // possibly truncated label.
                    int subscriptWidth = (int)Math.Ceiling(g.MeasureString(subscript, subscriptFont).Width);
                    rectLabel.Width -= subscriptWidth;
                    int labelWidth = (int)g.MeasureString(label, font, rectLabel.Width, Utility.NearCenterEllipsisFormat).Width;
                    Rectangle rectSubscript = new Rectangle(rectLabel.Left + labelWidth, rectLabel.Top, subscriptWidth, rectLabel.Height);
                    g.DrawString(subscript, subscriptFont, Brushes.Black, rectSubscript, Utility.NearFarFormat);
                }
                g.DrawString(label, font, Brushes.Black, rectLabel, Utility.NearCenterEllipsisFormat);
                // The check box is drawn at a fixed offset from the row's top-left rather than at
                // rectCheckbox.
                Point point = new Point(Spacing, itemTop + Spacing);
                if (_isXyGraph && !drawImage)
                {
                    CheckBoxRenderer.DrawCheckBox(g, point, checkBoxState);                        
                }
                if (image != null)
                {
                    g.DrawImage(image, rectImage);
                }
            }
            itemTop += ItemHeight;
            return itemTop;
        }

        /// <summary>
        /// Draws a disconnected trace row: a short horizontal line in the trace's pen style as the
        /// swatch, then the title in the trace colour. Returns the next row's top.
        /// </summary>
        private int DrawGraphTrace(Graphics g, int itemTop, DisconnectedTrace trace)
        {
            Rectangle rtTop = new Rectangle(_visibleRect.Left, itemTop, _visibleRect.Width, ItemHeight);
            int cy = itemTop + ItemHeight / 2;
            Rectangle lineStyle = new Rectangle(rtTop.Left + Spacing, cy - LineStyleGlyph / 2, LineStyleGlyph, LineStyleGlyph);
            Rectangle rectLabel = new Rectangle(lineStyle.Right, itemTop, rtTop.Width - lineStyle.Right, rtTop.Height);
            using (SolidBrush b = new SolidBrush(trace.TraceStyle.Color))
            {
                using (Pen p = new Pen(b, trace.TraceStyle.LineWidth))
                {
                    p.DashStyle = trace.TraceStyle.LineStyle;
                    g.DrawLine(p, lineStyle.Left + Spacing - 1, cy, lineStyle.Right - Spacing + 1, cy);
                }
                g.DrawString(trace.Title, Utility.LegendItemFont, b, rectLabel, Utility.NearCenterEllipsisFormat);
            }
            itemTop += ItemHeight;
            return itemTop;
        }

        /// <summary>
        /// Draws an arrow row only when the list clips: up when the list is scrolled, down when the
        /// last stored row reaches past the bottom. The row is blanked first; the up triangle has
        /// its base at cy + 3 and its apex at cy - 3, and the down triangle is the reverse.
        /// </summary>
        private void DrawButton(Graphics g, bool upButton)
        {
            if (!_clipped)
            {
                return;
            }
            if (upButton)
            {
                if (_scrollpos == 0)
                {
                    return; // top is visible
                }
            }
            else
            {
                Tuple<Rectangle, GraphChannel> last = _gcRects.LastOrDefault();
                if (last == null || last.Item1.Bottom <= _visibleRect.Bottom)
                {
                    return; // bottom is visible
                }
            }
            int top = upButton ? _visibleRect.Top + ItemHeight : _visibleRect.Bottom - ItemHeight;
            Rectangle rt = new Rectangle(_visibleRect.Left, top, _visibleRect.Width, ItemHeight);
            g.FillRectangle(SystemBrushes.Window, rt);
            // draw arrow
            int cx = _visibleRect.Left + rt.Width / 2;
            int cy = top + ItemHeight / 2;
            int up = upButton ? Spacing : -Spacing;
            Point[] pa = { new Point(cx - ArrowSz, cy + up), new Point(cx, cy - up), new Point(cx + ArrowSz, cy + up) };
            using (Pen p = new Pen(Utility.AP_BLUE_BRUSH))
            {
                g.FillPolygon(Utility.AP_BLUE_BRUSH, pa);
                g.DrawPolygon(p, pa);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetVisibleRect(true);
        }

        /// <summary>
        /// IsInputKey lets Left and Right reach here, and they move the graph's X selection.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            _graph.SelectNextX(e.KeyCode);
        }

        /// <summary>
        /// Ignored while the project is locked or no result is connected. Off a channel,
        /// right-click opens the legend menu or the cursor menu, and left-click toggles an expand
        /// state or, on a cursor row, toggles visibility in the check box column or makes that
        /// cursor active. On a channel, left-click toggles visibility or selects, extending the
        /// selection only with Control alone held; right-click opens the trace menu.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (OmManager.Instance.Statebase.ProjectLocked.Value)
            {
                return;
            }

            if (_result == null)
            {
                return;
            }

            GraphChannel graphChannel = FindGraphChannel(e.Location);
            if (graphChannel == null)
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (_visibleRect.Contains(e.Location))
                    {
                        contextMenuLegend.Show(this, e.Location);
                    }
                    else if (_cursorRect.Contains(e.Location))
                    {
                        GraphCursor graphCursor = FindCursor(e.Location);
                        if (graphCursor != null)
                        {
							Utility.CursorItemMenu.ShowCursor(this, graphCursor.Model, _result, e.Location);
						}
                    }
                }
                if (e.Button == MouseButtons.Left)
                {
                    if (IsLegendButton(e.Location))
                    {
                        _result.ExpandLegend = !_result.ExpandLegend;
                        SetVisibleRect(true);
                    }
                    else if (IsCursorPinButton(e.Location))
                    {
                        _result.ExpandCursorLegend = !_result.ExpandCursorLegend;
                        SetVisibleRect(true);
                    }
                    else if (_cursorRect.Contains(e.Location))
                    {
                        GraphCursor graphCursor = FindCursor(e.Location);
                        if (graphCursor != null)
                        {
                            if (e.X - Spacing < _glyphSize.Width)
                            {
                                graphCursor.Visible = !graphCursor.Visible;
                            }
                            else
                            {
                                _graph.ActiveGraphCursor = graphCursor;
                            }
                        }
                        SetVisibleRect(true);
                    }
                }
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                if (e.X - Spacing < _glyphSize.Width)
                {
                    _result.ToggleChannelVisible(graphChannel);
                }
                else
                {
                    _result.SelectChannel(graphChannel, ModifierKeys == Keys.Control);
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                Trace trace = _graph.GetTrace(graphChannel);
                if (trace != null)
                {
                    Point screenPoint = PointToScreen(e.Location);
					// The trace menu is placed in the graph's coordinates, so the point goes
					// through screen coordinates first.
					Utility.TraceMenu.ShowTraceMenu(_graph, _result, trace, _graph.PointToClient(screenPoint));
                }
            }
        }

        /// <summary>
        /// Matches the primary block (name row plus its label rows) under the title, then the
        /// secondary block below it. The bounds are exclusive, so points on a block boundary return
        /// null, and the delta rows are never matched.
        /// </summary>
        private GraphCursor FindCursor(Point location)
        {
            int start = _cursorRect.Top + ItemHeight;
            int end = start + (_graph.PrimaryCursor.ValueLabels.Length + 1) * ItemHeight;
            if (location.Y > start && location.Y < end)
            {
                return _graph.PrimaryCursor;
            }
            start = end;
            end = start + (_graph.SecondaryCursor.ValueLabels.Length + 1) * ItemHeight;
            if (location.Y > start && location.Y < end)
            {
                return _graph.SecondaryCursor;
            }
            return null;
        }

        private GraphChannel FindGraphChannel(Point location)
        {
            // The title row never matches; otherwise the first stored row containing the point
            // wins.
            if (_visibleRect.Contains(location) && location.Y > _visibleRect.Top + ItemHeight)
            {
                Tuple<Rectangle, GraphChannel> tuple = _gcRects.FirstOrDefault(gc => gc.Item1.Contains(location));
                if (tuple != null)
                {
                    return tuple.Item2;
                }
            }
            return null;
        }

        public void OnResultsChanged()
        {
            SetVisibleRect(true);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            bool prevShowUnchecked = _showUnchecked;
            // Re-evaluates hover once focus is gone, repainting only when the flag changed.
            _showUnchecked = Rectangle.Inflate(_visibleRect, 0, 10).Contains(MousePosition);
            SetVisibleRect(prevShowUnchecked != _showUnchecked);
        }

        private void ContextMenuTraceColorDialogClosing(object sender, EventArgs e)
        {
            _contextMenuOpen = false;
        }

        private void ContextMenuTraceColorDialogOpening(object sender, EventArgs e)
        {
            _contextMenuOpen = true;
        }

        private void ContextMenuClosing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            _contextMenuOpen = false;
        }

        private void ContextMenuOpening(object sender, CancelEventArgs e)
        {
            _contextMenuOpen = true;
        }

        /// <summary>
        /// Rebuilds the check/uncheck submenus on each open. With more than one acquisition they
        /// become per-dataset submenus; on a single-acquisition XY graph they are plain "All" items
        /// whose Click handlers act; on other graphs they are hidden. Reset is enabled only when
        /// some active channel is custom.
        /// </summary>
        private void ContextLegendMenuOpening(object sender, CancelEventArgs e)
        {
            Utility.ClearDataSetMenu(toolStripMenuUncheck, toolStripMenuCheck, DatasetDropDownItemClicked);
            toolStripSeparatorCheck.Visible = true;

            if (_result.AcquisitionCount > 1)
            {
                toolStripMenuUncheck.Text = Resources.Uncheck;
                toolStripMenuCheck.Text = Resources.Check;
                
                Utility.BuildDataSetMenu(toolStripMenuUncheck, toolStripMenuCheck, _result.DataSets, DatasetDropDownItemClicked);
            }
            else if (_graph is XYGraph)
            {
                toolStripMenuUncheck.Text = string.Format(Resources.UncheckFormat, Resources.All);
                toolStripMenuCheck.Text = string.Format(Resources.CheckFormat, Resources.All);
            }
            else
            {
                toolStripSeparatorCheck.Visible = false;
                toolStripMenuUncheck.Visible = false;
                toolStripMenuCheck.Visible = false;
            }
            resetToolStripMenuItem.Enabled = _result.ActiveGraphChannels.Any(g => g.IsCustom);
        }

        /// <summary>
        /// Acts only when the item has no submenu; with dataset submenus, a click on the parent
        /// just opens the submenu.
        /// </summary>
        private void ToolStripMenuUncheckAllClick(object sender, EventArgs e)
        {
            if (toolStripMenuUncheck.DropDownItems.Count == 0)
            {
                _result.SetChannelVisible(DataSet.All, false);
            }
        }

        /// <summary>
        /// Same rule as the uncheck item: it acts only without a submenu.
        /// </summary>
        private void ToolStripMenuCheckAllClick(object sender, EventArgs e)
        {
            if (toolStripMenuCheck.DropDownItems.Count == 0)
            {
                _result.SetChannelVisible(DataSet.All, true);
            }
        }

        /// <summary>
        /// Handles the "All" entry of a submenu, using the parent's bool tag as the visibility.
        /// </summary>
        private void ToolStripMenuMainDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            bool visible = (bool)menu.Tag;
            if (e.ClickedItem.Text == Resources.All)
            {
                _result.SetChannelVisible(DataSet.All, visible);
            }
        }

        /// <summary>
        /// The item text is a 1-based dataset number: "3" selects id 2, and text that does not
        /// parse yields -1. A DataType tag on the menu picks the dataset type; without a tag, all
        /// datasets change.
        /// </summary>
        private void SetChannelVisible(ToolStripMenuItem menu, ToolStripItem clickedItem, bool visible)
        {
            int.TryParse(clickedItem.Text, out int id);
            id--;

            if (menu.Tag != null)
            {
                DataType dataType = (DataType)menu.Tag;
                _result.SetChannelVisible(new DataSet(dataType, id), visible);
            }
            else
            {
                _result.SetChannelVisible(DataSet.All, visible);
            }
        }

        private void DatasetDropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only items tagged with a bool carry a visibility; others are ignored.
            if (e.ClickedItem.Tag is bool visible)
            {
                SetChannelVisible((ToolStripMenuItem)sender, e.ClickedItem, visible);
            }
        }

        private void ResetToolStripMenuItemClick(object sender, EventArgs e)
        {
            _result.ResetGraphChannels();
        }

        private void PropertiesToolStripMenuItemClick(object sender, EventArgs e)
        {
            _graph.ShowPropertiesDialog(Resources.TracesTab);
        }

        /// <summary>
        /// Claims Left and Right so they reach OnKeyDown instead of moving focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the timer (200 ms per auto-scroll step), the tooltip and the legend menu, and
        /// wires their handlers; all three belong to components.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            timer = new Timer(components);
            toolTip = new ToolTip(components);
            contextMenuLegend = new APContextMenuStrip(components);
            toolStripMenuUncheck = new ToolStripMenuItem();
            toolStripMenuCheck = new ToolStripMenuItem();
            toolStripSeparatorCheck = new ToolStripSeparator();
            resetToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            propertiesToolStripMenuItem = new ToolStripMenuItem();
            contextMenuLegend.SuspendLayout();
            SuspendLayout();
            // 
            // timer
            // 
            timer.Interval = 200;
            timer.Tick += TimerTick;
            // 
            // contextMenuLegend
            // 
            contextMenuLegend.CustomImageList = null;
            contextMenuLegend.Items.AddRange(new ToolStripItem[]
            {
                toolStripMenuUncheck,
                toolStripMenuCheck,
                toolStripSeparatorCheck,
                resetToolStripMenuItem,
                toolStripSeparator2,
                propertiesToolStripMenuItem
            });
            contextMenuLegend.Name = "contextMenuStrip1";
            contextMenuLegend.Size = new Size(192, 140);
            contextMenuLegend.Closing += ContextMenuClosing;
            contextMenuLegend.Opening += ContextLegendMenuOpening;
            // 
            // toolStripMenuUncheck
            // 
            contextMenuLegend.SetImageIndex(toolStripMenuUncheck, -1);
            toolStripMenuUncheck.Name = "toolStripMenuUncheck";
            toolStripMenuUncheck.Size = new Size(191, 24);
            toolStripMenuUncheck.Text = "Uncheck";
            toolStripMenuUncheck.DropDownItemClicked += ToolStripMenuMainDropDownItemClicked;
            toolStripMenuUncheck.Click += ToolStripMenuUncheckAllClick;
            // 
            // toolStripMenuCheck
            // 
            contextMenuLegend.SetImageIndex(toolStripMenuCheck, -1);
            toolStripMenuCheck.Name = "toolStripMenuCheck";
            toolStripMenuCheck.Size = new Size(191, 24);
            toolStripMenuCheck.Text = "Check";
            toolStripMenuCheck.DropDownItemClicked += ToolStripMenuMainDropDownItemClicked;
            toolStripMenuCheck.Click += ToolStripMenuCheckAllClick;
            // 
            // toolStripSeparatorCheck
            // 
            toolStripSeparatorCheck.Name = "toolStripSeparatorCheck";
            toolStripSeparatorCheck.Size = new Size(188, 6);
            // 
            // resetToolStripMenuItem
            // 
            contextMenuLegend.SetImageIndex(resetToolStripMenuItem, -1);
            resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            resetToolStripMenuItem.Size = new Size(191, 24);
            resetToolStripMenuItem.Text = "Reset to Defaults";
            resetToolStripMenuItem.Click += ResetToolStripMenuItemClick;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(188, 6);
            // 
            // propertiesToolStripMenuItem
            // 
            contextMenuLegend.SetImageIndex(propertiesToolStripMenuItem, -1);
            propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            propertiesToolStripMenuItem.Size = new Size(191, 24);
            propertiesToolStripMenuItem.Text = "Properties";
            propertiesToolStripMenuItem.Click += PropertiesToolStripMenuItemClick;
            // 
            // LegendPanel
            // 
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackColor = SystemColors.Window;
            Name = "LegendPanel";
            Size = new Size(103, 223);
            contextMenuLegend.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
};
