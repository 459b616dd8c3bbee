/*
 * Plots digital metadata transitions, with one row per traced field on the left axis and each
 * transition placed on the bottom axis at its index. Initialize stores the result, routes the X
 * axis label reset to ResetXLabels, then calls OnUpdateData, which refills the traces from the
 * latest reading, adjusts the left margin for the longest field name and rebuilds the X labels. X
 * labels show transition timestamps: precision is raised until neighbouring labels differ, and
 * sparser subsets are chosen until they no longer overlap. Hovering near a gridline shows the
 * fields changed since the previous transition, and bar rectangles captured while drawing drive
 * hit-testing.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Components;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using Steema.TeeChart.Drawing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DalleVex.FenmeVio.Graphs
{
    internal class MetaDataGraph
        : Graph
    {
        #region Private Constants

        /// <summary>
        /// Upper bound of the left axis; with the -1.75 minimum set in the constructor it gives a
        /// fixed vertical span that never rescales to the data.
        /// </summary>
        private const double Y_AXIS_RANGE = 15.75;

        /// <summary>
        /// Bottom axis maximum; since X values are transition indices, the initial view spans
        /// indices 0 through 6.
        /// </summary>
        private const int X_AXIS_RANGE = 6;

        /// <summary>
        /// Precision cap for SetPrecisionForUniqueLabel; the loop stops once precision reaches
        /// this, so the widest format it leaves is F7.
        /// </summary>
        private const int MAXPRECISION = 8;

        #endregion Private Constants

        #region Private Fields

        /// <summary>
        /// MetaDataResult: Reference to the MetadataResult.
        /// </summary>
        private MetadataResult metaDataResult;

        /// <summary>
        /// Tickformat String to format the X axis Label
        /// </summary>
        private string labelFormatString = "F3";

        /// <summary>
        /// Pairs each drawn trace with its value rectangle; rebuilt on every DrawTraces pass and
        /// read by GetTraceAtPoint for hits inside the plot.
        /// </summary>
        private readonly List<Tuple<MetaDataTrace, Rectangle>> barRects = new List<Tuple<MetaDataTrace, Rectangle>>();

        /// <summary>
        /// Longest label in the Y axis, used to adjust the margins.
        /// </summary>
        private string longestLabel = "DDDDDDD";


        /// <summary>
        /// Half-width in pixels of the hover band around an X gridline, used by IsOverGridline.
        /// </summary>
        private const int offsetGridline = 4;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MetaDataGraph"/> class.
        /// </summary>
        public MetaDataGraph() 
        {
            // Runs first so the tooltip and menu exist and the designer axis settings are applied
            // before the overrides below replace some of them.
            InitializeComponent();

            UndockedMinimumSize = new System.Drawing.Size(500, 425);


            // Inverted puts the minimum at the top so rows run downward, and Automatic off keeps
            // the fixed range from being recalculated from data.
            Axes.Left.Inverted = true;
            Axes.Left.Minimum = -1.75;
            Axes.Left.Maximum = Y_AXIS_RANGE;
            Axes.Left.Automatic = false;
            Axes.Left.Ticks.Visible = false;
            Axes.Left.TicksInner.Visible = false;
            Axes.Left.MinorTicks.Visible = false;

            Axes.Bottom.Minimum = 0;
            Axes.Bottom.Maximum = X_AXIS_RANGE;
            Axes.Bottom.Automatic = false;
            Axes.Bottom.Ticks.Visible = false;
            Axes.Bottom.MinorTicks.Visible = false;
            Axes.Bottom.TicksInner.Visible = false;
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Reset the Labels in X axis.
        /// </summary>
        private void ResetXLabels()
        {
            // With no result yet the existing labels are left untouched.
            if (metaDataResult != null)
            {
                // No transitions yields a single untagged label, which SetToolTipForLabel ignores.
                if (metaDataResult.Data == null || metaDataResult.Data.Count == 0)
                {
                    // Single reading. Do not show it.
                    InternalXAxis.AddLabel(0, "0.000", true, null);
                }
                else
                {
                    var transitions = metaDataResult.Data.GetTransitions(FieldKeys);
                    List<int> index = new List<int>();
                    // Get all transition in the range from the axis and sarch for the readings index 
                    for (int i = 0; i < transitions.Count; i++)
                    {
                        // Initial candidates are the transition indices inside the visible range;
                        // for example, range 0..6 with 10 transitions gives indices 0 to 6.
                        if (i >= InternalXAxis.Minimum && i <= InternalXAxis.Maximum)
                        {
                            index.Add(i);
                        }
                    }
                    // Retries start by labelling every second transition and thin out by one more
                    // step on each failure.
                    int increment = 2;
                    //Set precision for avoid same label.
                    SetPrecisionForUniqueLabel(transitions, index);
                    // If any overlap, reindex and retry with new precision.
                    while (DoAnyLabelsOverlap(transitions, index))
                    {
                        index.Clear();
                        // Reindex the transitions to evaluate again.
                        int iNext = (transitions.Count - 1) % increment;
                        while (iNext < transitions.Count)
                        {
                            index.Add(iNext);
                            iNext += increment;
                        }
                        //Set precision for avoid same label.
                        SetPrecisionForUniqueLabel(transitions, index);
                        increment++;
                    }

                    // Labels are rebuilt at every integer position across the visible range;
                    // positions not chosen get empty text but keep their transition tag, so
                    // hovering still shows a tooltip there.
                    InternalXAxis.ClearLabels();

                    // Rounds outward, so a range of 0.5..5.2 produces positions 0 to 6.
                    int start = (int)Math.Floor(InternalXAxis.Minimum);
                    int end = (int)Math.Ceiling(InternalXAxis.Maximum);
                    for (int i = start; i <= end; i++)
                    {
                        // Format the label.
                        string formatted = index.Contains(i)
                            ? transitions[i].Timestamp.ToString(this.labelFormatString)
                            : string.Empty;

                        // The axis range can reach below 0 or past the last transition, and those
                        // positions get a null tag.
                        object tag = (i >= 0 && i < transitions.Count) ? transitions[i] : null;
                        InternalXAxis.AddLabel(i, formatted, true, tag);
                    }
                }
            }
        }

        /// <summary>
        /// Check for tooltip label in mouse over.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Check if the mouse is over a gridline and the mouse is inside the internal graph area.
            for (int i = 0; i < InternalXAxis.LabelCount; i++)
            {
                AxisLabel label = InternalXAxis.GetLabel(i);
                if (label.Value >= InternalXAxis.Minimum || label.Value <= InternalXAxis.Maximum)
                {
                    // The first label whose gridline lies within the hover band wins, and
                    // returning stops the search so the tooltip that was set stays.
                    if (IsOverGridline(e.Location, label.Value))
                    {
                        SetToolTipForLabel(i);
                        return;
                    }
                }
            }
            // Clear the tooltip if the mouse is out.
            toolTipTransition.SetToolTip(this, string.Empty);
            // Clearing the tag lets SetToolTipForLabel set the text again when the pointer comes
            // back to the same gridline.
            toolTipTransition.Tag = null;
        }
        /// <summary>
        /// Returns true if the pointer is over a X axis gridline.
        /// </summary>
        private bool IsOverGridline(Point location, double i)
        {
            // Hovering counts only inside the plotting area, not over the axes or margins.
            if (!InnerRect.Contains(location))
                return false;
            // Check if the mouse is whithin a 4 pixels of the gridline.
            int pos = InternalXAxis.CalcPosValue(i);
            // The band is pos in (X-4, X+4], so a pointer at X=100 matches gridlines drawn at
            // pixels 97 to 104.
            return pos <= (location.X + offsetGridline) && pos > (location.X - offsetGridline);
        }

        /// <summary>
        /// Set the tooltip for the given label index if tooltip is not created yet.
        /// </summary>
        private void SetToolTipForLabel(int index)
        {

            var label = InternalXAxis.GetLabel(index);
            // Index 0 has no previous label to compare against, a null tag means no transition at
            // that position, and a matching Tag means the tooltip already shows this gridline,
            // which avoids resetting it on every mouse move.
            if(index == 0 || label == null || label.Tag == null
                || (toolTipTransition.Tag != null && (int)toolTipTransition.Tag == index))
            {
                return ;
            }
            // The previous label in the axis list supplies the earlier reading that the changed
            // fields are measured against.
            var preLabel = InternalXAxis.GetLabel(index - 1);
            var transition = (DigitalMetaDataReading)label.Tag;
            var pre = (DigitalMetaDataReading)preLabel.Tag;

            StringBuilder sb = new StringBuilder();
            // Uses the current labelFormatString, so the heading shows the same precision as the
            // axis label.
            sb.AppendLine(string.Format("Transition: {0} s", transition.Timestamp.ToString(this.labelFormatString)));
            foreach(var value in transition.GetChangedKeys(pre))
            {
                sb.AppendLine(value);
            }
            toolTipTransition.SetToolTip(this, sb.ToString());
            // Recording the index lets repeat moves over the same gridline skip the rebuild.
            toolTipTransition.Tag = index;
        }

        /// <summary>
        /// Initialize the graph with the BaseResult.
        /// </summary>
        internal override void Initialize(ResultBase baseResult,
            DalleVex.Om.Common.ICustomKind_ReadOnly<DalleVex.Core.ReferencedValues> unitrefs)

        {
            // Must be assigned before any trace is created, because CreateTrace and OnUpdateData
            // dereference it.
            metaDataResult = (MetadataResult)baseResult;

            base.Initialize(baseResult, unitrefs);

            // Replaces the axis's own label generation, so the labels are transition timestamps
            // rather than numeric ticks.
            InternalXAxis.OverrideResetLabels(new Action(this.ResetXLabels));
            InternalXAxis.ChangeFont(Font);

            OnUpdateData();

            Invalidate();
        }

        #endregion Private Methods

        #region Internal Overrides

        /// <summary>
        /// Select the axis where the graph find the point.
        /// </summary>
        protected override Axis SelectAxis(Point location)
        {
            // Only the X axis can be selected, and points anywhere else return null.
            if (InternalXAxis.Contains(location)) return InternalXAxis;
            return null;
        }

        /// <summary>
        /// Create New trace from a graphchannel
        /// </summary>
        internal override Trace CreateTrace(GraphChannel graphChannel)
        {
            // The channel indexes MetadataFields to find the field this trace displays.
            MetadataField? field = (MetadataField?)metaDataResult.MetadataFields[graphChannel.Channel].Field.Value;

            MetaDataTrace trace = new MetaDataTrace(Chart, graphChannel, InternalXAxis, InternalYAxis, field);

            // The row label is added as soon as the trace exists, which can widen the left margin.
            AddFieldLabel(trace);

            return trace;
        }

        /// <summary>
        /// Add the custom trace label to the yaxis.
        /// </summary>
        private void AddFieldLabel(MetaDataTrace trace)
        {
            this.InternalYAxis.AddLabel(trace.GraphChannel);
            // longestLabel only grows, so margins are recomputed only when a new, longer name
            // appears.
            if (trace.Name.Length > longestLabel.Length)
            {
                longestLabel = trace.Name;
                // Need to adust margins if the name is larger than current length.
                AdjustMargins(Width);
            }
        }

        /// <summary>
        /// Called to update the data in traces
        /// </summary>
        internal override void OnUpdateData()
        {
            // Gets the latest Reading
            MetaDataResults reading = (LatestReading != null) ? LatestReading.AsDigitalMetaData() : null;
            // Init metadata traces with metadatafields.
            foreach (MetaDataTrace trace in traces)
            {
                // Each trace's field is re-read from the result and its points are cleared, so the
                // new transitions are added to a fresh trace with the current mapping.
                trace.Metadata = (MetadataField?)metaDataResult.MetadataFields[trace.Channel].Field.Value;
                trace.Clear();
            }

            if (reading != null && reading.Count > 0)
            {
                // Transitions are computed only over the fields the traces display, and every
                // trace receives every transition in order.
                var transitions = reading.GetTransitions(FieldKeys);

                foreach (var value in transitions)
                {
                    foreach (MetaDataTrace trace in traces)
                    {
                        trace.AddValue(value);
                    }
                }
            }
            else
            {
                // Clear the traces
                foreach (MetaDataTrace trace in traces)
                {
                    trace.Clear();
                }
            }
            // Need to adjust the margins if the value of min/max is not the same as last.
            AdjustMargins(Width);
            // Need to reset X labels because the reading was changed.
            ResetXLabels();

            // Requests a repaint so the new traces and labels are drawn.
            Invalidate();
        }

        /// <summary>
        /// Traces with no field are skipped, so this is empty when no trace has metadata; it is
        /// rebuilt on each access.
        /// </summary>
        private IEnumerable<MetadataField> FieldKeys
        {
            get
            {
                var result = new List<MetadataField>();
                foreach (MetaDataTrace trace in traces)
                {
                    if (trace.Metadata != null)
                    {
                        result.Add(trace.Metadata.Value);
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Starts at F3 on every call and compares consecutive formatted timestamps, in index
        /// order, for visible non-null readings. The first equal pair raises the precision and the
        /// pass repeats. For example, 1.2341 and 1.2344 both give "1.234" at F3 but differ at F4,
        /// so the pass stops there. Only adjacent duplicates are detected. The chosen format is
        /// left in labelFormatString for the overlap check and the final labels.
        /// </summary>
        private void SetPrecisionForUniqueLabel(IList<DigitalMetaDataReading> reading, IEnumerable<int> index)
        {
            bool exit;

            int precision = 3;
            do
            {
                labelFormatString = string.Format("F{0}", precision);
                bool overlap = false;
                string last = string.Empty;
                int prec = precision; // Int needed for closure.
                foreach (string str in index.Where(t => reading[t] != null)
                                        .Where(t => t >= InternalXAxis.Minimum && t <= InternalXAxis.Maximum)
                                        .Select(t => reading[t].Timestamp.ToString(string.Format("F{0}", prec))))
                {
                    if (String.IsNullOrEmpty(last) || last != str)
                    {
                        last = str;
                    }
                    else
                    {
                        overlap = true;
                        precision++;
                        break;
                    }
                }
                // A pass with no duplicates ends the loop with the current format kept.
                exit = !overlap;
            } while (!exit && precision < MAXPRECISION);
        }

        /// <summary>
        /// This function verify if the labels overlap each other.
        /// </summary>
        private bool DoAnyLabelsOverlap(IList<DigitalMetaDataReading> readings, IList<int> labels)
        {
            if (labels == null || labels.Count == 0)
            {
                return false;
            }
            // The walk goes right to left and starts from the last chosen label as the right-hand
            // anchor.
            int index = labels[labels.Count - 1];
            //Last label.
            string formatted = readings[index] == null ? string.Empty
                : readings[index].Timestamp.ToString(labelFormatString);
            for (int i = labels.Count - 2; i >= 0; i--)
            {
                // Only visible, non-null readings are compared; others are skipped without moving
                // the anchor.
                if (labels[i] >= InternalXAxis.Minimum && labels[i] <= InternalXAxis.Maximum 
                    && readings[labels[i]] != null)
                {
                    var next = readings[labels[i]].Timestamp.ToString(labelFormatString);
                    if (OverlappedHorizontal(next, labels[i],
                                            formatted, index))
                    {
                        return true;
                    }
                    // A label that fits becomes the new right-hand anchor, so each label is
                    // checked against its nearest accepted neighbour.
                    index = labels[i];
                    formatted = readings[index].Timestamp.ToString(labelFormatString);
                }
            }
            return false;
        }

        /// <summary>
        /// Draw the traces.
        /// </summary>
        protected override void DrawTraces(Graphics graphics)
        {
            // The base draws first, then each trace with a field draws on top and records its
            // rectangle; traces without a field are neither drawn nor hit-testable.
            base.DrawTraces(graphics);
            barRects.Clear();
            foreach (MetaDataTrace trace in this.traces)
            {
                if (trace.Metadata != null)
                {
                    // The selection state is passed through so the trace can draw itself
                    // differently when selected.
                    var sel = GetSelectedState(trace.graphChannel);
                    trace.Draw(graphics, this.InnerRect, Font, sel);
                    barRects.Add(new Tuple<MetaDataTrace, Rectangle>(trace, trace.ValueRect));
                }
            }
        }

        /// <summary>
        /// Draw the grid in the left axis
        /// </summary>
        protected override void DrawGridLines(Graphics g)
        {
            // After gridlines are drawn, the layout is checked: if the label width doesn't fit
            // left of the bottom axis start (less 2 px), or either value is not positive, margins
            // are recomputed.
            base.DrawGridLines(g);

            // Adjust the margin if necessary.

            int xpos = this.Axes.Bottom.IStartPos - 2;
            int labelWidth = ComputeLabelWidth();

            if (labelWidth >= xpos || xpos <= 0 || labelWidth <= 0)
            {
                AdjustMargins(Width);
            }
        }

        /// <summary>
        /// Measures longestLabel in the control font and adds 1 px. If longestLabel is empty, it is
        /// first rebuilt from the longest Y axis label text.
        /// </summary>
        private int ComputeLabelWidth()
        {
            if (longestLabel.Length == 0)
            {
                foreach (AxisLabel label in InternalYAxis.Labels)
                {
                    if (this.longestLabel.Length < label.Text.Length)
                    {
                        this.longestLabel = label.Text;
                    }
                }
            }
            // Add one pixel because some hidden characters.
            return (int)(this.MeasureString(this.Font, this.longestLabel).Width + 1);
        }

        /// <summary>
        /// Called when need to adjust the margins in the graph.
        /// </summary>
        internal override void AdjustMargins(int width)
        {
            // The base runs first, then the left margin is set to the label width in pixels;
            // ResetAxes runs only when the width changed, so the per-paint check in DrawGridLines
            // does not trigger endless axis resets.
            base.AdjustMargins(width);

            var pixels = ComputeLabelWidth();
            if (pixels != Panel.MarginLeft)
            {
                Panel.MarginLeft = ComputeLabelWidth();
                ResetAxes();
            }
        }

        private bool OverlappedHorizontal(string left, int leftIndex, string right, int rightIndex)
        {
            // The width of one "W" in the axis font serves as the minimum gap between neighbouring
            // labels.
            int xoffset = MeasureString(this.InternalXAxis.Font, "W").ToSize().Width;
            SizeF sizeLeft = this.MeasureString(this.InternalXAxis.Font, left);
            SizeF sizeRight = this.MeasureString(this.InternalXAxis.Font, right);
            // If either label measures empty, no overlap is reported.
            if (!sizeLeft.IsEmpty && !sizeRight.IsEmpty)
            {
                // Labels are centred on their positions. For example, a left label at 100 px and
                // 40 px wide, with W = 8, reaches 128; a right label at 140 px and 40 px wide
                // starts at 120, and 120 < 128 means they overlap.
                int xLeftLabel = this.InternalXAxis.CalcPosValue(leftIndex);
                int xRightLabel = this.InternalXAxis.CalcPosValue(rightIndex);
                int xRightCenter = xLeftLabel + (int)(sizeLeft.Width / 2) + xoffset;
                int xLeftCenter = xRightLabel - (int)(sizeRight.Width / 2);
                return xLeftCenter < xRightCenter;
            }
            return false;
        }

        #endregion Internal Overrides

        #region Public Overrides
        public override Trace GetTraceAtPoint(Point point)
        {
            // Inside the plot, the first bar containing the point wins. At or left of the plot's
            // left edge, the Y axis label row under the point resolves to its trace through
            // GetTrace. Anywhere else returns null.
            if (InnerRect.Contains(point)) { return barRects.Where(rect => rect.Item2.Contains(point)).Select(rect => rect.Item1).FirstOrDefault(); }
            else if (point.X <= InnerRect.Left)
            {
                GraphChannel graphChannel = InternalYAxis.Labels.Where(labelRects => labelRects.DrawingRect.Contains(point)).Select(labelRects => labelRects.GraphChannel).FirstOrDefault();
                return base.GetTrace(graphChannel);
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes repeat calls do nothing, and the finally block still runs base
            // cleanup if this class's own cleanup throws.
            if (!this.disposed)
            {
                try
                {
                    // The container owns the tooltip and menu, so disposing it releases both; this
                    // only happens on an explicit Dispose.
                    if (disposing && components != null) components.Dispose();

                    barRects.Clear();
                    this.disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        #endregion Public Overrides

        #region fields
        /// <summary>
        /// Container for designer components; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private bool disposed = false;//to check if Dispose has already been called

        private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemShowSelector;
        /// <summary>
        /// Shows transition details; its Tag holds the index of the label currently shown, or null.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTipTransition;

        #endregion

        /// <summary>
        /// Designer-style setup of menu, tooltip and chart appearance. MarginUnits is Pixels, so
        /// the 20 px left margin set here is later replaced by the measured label width from
        /// AdjustMargins, and several bottom and left axis settings are overridden by the
        /// constructor after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
            this.toolStripMenuItemShowSelector = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipTransition = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemShowSelector});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(152, 26);
            // 
            // toolStripMenuItemShowSelector
            // 
            this.toolStripMenuItemShowSelector.Name = "toolStripMenuItemShowSelector";
            this.toolStripMenuItemShowSelector.Size = new System.Drawing.Size(151, 22);
            this.toolStripMenuItemShowSelector.Text = "Select Traces...";
            // 
            // toolTipTransition
            // 
            this.toolTipTransition.AutoPopDelay = 5000;
            this.toolTipTransition.InitialDelay = 250;
            this.toolTipTransition.ReshowDelay = 100;
            // 
            // this.Aspect
            // 
            this.Aspect.Chart3DPercent = 6;
            this.Aspect.ColorPaletteIndex = 0;
            this.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            this.Aspect.View3D = false;
            this.Aspect.ZOffset = 0;
            this.Aspect.ZoomText = false;
            // 
            // this.Axes.Bottom
            // 
            this.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Bottom.Grid.Color = System.Drawing.Color.LightGray;
            this.Axes.Bottom.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Axes.Bottom.Grid.Transparency = 65;
            this.Axes.Bottom.Labels.Separation = 50;
            this.Axes.Bottom.TickOnLabelsOnly = false;
            this.Axes.Bottom.Ticks.Length = 2;
            this.Axes.Bottom.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // this.Axes.Depth
            // 
            this.Axes.Depth.Automatic = false;
            this.Axes.Depth.AutomaticMaximum = false;
            this.Axes.Depth.AutomaticMinimum = false;
            this.Axes.Depth.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Depth.AxisPen.Visible = false;
            this.Axes.Depth.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Axes.Depth.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Axes.Depth.Maximum = 8;
            this.Axes.Depth.Minimum = 0;
            this.Axes.Depth.TickOnLabelsOnly = false;
            this.Axes.Depth.Ticks.Visible = false;
            this.Axes.Depth.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // this.Axes.DepthTop
            // 
            this.Axes.DepthTop.Automatic = false;
            this.Axes.DepthTop.AutomaticMaximum = false;
            this.Axes.DepthTop.AutomaticMinimum = false;
            this.Axes.DepthTop.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.DepthTop.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Axes.DepthTop.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Axes.DepthTop.Maximum = 8;
            this.Axes.DepthTop.Minimum = 0;
            this.Axes.DepthTop.Ticks.Length = 2;
            this.Axes.DepthTop.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // this.Axes.Left
            // 
            this.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Left.Grid.Color = System.Drawing.Color.LightGray;
            this.Axes.Left.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Axes.Left.Grid.Transparency = 65;
            this.Axes.Left.Labels.Separation = 30;
            this.Axes.Left.TickOnLabelsOnly = false;
            this.Axes.Left.Ticks.Length = 2;
            this.Axes.Left.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            // 
            // this.Axes.Right
            // 
            this.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Axes.Right.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Axes.Right.Grid.Transparency = 40;
            this.Axes.Right.Labels.Separation = 30;
            this.Axes.Right.TickOnLabelsOnly = false;
            this.Axes.Right.Ticks.Length = 2;
            this.Axes.Right.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Right.Visible = false;
            // 
            // this.Axes.Top
            // 
            this.Axes.Top.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Top.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Axes.Top.Grid.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Axes.Top.Grid.Transparency = 40;
            this.Axes.Top.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
            this.Axes.Top.Ticks.Length = 2;
            this.Axes.Top.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Axes.Top.Visible = false;
            // 
            // this.Header
            // 
            this.Header.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Header.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Header.Brush.Gradient.SigmaFocus = 0F;
            this.Header.Brush.Gradient.SigmaScale = 0F;
            this.Header.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Header.Brush.Gradient.UseMiddle = true;
            this.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.Header.Pen.Visible = false;
            // 
            // this.Legend
            // 
            this.Legend.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.Legend.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.Legend.Brush.Gradient.SigmaFocus = 0F;
            this.Legend.Brush.Gradient.SigmaScale = 0F;
            this.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Legend.Brush.Gradient.UseMiddle = true;
            this.Legend.CheckBoxes = true;
            this.Legend.DividingLines.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.Legend.FontSeriesColor = true;
            this.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.Legend.Shadow.Visible = false;
            this.Legend.Symbol.Width = 10;
            // 
            // this.Panel
            // 
            this.Panel.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.Panel.Brush.Gradient.EndColor = System.Drawing.SystemColors.ControlLight;
            this.Panel.Brush.Gradient.SigmaFocus = 0F;
            this.Panel.Brush.Gradient.SigmaScale = 0F;
            this.Panel.Brush.Gradient.StartColor = System.Drawing.SystemColors.ControlLightLight;
            this.Panel.Brush.Gradient.UseMiddle = false;
            this.Panel.MarginLeft = 20;
            this.Panel.MarginRight = 50;
            this.Panel.MarginUnits = Steema.TeeChart.PanelMarginUnits.Pixels;
            // 
            // this.Panning
            // 
            this.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            // 
            // this.Walls.Back
            // 
            this.Walls.Back.Brush.Color = System.Drawing.Color.White;
            this.Walls.Back.Brush.Gradient.Visible = false;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
