/*
 * Hosts a result graph in the left panel of a split container and an optional legend in the right
 * panel, and keeps both in step with a result model. Connect subscribes to the result's events,
 * builds the graph through CreateGraph, adds the existing annotations and lays out the legend;
 * Disconnect removes those subscriptions and disposes the graph and legend, and Dispose calls it.
 * Most result event handlers just refresh the legend and redraw or update the graph. Splitter
 * dragging is handled by hand across MouseDown, MouseMove and MouseUp, and the final legend width
 * is written back to the result. DrawImage renders the graph and legend into a supplied Graphics
 * for report images and thumbnails.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenmeVio.UiModel.Results;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.GraphModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Core;
using static DalleVex.Common.Controls.Utility;
using NativeMethods = DalleVex.FenmeVio.Controls.NativeMethods;

namespace DalleVex.FenmeVio.Graphs
{
    internal class GraphControl : DisplayControl
    {
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created in Connect by CreateGraph and set to null at the end of Disconnect.
        /// </summary>
        private Graph _graph;
        /// <summary>
        /// Created only when the legend setting is active at connect time; otherwise it stays null,
        /// so every use of it is null-conditional or guarded.
        /// </summary>
        private LegendPanel _legendPanel;

        public GraphControl()
        {
            // Needed for graph drawing to be performant
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            // Builds splitContainer, which Connect later fills, so it must run before Connect.
            InitializeComponent();
        }

        public override void Connect(PrimaryResultUiModel primaryResultUiModel, bool imageOnly)
        {
            // Paired with ResumeLayout(true) at the end, so the panel collapse, splitter distance
            // and added children are laid out in one pass.
            SuspendLayout();
            // Result is read only after base.Connect has run, so this call must stay first.
            base.Connect(primaryResultUiModel, imageOnly);
            Result.DisplayChannelChanged += ResultOnDisplayChannelChanged;
            Result.LimitsChanged += LimitsChanged;
            Result.AnnotationsModel.ItemAdded += Annotations_ItemInserted;
            Result.AnnotationsModel.ItemRemoved += Annotations_ItemRemoved;
            Result.CursorLegendVisibleChanged += CursorLegendVisibleOnValueChanged;
            // These three events share one handler, which only refreshes the legend.
            Result.GraphChannelsChanged += ResultsGraphChannelsChanged;
            Result.TracePropertiesChanged += ResultsGraphChannelsChanged;
            Result.ChannelsVisibleChanged += ResultsGraphChannelsChanged;
            _graph = CreateGraph();
            _graph.Initialize(Result, Result.SetupContext.UnitReferences);
            _graph.Clicked += OnGraphClicked;
            _graph.UndockedMinimumSizeChanged += UndockedMinimumSizeChanged;

            // Secondary results are set up only for non-monitor results.
            if (!Result.IsMonitor && Result.SecondaryResult != null)
            {
                OnSecondaryResultCreated();
            }

            // Annotations already in the model are added here; ones added later arrive through
            // ItemAdded. EditAnnotation_Activate is passed to the graph as the edit callback.
            foreach (AnnotationModel annotation in Result.AnnotationsModel.Items)
            {
                _graph.AddAnnotation(annotation, EditAnnotation_Activate);
            }
            _graph.UpdateDisplayChannel((int)Result.DisplayChannel);

            Result.LegendVisibleSetting.ValueChanged += LegendVisibleSetting_ValueChanged;

            _graph.Dock = DockStyle.Fill;
            // If the setting is inactive, no legend panel exists and Panel2 stays collapsed; later
            // calls to UpdateLegendVisible then return early rather than creating one.
            if (Result.LegendVisibleSetting.Active)
            {
                _legendPanel = new LegendPanel { Dock = DockStyle.Fill };
                _legendPanel.Connect(Result, _graph);
                splitContainer.Panel2Collapsed = !Result.IsLegendVisible;
                if (Result.IsLegendVisible)
                {
                    // Places the splitter so the right panel gets LegendWidth: width 807,
                    // LegendWidth 120 and splitter width 5 give a distance of 682.
                    ClipSplitterDistance(splitContainer.Width - Result.LegendWidth - splitContainer.SplitterWidth);
                }
                splitContainer.Panel2.Controls.Add(_legendPanel);
            }
            else
            {
                splitContainer.Panel2Collapsed = true;
            }
            splitContainer.Panel1.Controls.Add(_graph);
            ResumeLayout(true);
        }

        public override void Disconnect()
        {
            if (Result != null)
            {
                // The legend is disconnected before it is disposed.
                _legendPanel?.Disconnect();
                _legendPanel?.Dispose();
                Result.DisplayChannelChanged -= ResultOnDisplayChannelChanged;
                Result.LimitsChanged -= LimitsChanged;
                Result.CursorLegendVisibleChanged -= CursorLegendVisibleOnValueChanged;
                Result.LegendVisibleSetting.ValueChanged -= LegendVisibleSetting_ValueChanged;
                Result.AnnotationsModel.ItemAdded -= Annotations_ItemInserted;
                Result.AnnotationsModel.ItemRemoved -= Annotations_ItemRemoved;
                Result.GraphChannelsChanged -= ResultsGraphChannelsChanged;
                Result.TracePropertiesChanged -= ResultsGraphChannelsChanged;
                Result.ChannelsVisibleChanged -= ResultsGraphChannelsChanged;
                // _graph is set to null after disposal, so a repeated Disconnect skips this block.
                if (_graph != null)
                {
                    _graph.CloseDialogs();
                    RemoveGraph();
                    _graph.Clicked -= OnGraphClicked;
                    _graph.UndockedMinimumSizeChanged -= UndockedMinimumSizeChanged;
                    _graph.Dispose();
                }
                _graph = null;
            }
            base.Disconnect();
        }

        private void OnGraphClicked(object sender, EventArgs<bool> e)
        {
            // The sender is a Trace when a trace was clicked; for any other sender the channel is
            // null and is still passed on.
            GraphChannel channel = (sender as Trace)?.graphChannel;
            Result.SelectChannel(channel, e.Arg);
        }

        private void UndockedMinimumSizeChanged(object sender, EventArgs e)
        {
            UndockedMinimumSize = _graph.UndockedMinimumSize;
        }

        public override void ShowResultPropertiesDialog(string activeTab)
        {
            _graph.ShowPropertiesDialog(activeTab);
        }

        /// <summary>
        /// Runs only when the base class accepts the request. It then tries, in order, a trace
        /// menu, a cursor menu and the graph's own menu. Hit tests use client coordinates, but the
        /// graph menu receives the original position.
        /// </summary>
        public override bool ActivateContextMenu(Point position)
        {
            if (base.ActivateContextMenu(position))
            {
                Point clientPos = this.PointToClient(position);
                Trace trace = _graph.GetTraceAtPoint(clientPos);
                if (trace != null)
                {
                    TraceMenu.ShowTraceMenu(_graph, Result, trace, clientPos);
                    return true;
                }
                else
                {
                    GraphCursor gc = _graph.GetCursorAtPoint(clientPos);
                    if (gc != null)
                    {
                        DalleVex.Common.Controls.Utility.CursorItemMenu.ShowCursor(_graph, gc.Model, Result, clientPos);
                        return true;
                    }
                    else
                    {
                        return _graph.ShowContextMenu(position);
                    }
                }
            }
            else
            {
                return false;
            }
        }

        public override bool IsZoomActive
        {
            get
            {
                return _graph.IsZoomActive;
            }
            set
            {
                _graph.IsZoomActive = value;
            }
        }

        public override void CloseDialogs()
        {
            _graph?.CloseDialogs();
        }

        public override void UndoPanZoom()
        {
            _graph.UndoZoomPan();
        }

        /// <summary>
        /// Clamps a requested splitter distance to the range from Panel1MinSize to Width -
        /// Panel2MinSize - SplitterWidth. With width 807, Panel2MinSize 120 and splitter width 5,
        /// the maximum is 682, so a request of 700 becomes 682 and one of 100 becomes 150.
        /// </summary>
        private void ClipSplitterDistance(int splitter)
        {
            int distance = splitter;
            int panelSizes = splitContainer.Panel2MinSize + splitContainer.SplitterWidth;

            // Desired window is too small to accommodate.
            if (splitContainer.Width < panelSizes + splitContainer.Panel1MinSize)
            {
                return;
            }

            // Calculate boundaries
            int maxDist = (splitContainer.Width - panelSizes);

            if (distance < splitContainer.Panel1MinSize)
            {
                distance = splitContainer.Panel1MinSize;
            }
            else if (distance > maxDist)
            {
                distance = maxDist;
            }
            splitContainer.SplitterDistance = distance;
        }

        public override void OnResultsChanged()
        {
            base.OnResultsChanged();
            // The graph reloads its data before the legend refreshes.
            _graph.OnUpdateData();
            _legendPanel?.OnResultsChanged();
        }

        private void ResultsGraphChannelsChanged(object sender, EventArgs e)
        {
            _legendPanel?.OnResultsChanged();
        }

        private void LimitsChanged(object sender, EventArgs e)
        {
            _legendPanel?.OnResultsChanged();
            _graph.Invalidate();
        }

        private void CursorLegendVisibleOnValueChanged(object sender, EventArgs eventArgs)
        {
            _legendPanel?.OnResultsChanged();
            _graph.Invalidate();
        }

        private void ResultOnDisplayChannelChanged(object sender, EventArgs eventArgs)
        {
            // This path runs OnResultsChanged, which also refreshes the legend, so the legend is
            // refreshed twice.
            UpdateDisplayChannel((int)Result.DisplayChannel);
            _legendPanel?.OnResultsChanged();
        }

        private void Annotations_ItemRemoved(object sender, EventArgs e)
        {
            // The sender is the annotation model itself, not the collection; any other sender
            // makes this cast throw.
            AnnotationModel model = (AnnotationModel)sender;
            _graph.RemoveAnnotation(model);
        }

        private void Annotations_ItemInserted(object sender, EventArgs e)
        {
            AnnotationModel model = (AnnotationModel)sender;
            _graph.AddAnnotation(model, EditAnnotation_Activate);
        }

        private void LegendVisibleSetting_ValueChanged(object sender, EventArgs e)
        {
            UpdateLegendVisible();
        }

        /// <summary>
        /// Shows or hides the legend panel according to Result.IsLegendVisible. When shown, it
        /// restores the stored legend width within the splitter limits before expanding Panel2.
        /// </summary>
        public void UpdateLegendVisible()
        {
            if (Result == null || _legendPanel == null)
            {
                return;
            }

            if (Result.IsLegendVisible)
            {
                // Uses the same width formula as Connect, so the legend reopens at its stored
                // width if it fits.
                int pixWidth = splitContainer.Width - Result.LegendWidth - splitContainer.SplitterWidth;
                ClipSplitterDistance(pixWidth);
                splitContainer.Panel2Collapsed = false;
                _legendPanel.Visible = true;
                _legendPanel.Refresh();
            }
            else
            {
                splitContainer.Panel2Collapsed = true;
                _legendPanel.Visible = false;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Guards the case where splitContainer is not yet assigned.
            if (splitContainer != null)
            {
                // Re-clamps the current distance so both panels keep their minimum sizes after a
                // resize.
                ClipSplitterDistance(splitContainer.SplitterDistance);
                if (!splitContainer.Panel2Collapsed)
                {
                    _legendPanel?.Refresh();
                }
            }
            UpdateMoreControlsButton();
        }

        internal override void DrawImage(Rectangle frame, Graphics gr, bool thumbnail)
        {
            // WM_SETREDRAW with zero stops the window repainting while it is drawn off-screen; the
            // final call passes 1 to turn repainting back on.
            NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            base.DrawImage(frame, gr, thumbnail);

            gr.FillRectangle(SystemBrushes.Window, frame);

            // The one-pixel inset leaves room for the black border drawn at the end.
            Rectangle imgFrame = Rectangle.Inflate(frame, -1, -1);

            int width = imgFrame.Width;
            if (!thumbnail)
            {
                // Full images give the legend's width to the legend, drawn to the right of the
                // graph; thumbnails use the whole width for the graph and omit the legend.
                width -= splitContainer.Panel2.Width;
            }

            Rectangle displayFrame = new Rectangle(imgFrame.X, imgFrame.Y, width, imgFrame.Height);
            _graph.DrawReportImage(gr, displayFrame);
            if (!thumbnail)
            {
                // Moves the origin to the top-right corner of the graph area so the legend draws
                // from its own origin; ResetTransform below clears it.
                using (Matrix m = new Matrix())
                {
                    m.Translate(displayFrame.Right, displayFrame.Top);
                    gr.Transform = m;
                    if (_legendPanel != null && _legendPanel.Visible)
                    {
                        _legendPanel.Draw(gr, displayFrame.Height);
                    }
                }
            }
            gr.ResetTransform();
            // Replaces any clip left by the graph or legend drawing so the border is not cut off.
            gr.SetClip(frame, CombineMode.Replace);
            // Width and height are reduced by one because DrawRectangle draws one pixel past the
            // given size.
            gr.DrawRectangle(Pens.Black, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
            NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
        }

        internal override bool SavingImage
        {
            get
            {
                return base.SavingImage;
            }
            set
            {
                base.SavingImage = value;
                _graph.SavingImage(value);
            }
        }

        private void splitContainer_MouseDown(object sender, MouseEventArgs e)
        {
            // IsSplitterFixed doubles as a drag flag here. It is true only when the press lands on
            // the splitter, which also stops the container moving the splitter itself, so
            // MouseMove does the moving.
            splitContainer.IsSplitterFixed = splitContainer.SplitterRectangle.Contains(e.Location);
        }

        private void splitContainer_MouseUp(object sender, MouseEventArgs e)
        {
            if (splitContainer.IsSplitterFixed)
            {
                // Derives the legend width from the splitter position: 807 - 682 - 5 = 120.
                int pixWidth = splitContainer.Width - splitContainer.SplitterDistance - splitContainer.SplitterWidth;
                if (pixWidth != Result.LegendWidth)
                {
                    Result.LegendWidth = pixWidth;
                }
            }
            splitContainer.IsSplitterFixed = false;
        }

        private void splitContainer_MouseMove(object sender, MouseEventArgs e)
        {
            if (splitContainer.IsSplitterFixed)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // e.X is in the container's coordinates, so it is used directly as the
                    // splitter distance and then clamped.
                    ClipSplitterDistance(e.X);
                    _graph.Refresh();
                    _legendPanel?.Refresh();
                }
                else
                {
                    // Movement without the left button ends the drag, covering a button released
                    // elsewhere.
                    splitContainer.IsSplitterFixed = false;
                }
            }
        }

        internal void RemoveAnnotation(AnnotationModel annotation)
        {
            // Only the model changes here; the graph is updated by Annotations_ItemRemoved,
            // subscribed in Connect.
            Result.AnnotationsModel.Remove(annotation);
        }

        public override void EditAnnotation_Activate(Point position)
        {
            // A second activation is ignored while an editor tool is current.
            if (_graph.CurrentTool is AnnotationEditorTool)
            {
                return; // Already editing
            }
            var tool = new AnnotationEditorTool(_graph, position, Result.AnnotationsModel);
            // Both handlers unsubscribe themselves and clear CurrentTool, whichever fires.
            tool.Disposing += AnnotateTool_Disposing;
            tool.ToolboxClosed += AnnotationEditor_ToolboxClosed;
            _graph.CurrentTool = tool;
        }

        private void AnnotationEditor_ToolboxClosed(object sender, EventArgs e)
        {
            AnnotationEditorTool tool = (AnnotationEditorTool)sender;
            tool.ToolboxClosed -= AnnotationEditor_ToolboxClosed;
            _graph.CurrentTool = null;
        }

        private void AnnotateTool_Disposing(object sender, EventArgs e)
        {
            // Reads the tool from CurrentTool rather than from sender.
            var tool = (AnnotationEditorTool)_graph.CurrentTool;
            tool.Disposing -= AnnotateTool_Disposing;
            _graph.CurrentTool = null;
        }

        public override void PreDock(bool dock, bool isMonitor)
        {
            base.PreDock(dock, isMonitor);
            // For monitor results, docking collapses and hides the legend, and undocking shows it
            // again.
            if (isMonitor)
            {
                _graph.HideAPBug = dock;
                splitContainer.Panel2Collapsed = dock;
                if (_legendPanel != null)
                {
                    _legendPanel.Visible = !dock;
                }
            }
        }

        private void UpdateDisplayChannel(int channel)
        {
            _graph.UpdateDisplayChannel(channel);
            // Calls OnResultsChanged, which reloads graph data and refreshes the legend.
            OnResultsChanged();
        }

        protected override void RemoveGraph()
        {
            // Removes the graph from both this control and Panel1.
            Controls.Remove(_graph);
            splitContainer.Panel1.Controls.Remove(_graph);
        }

        public override void ShowLimitsDialog()
        {
            _graph.ShowLimitsDialog();
        }

        public override void ShowDrawLimitToolbox()
        {
            _graph.ShowDrawLimitToolbox();
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return _graph.ContextMenuStrip;
            }
            set
            {
                _graph.ContextMenuStrip = value;
            }
        }

        /// <summary>
        /// Maps the result type to a graph subclass. Specific types are tested before the broad
        /// IsMeter and IsXy checks, so a type matching both takes the earlier branch. Pictorial
        /// types return null, and unmatched types throw ArgumentException.
        /// </summary>
        protected virtual Graph CreateGraph()
        {
            ResultKindBase resultKind = Result.ResultKind;
            if (resultKind.ResultType.Equals(MeasurementResultType.DataDistribution))
            {
                return new DataDistributionGraph();
            }
            else if (resultKind.ResultType.Equals(MeasurementResultType.DimDistortionProductRatio)
                     || resultKind.ResultType.Equals(MeasurementResultType.DistortionProductRatioMeter)
                     || resultKind.ResultType.Equals(MeasurementResultType.DistortionProductLevelMeter))
            {
                return new DistortionGraph();
            }
            else if (resultKind.ResultType.Equals(MeasurementResultType.Metadata))
            {
                return new MetaDataGraph();
            }
            else if (resultKind.ResultType.Equals(MeasurementResultType.ImpulseResponseWithWindow)
                      || resultKind.ResultType.Equals(MeasurementResultType.EnergyTimeCurve))
            {
                return new ImpulseResponseGraph();
            }
            else if (resultKind.ResultType.Equals(MeasurementResultType.BitsMeter))
            {
                return new BitGraph();
            }
            else if (resultKind.ResultType.Equals(MeasurementResultType.CompareBitstream))
            {
                return new CompareBitstreamGraph();
            }
            else if (resultKind.ResultType.DisplayType == ResultDisplayType.Pictorial)
            {
                return null; // No graph for these. This is handled elsewhere
            }
            else if (resultKind.ResultType.IsMeter())
            {
                return new HorizontalBar();
            }
            else if (resultKind.ResultType.Equals(MeasurementResultType.AcquiredWaveform))
            {
                return new XYGraph();
            }
            else if (resultKind.ResultType.IsXy())
            {
                return new XYGraph();
            }
            else
            {
                throw new ArgumentException();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed first, then Disconnect disposes the graph and
            // legend.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                Disconnect();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1MinSize 150 and Panel2MinSize 120 set the bounds ClipSplitterDistance enforces.
        /// FixedPanel Panel2 keeps the legend width when the control is resized, and the three
        /// mouse handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer.Location = new System.Drawing.Point(0, 0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer.Panel1MinSize = 150;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.splitContainer.Panel2MinSize = 120;
            this.splitContainer.Size = new System.Drawing.Size(807, 484);
            this.splitContainer.SplitterDistance = 682;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 2;
            this.splitContainer.TabStop = false;
            this.splitContainer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitContainer_MouseDown);
            this.splitContainer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitContainer_MouseMove);
            this.splitContainer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.splitContainer_MouseUp);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Name = "GraphControl";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
