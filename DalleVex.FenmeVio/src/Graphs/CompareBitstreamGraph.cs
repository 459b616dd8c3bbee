/*
 * Renders a bitstream comparison result as progress-bar traces with two draggable synchronization
 * cursors. Initialize casts the result, builds the pre and post cursors from its sync settings,
 * then hands the traces to the base Graph, which gets each trace from CreateTrace. OnUpdateData
 * takes the latest reading's comparison metadata and gives every trace the last frame and the
 * error frames, then refits margins and repaints. Painting draws traces, then the cursors without
 * clipping, then a status message scaled to fit. Left-button mouse events go to both cursors, so
 * Initialize must have run before any mouse input; MeterFont is shared state resized to fit and
 * pushed to the X axis.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.Services;

using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.Graphs
{
    internal class CompareBitstreamGraph : Graph
    {
        #region internal
        // current position of synchronization cursors

        SyncCursor preSync;
        /// <summary>
        /// Both cursors are created in Initialize: preSync with a last argument of false and
        /// postSync with true.
        /// </summary>
        SyncCursor postSync;

        /// <summary>
        /// AdjustFontSizeToFit divides the control width by this to get the space for a channel
        /// name; a width of 900 gives 300.
        /// </summary>
        const float chartRatio = 3.0f;

        #region fonts and brushes
        /// <summary>
        /// Created lazily by the MeterFont getter, replaced by its setter and disposed in Dispose.
        /// </summary>
        Font meterFont;
        #endregion

        #endregion

        #region ctor/dtor
        public CompareBitstreamGraph()
        {
            InitializeComponent();
        }
        #endregion

        #region header members
        public override bool HasGraphProperties
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region overrides and events
        internal override void Initialize(ResultBase result, ICustomKind_ReadOnly<ReferencedValues> unitrefs)
        {
            // Throws InvalidCastException if the result is not a CompareBitstreamResult.
            CompareBitstreamResult compareResult = (CompareBitstreamResult)result;

            this.preSync = new SyncCursor(this, compareResult.PreSyncSetting, false);
            this.postSync = new SyncCursor(this, compareResult.PostSyncSetting, true);

            // Set the HideAPBug property (to hide the AP logo).
            HideAPBug = true;
            // Call the base Graph class initialize which will take care of all the traces.
            base.Initialize(result, unitrefs);
        }

        internal override Trace CreateTrace(GraphChannel gc)
        {
            // Every channel is drawn as a progress bar in AP_BLUE; DrawTraces and OnUpdateData
            // cast traces back to ProgressBarTrace.
            return new ProgressBarTrace(this, gc, Utility.AP_BLUE);
        }

        internal override void OnUpdateData()
        {
            // cbmd is null when there is no reading yet or when the conversion yields null, and
            // then no trace is updated.
            CompareBitstreamMetaData cbmd = this.LatestReading == null ? (CompareBitstreamMetaData)null : this.LatestReading.AsBitstreamCompareData();
            if (cbmd != null)
            {
                foreach (ProgressBarTrace trace in this.traces)
                {
                    // The error list is rebuilt for each trace from the same metadata, so every
                    // trace gets the same frames. Errors at frames 12 and 40 give [12.0, 40.0];
                    // null Errors give an empty array.
                    List<double> ql = new List<double>();
                    if (cbmd.Errors != null)
                        ql.AddRange(
                            cbmd.Errors
                            .Select(errorInfo => errorInfo.ErrorFrame)
                            .Select(dummy => (double)dummy));
                    trace.UpdateValue(cbmd.LastFrame, ql.ToArray());
                }
            }
            // Margins are refitted and the control repainted even when there is no new metadata.
            AdjustMargins(this.Width);

            this.Invalidate();
        }

        // Draws the traces of the graph
        protected override void DrawTraces(Graphics g)
        {
            // call the base first
            base.DrawTraces(g);
            foreach (ProgressBarTrace pbtrace in this.traces)
                // Render the trace, using the default selected state of the channel, true since this will always be filtered.
                pbtrace.Draw(g, GetSelectedState(pbtrace.graphChannel), true);
        }

        // Draws the synchronization cursors
        protected override void DrawCursors(Graphics g)
        {
            // call the base first
            base.DrawCursors(g);
            // Clipping is lifted so the cursors can be drawn outside the plot area, then set back
            // to InnerRect for the drawing that follows.
            g.ResetClip();
            this.preSync.Draw(g);
            this.postSync.Draw(g);
            g.SetClip(this.InnerRect);
        }

        // Draws the text displayed in the graph
        protected override void DrawText(Graphics gr, Font messageFont, StringFormat messageFormat)
        {
            // Nothing is drawn unless InstanceMgr reports running, and an empty display text
            // returns before the invalid warning.
            if (InstanceMgr.IsRunning)
            {
                string displayText = GetDisplayText();
                if (displayText.Length == 0)
                    return;
                // should be drawn even if no traces are drawn
                base.DrawInvalidWarning(gr);

                // Leaves a 30-pixel inset inside each axis for the message layout.
                int width = InternalXAxis.AxisSize - 30;
                int height = InternalYAxis.AxisSize - 30;

                // messageFont is not requested from Axis.Font because user does not really expect
                // that the message font is changed when the units are changed, ie. going from Hz to dB.
                if (messageFont == null)
                {
                    string family = this.Font.FontFamily.Name;
                    FontStyle style = this.Font.Style;
                    float size = this.Font.Size;
                    SizeF layout = new SizeF(width, height);
                    messageFont = new Font(family, size, style);
                    SizeF requiredSpace = gr.MeasureString(displayText, messageFont, layout, messageFormat);
                    if (!requiredSpace.IsEmpty)
                    {
                        // The font is scaled by the tighter of the two ratios. With a 470x170
                        // layout and a measured 235x34, the ratios are 2 and 5, so the factor is 2
                        // and size 9 becomes 18.
                        float ratioHeight = height / requiredSpace.Height;
                        float ratioWidth = width / requiredSpace.Width;
                        float factor = System.Math.Min(ratioHeight, ratioWidth);
                        // The size is clamped to at least 8.25 and then floored, so the smallest
                        // result is 8. For example, 9 * 0.5 = 4.5 is raised to 8.25 and floored to
                        // 8.
                        float newSize = (float)System.Math.Floor(System.Math.Max(size * factor, 8.25));
                        if (newSize != size)
                            messageFont = new Font(family, newSize, style);
                    }
                }
                gr.DrawString(displayText, messageFont, Utility.AP_MESSAGE_BRUSH, InnerRect, messageFormat);
            }
        }

        // called when the plot area is resized, adjusts the margins of the inner plot rectangle
        // It is important that no refreshing is done without good cause. Every refresh uses CPU time
        // from the whole application.
        internal override void AdjustMargins(int width)
        {
            base.AdjustMargins(width);
            this.AdjustFontSizeToFit(width);
            bool changed = false;
            // The bottom margin is set to the height of one line of digits in the X axis font.
            SizeF legendSize = MeasureString(this.InternalXAxis.Font, new string[] { "2" });
            if (this.Panel.MarginBottom != (int)System.Math.Round(legendSize.Height))
            {
                changed = true;
                this.Panel.MarginBottom = (int)System.Math.Round(legendSize.Height);
            }
            // Top, left and right margins are fixed, so only a change to the bottom margin leads
            // to ResetAxes. This avoids needless refreshes.
            this.Panel.MarginTop = 20;
            this.Panel.MarginLeft = 15;
            this.Panel.MarginRight = 15;
            if(changed)
                this.ResetAxes();
        }

        void AdjustFontSizeToFit(int width)
        {
            // Font fitting needs at least one trace and a positive width.
            if (this.traces.Count() > 0 && width > 0)
            {
                float traceWidth = width / chartRatio;
                string family = string.Intern(this.Font.FontFamily.Name);
                FontStyle style = this.MeterFont.Style;
                float size = this.MeterFont.Size;
                // Only the first trace's name is measured.
                SizeF maxChannelNameWidth = MeasureString(this.MeterFont, new string[] { this.traces.First().Name });
                if (!maxChannelNameWidth.IsEmpty)
                {
                    // Integer division gives one row's height. With a Height of 300 and a Y
                    // maximum of 1, the row height is 300 / 6 = 50.
                    int rowHeight = (int)(Height / (InternalYAxis.Maximum + 5));
                    float ratioHeight = rowHeight / maxChannelNameWidth.Height;
                    float ratioWidth = traceWidth / maxChannelNameWidth.Width;
                    float factor = System.Math.Min(ratioHeight, ratioWidth);
                    // Same clamp-then-floor rule as in DrawText, so the meter font never drops
                    // below 8.
                    float newSize = (float)System.Math.Floor(System.Math.Max(size * factor, 8.25));
                    if (newSize != size)
                    {
                        // The setter disposes the previous font, and the X axis then gets the new
                        // one.
                        this.MeterFont = new Font(family, newSize, style);
                        this.InternalXAxis.ChangeFont(this.MeterFont);
                    }
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Font MeterFont
        {
            get
            {
                // The getter creates a copy of the control's font on first use.
                return this.meterFont == null ? this.meterFont = new Font(this.Font.FontFamily, this.Font.Size, this.Font.Style) : this.meterFont;
            }
            set
            {
                // Replacement happens only when the size or name differs; the new font keeps the
                // family and size but not the style.
                if (this.meterFont.Size != value.Size || this.meterFont.Name != value.Name)
                {
                    this.meterFont.Dispose();
                    this.meterFont = new Font(value.FontFamily, value.Size);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left-button press starts a drag, and both cursors get the same press
            // location.
            if (e.Button != MouseButtons.Left)
                return;
            this.preSync.BeginDrag(e.Location);
            this.postSync.BeginDrag(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Cursor handling runs only when no graph tool is active.
            if (null == CurrentTool)
            {
                Cursor cursor = this.Cursor;
                // While dragging with the left button, both cursors get the proposed position.
                if (e.Button == MouseButtons.Left)
                {
                    this.preSync.SetProposed(e.Location);
                    this.postSync.SetProposed(e.Location);
                }
                else
                {
                    // When not dragging, preSync picks the mouse cursor first. postSync is asked
                    // only if preSync returns the default cursor.
                    cursor = this.preSync.GetMouseCursor(e.Location);
                    if (cursor == System.Windows.Forms.Cursors.Default)
                        cursor = this.postSync.GetMouseCursor(e.Location);
                }
                this.Cursor = cursor;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A left-button release ends the drag on both cursors.
            if (e.Button == MouseButtons.Left)
            {
                this.preSync.EndDrag();
                this.postSync.EndDrag();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // Each field is set to null after it is disposed, so a second Dispose call skips
                // it.
                if (this.preSync != null)
                {
                    this.preSync.Dispose();
                    this.preSync = null;
                }
                if (this.postSync != null)
                {
                    this.postSync.Dispose();
                    this.postSync = null;
                }
                if (this.meterFont != null)
                {
                    this.meterFont.Dispose();
                    this.meterFont = null;
                }
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// Required designer variable.
        private System.ComponentModel.IContainer components;

        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
