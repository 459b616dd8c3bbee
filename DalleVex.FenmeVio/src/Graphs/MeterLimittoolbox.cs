/*
 * A non-modal tool window for editing the upper or lower limit values of a meter result directly
 * on a horizontal bar chart, where each channel is a row on the left axis and its limit is a value
 * on the bottom axis. Initialize hooks the chart's mouse, drawing, tool and axis events plus the
 * result's limit events, and Cleanup, run from OnClosing, detaches them and restores the chart's
 * cursor, drag and trace-selection state. Clicks in add mode write the pointer's bottom-axis value
 * into the clicked channel, and erase mode writes NaN, which marks a channel as undefined. Every
 * mode change passes through the CurrentMode setter, which checks it with GetValidMode against how
 * many channels are undefined and then syncs the toolbar buttons. Initialize must run before the
 * window is used, because every handler reads result, _graph and activeLimit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.Properties;
using Steema.TeeChart.Drawing;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Graphs
{
    /// <summary>Allows editing the limits of a limit datatype in a GLI non-modal window.</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId="lim", Justification="Lim is a unit name.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId="Toolbox", Justification="TeeChart capitalized it that way.")]
    internal class MeterLimittoolbox : Form
    {
        #region Construction
        /// <summary>Creates a MeterLimittoolbox.</summary>
        public MeterLimittoolbox()
        {
            InitializeComponent();
        }

        /// <summary>Initialize the form once we have the result data type and the chart</summary>
        public void Initialize(ResultBase resultBase, HorizontalBar graph, ReferencedValues refs)
        {
            // The cast throws if the result is not a MeterResult.
            result = (MeterResult)resultBase;
            _graph = graph;
            // Trace selection stays suspended while the toolbox is open; Cleanup sets it back to
            // false.
            _graph.SuspendTraceSelection = true;
            references = refs;
            _graph.GraphToolActivated += new EventHandler(chart_GraphToolActivated);
            _graph.MouseDown += chart_MouseDown;
            _graph.MouseMove += chart_MouseMove;
            _graph.BeforeDrawSeries += graph_BeforeDrawSeries;
            // _graph must already be assigned here, because this setter goes through CurrentMode,
            // which changes the chart's tool and drag settings.
            CurrentLimit = LimitType.Upper;
            activeLimit = result.UpperLimit;
            // This fires checkBoxTrackFirstCh_CheckedChanged, but the box now matches the result,
            // so no prompt appears and nothing is written back.
            checkBoxTrackFirstCh.Checked = result.TrackFirstLimitChannel;
            radioButtonUpper.Tag = LimitType.Upper;
            radioButtonLower.Tag = LimitType.Lower;
            result.TrackFirstChannelSetting.ValueChanged += Limits_TrackFirstChannelChanged;
            result.UpperLimit.LimitValuesChanged += Limit_LimitValuesChanged;
            result.LowerLimit.LimitValuesChanged += Limit_LimitValuesChanged;
            result.LowerLimit.EnabledChanged += Limit_EnabledChanged;
            result.UpperLimit.EnabledChanged += Limit_EnabledChanged;
            // Axis changes move every pixel position, so the cached marker position must be
            // dropped.
            _graph.InternalXAxis.AxisChanged += InternalXAxis_AxisChanged;
        }
        #endregion

        #region Event Handlers
        void InternalXAxis_AxisChanged(object sender, EventArgs e)
        {
            // nearest is in pixels computed from the old axis scale, so it no longer points at the
            // same value.
            nearest = Point.Empty;
        }

        void graph_BeforeDrawSeries(object sender, Steema.TeeChart.Drawing.Graphics3D g)
        {
            // The marker is drawn only when the active limit is enabled and a nearest point is
            // set, which happens only in drag and erase modes.
            if (activeLimit != null && activeLimit.Enabled && !nearest.IsEmpty)
            {
                // Clipping to the plot area keeps a marker near the edge from drawing over the
                // axes.
                g.ClipRectangle(_graph.InnerRect);
                g.Pen.Color = Color.Black;
                // The ellipse takes left, top, right and bottom, so with nearestRadius 10 it is a
                // 20-pixel circle centred on nearest.
                g.Ellipse(
                    nearest.X - nearestRadius, nearest.Y - nearestRadius,
                    nearest.X + nearestRadius, nearest.Y + nearestRadius);
                g.UnClip();
            }
        }

        void Limit_LimitValuesChanged(int channel, MeterLimitValueCollection.MeterLimitValue limit, bool isupper)
        {
            // Re-assigning the same mode reruns GetValidMode and EnableButtons. For example, once
            // the last NaN channel is filled, AddPoint becomes DragPoint.
            CurrentMode = currentMode;
        }

        void chart_GraphToolActivated(object sender, EventArgs e)
        {
            // A null tool means the chart tool that took over has ended, so the mode saved when it
            // started is restored.
            if (_graph.CurrentTool == null)
            {
                if (previousMode.HasValue && CurrentMode != previousMode)
                {
                    CurrentMode = previousMode.Value;
                    // Re-applying the limit recomputes the mode from the data (AddPoint if any
                    // channel is NaN, otherwise DragPoint) and re-syncs the Apply check box.
                    CurrentLimit = currentLimit;
                }
                // Clearing the saved mode lets the next tool activation save a fresh one.
                previousMode = null;
            }
            else
            {
                // Only the first activation saves the mode, so switching from one chart tool to
                // another keeps the mode that was in use before any tool.
                if (previousMode == null)
                    previousMode = currentMode;
                // With previousMode set, mode None makes EnableButtons disable every point button.
                CurrentMode = Mode.None;
            }
        }

        void Limits_TrackFirstChannelChanged(object sender, EventArgs e)
        {
            // The comparison keeps the box in step with the setting when it changes elsewhere,
            // without raising CheckedChanged when nothing differs.
            if (checkBoxTrackFirstCh.Checked != result.TrackFirstLimitChannel)
                checkBoxTrackFirstCh.Checked = result.TrackFirstLimitChannel;
        }

        /// <summary>OnClosing</summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            // The form detaches from the chart after the base class raises Closing.
            Cleanup();
        }

        /// <summary>Cleanup</summary>
        public void Cleanup()
        {
            nearest = Point.Empty;
            // _graph is null only if Initialize never ran, and then there are no subscriptions to
            // remove.
            if (_graph != null)
            {
                _graph.MouseMove -= chart_MouseMove;
                _graph.MouseDown -= chart_MouseDown;
                _graph.BeforeDrawSeries -= graph_BeforeDrawSeries;
                _graph.GraphToolActivated -= chart_GraphToolActivated;
                result.TrackFirstChannelSetting.ValueChanged -= Limits_TrackFirstChannelChanged;
                result.UpperLimit.LimitValuesChanged -= Limit_LimitValuesChanged;
                result.LowerLimit.LimitValuesChanged -= Limit_LimitValuesChanged;
                result.UpperLimit.EnabledChanged -= Limit_EnabledChanged;
                result.LowerLimit.EnabledChanged -= Limit_EnabledChanged;
                _graph.InternalXAxis.AxisChanged -= InternalXAxis_AxisChanged;
                _graph.Cursor = Cursors.Default;
                // Limit dragging is re-enabled for both limits, undoing the AllowLimitDrag calls
                // made by the modes.
                _graph.AllowLimitDrag(true, true);
                _graph.SuspendTraceSelection = false;
                _graph.Invalidate();
            }
        }
        #endregion

        #region Charting
        void chart_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button edits points.
            if (e.Button != MouseButtons.Left)
                return;
            try
            {
                if (_graph.InnerRect.Contains(e.X, e.Y))
                {
                    // The left-axis value is the channel index, and rounding picks the nearest
                    // row. For example, 2.4 becomes channel 2, and 2.5 also becomes 2 because
                    // Math.Round rounds halves to the even number by default.
                    int ch = (int)Math.Round(_graph.Axes.Left.CalcPosPoint(e.Y));
                    // Clicks above or below the rows are clamped to the first or last channel.
                    if (ch < 0)
                    {
                        ch = 0;
                    }
                    else if (ch >= activeLimit.Count)
                    {
                        ch = activeLimit.Count - 1;
                    }
                    switch (CurrentMode)
                    {
                        case Mode.AddPoint:
                            // AddPoint returns false while undefined channels remain, so add mode
                            // stays on until every channel has a value.
                            if (AddPoint(ch))
                                CurrentMode = Mode.DragPoint;
                            break;
                        case Mode.ErasePoint:
                            // NaN marks the channel as undefined.
                            activeLimit.SetValueInternal(ch, double.NaN);
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        bool AddPoint(int ch)
        {
            // The Tag holds the bottom-axis value last stored by chart_MouseMove. It is NaN when
            // the pointer left the plot area, and in that case nothing is written.
            double val = (double)toolXVal.Tag;
            if (double.IsNaN(val))
                return true;
            // The value is clamped to the axis range and to the unit's sign before it is stored.
            val = GetValidValue(val, _graph.InternalXAxis);

            activeLimit.SetValueInternal(ch, val);
            for (int i = 0; i < activeLimit.Count; i++)
            {
                if (double.IsNaN(activeLimit.GetValue(i)))
                    return false;
            }
            return true;
        }

        void chart_MouseMove(object sender, MouseEventArgs e)
        {
            // This converts the pointer's X pixel to a bottom-axis value.
            double val = _graph.Axes.Bottom.CalcPosPoint(e.Location.X);
            bool inbounds = _graph.InnerRect.Contains(e.Location);
            switch (CurrentMode)
            {
                case Mode.AddPoint:
                case Mode.None:
                    nearest = Point.Empty;
                    // Storing NaN outside the plot area makes the status show no valid value and
                    // makes AddPoint ignore a click.
                    toolXVal.Tag = inbounds ? val : double.NaN;
                    break;
                case Mode.DragPoint:
                case Mode.ErasePoint:
                    // In drag and erase modes the status shows the value of the nearest defined
                    // channel rather than the pointer position.
                    SetNearestPoint(e.Location);
                    // Only the marker's X is offset, so converting its Y back through the left
                    // axis gives the channel. The range check covers positions that map to no
                    // channel.
                    int ch = (int)Math.Round(_graph.Axes.Left.CalcPosPoint(nearest.Y));
                    if (ch >= 0 && ch < activeLimit.Count)
                        toolXVal.Tag = activeLimit.GetValue(ch);
                    break;
                default:
                    break;
            }
            // The status text is formatted in the X axis display unit.
            toolXVal.Text = UnitServices.GetString(references, (double)(toolXVal.Tag), _graph.InternalXAxis.DisplayUnit, _graph.InternalXAxis.DisplayUnit);
        }

        /// <summary>Sets point nearest to given point.</summary>
        public void SetNearestPoint(Point p)
        {
            // candidate stays Empty when every channel is NaN, and that hides the marker.
            Point candidate = Point.Empty;
            double dist = double.MaxValue; // make sure you find something.
            for (int i = 0; i < activeLimit.Count; i++)
            {
                if (!double.IsNaN(activeLimit.GetValue(i)))
                {
                    int x1 = _graph.Axes.Bottom.CalcPosValue(activeLimit.GetValue(i));
                    int y1 = _graph.Axes.Left.CalcPosValue(i);
                    // This is the pixel distance between the pointer and the channel's limit
                    // point. For example, offsets of 3 and 4 pixels give a distance of 5.
                    double d = Math.Sqrt(Steema.TeeChart.Utils.Sqr(p.X - x1) + Steema.TeeChart.Utils.Sqr(p.Y - y1));
                    // Using <= means that on a tie the later channel wins.
                    if (d <= dist)
                    {
                        dist = d;
                        // The marker is moved 5 pixels right for the upper limit and 5 pixels left
                        // for the lower limit.
                        x1 += CurrentLimit == LimitType.Upper ? +5 : -5;
                        candidate = new Point(x1, y1);
                    }
                }
            }
            // Repainting only when the nearest point changes avoids a redraw on every mouse move.
            if (candidate != nearest)
            {
                nearest = candidate;
                _graph.Invalidate();
            }
        }

        static double GetValidValue(double activeVal, Axis axis)
        {
            double val = activeVal;
            // The value is clamped to the axis range. For example, on a 0 to 100 axis, 130 becomes
            // 100 and -5 becomes 0.
            if (val > axis.Maximum)
                val = axis.Maximum;
            if (val < axis.Minimum)
                val = axis.Minimum;

            // Don't allow less than zero on non-negative axis type.
            if (!UnitServices.IsNegativeAllowed(axis.DisplayUnit) && val < 0.0)
                val = 0.0;
              
            return val;
        }
        #endregion

        #region Properties
        /// <summary>CurrentLimit</summary>
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LimitType CurrentLimit
        {
            get { return currentLimit; }
            set
            {
                currentLimit = value;
                activeLimit = (currentLimit == LimitType.Upper) ? result.UpperLimit : result.LowerLimit;
                // The mode is DragPoint when every channel has a value. The first NaN channel
                // switches it to AddPoint.
                Mode mode = Mode.DragPoint;
                for (int ch = 0; ch < activeLimit.Count; ch++)
                {
                    if (double.IsNaN(activeLimit.GetValue(ch)))
                    {
                        mode = Mode.AddPoint;
                        break;
                    }
                }
                CurrentMode = mode;

                // The Tag must be set before Checked, because setting Checked fires
                // checkBoxApply_CheckedChanged, which writes through the Tag.
                checkBoxApply.Tag = activeLimit.EnabledState;
                checkBoxApply.Checked = activeLimit.Enabled;
            }
        }

        void EnableButtons()
        {
            // A chart tool has taken over (the mode is saved and the current mode is None), so all
            // point buttons are disabled.
            if (previousMode != null && currentMode == Mode.None)
            {
                toolStripButtonAddPoint.Enabled = toolStripButtonDragPoint.Enabled = false;
                toolStripButtonDeletePoint.Enabled = toolStripButtonDeleteLimit.Enabled = false;
            }
            else
            {
                // Add needs at least one undefined channel. Drag, erase-point and delete need at
                // least one defined channel.
                toolStripButtonAddPoint.Enabled = HasAnyUndefinedLimits;
                toolStripButtonDragPoint.Enabled = !HasAllUndefinedLimits;
                toolStripButtonDeletePoint.Enabled = !HasAllUndefinedLimits;
                toolStripButtonDeleteLimit.Enabled = !HasAllUndefinedLimits;
            }
        }

        Mode CurrentMode
        {
            get { return currentMode; }
            set
            {
                // The requested mode may be replaced by GetValidMode, so callers should read
                // CurrentMode back rather than assume the value they set.
                currentMode = GetValidMode(value);
                switch (currentMode)
                {
                    case Mode.AddPoint:
                        _graph.CurrentTool = null;
                        toolStripButtonAddPoint.Checked = true;
                        toolStripButtonDragPoint.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;
                        _graph.AllowLimitDrag(false, false);
                        // The chosen cursor is only stored here, and callers read it through
                        // CurrentCursor.
                        currentCursor = Cursors.Cross;
                        break;
                    case Mode.DragPoint:
                        _graph.CurrentTool = null;
                        toolStripButtonDragPoint.Checked = true;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;
                        // Only the side being edited can be dragged on the chart.
                        _graph.AllowLimitDrag(currentLimit == LimitType.Lower, currentLimit == LimitType.Upper);
                        currentCursor = Cursors.Hand;
                        break;
                    case Mode.ErasePoint:
                        _graph.CurrentTool = null;
                        toolStripButtonDeletePoint.Checked = true;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDragPoint.Checked = false;
                        _graph.AllowLimitDrag(false, false);
                        currentCursor = Cursors.Default;
                        break;
                    // None leaves _graph.CurrentTool unchanged, because this mode is entered while
                    // a chart tool is active.
                    case Mode.None:
                        toolStripButtonDragPoint.Checked = false;
                        toolStripButtonAddPoint.Checked = false;
                        toolStripButtonDeletePoint.Checked = false;
                        _graph.AllowLimitDrag(false, false);
                        currentCursor = Cursors.Default;
                        break;
                }

                EnableButtons();
            }
        }

        /// <summary>
        /// AddPoint with no NaN channel becomes DragPoint, and DragPoint or ErasePoint with every
        /// channel NaN becomes AddPoint. With zero channels, "any undefined" is false and "all
        /// undefined" is true, so AddPoint maps to DragPoint and DragPoint maps to AddPoint.
        /// </summary>
        Mode GetValidMode(Mode value)
        {
            switch (value)
            {
                case Mode.AddPoint:
                    if (!HasAnyUndefinedLimits)
                        return Mode.DragPoint;
                    break;
                case Mode.DragPoint:
                case Mode.ErasePoint:
                    if (HasAllUndefinedLimits)
                        return Mode.AddPoint;
                    break;
                case Mode.None:
                    break;
                default:
                    // Values outside the four named modes are rejected.
                    throw new ArgumentOutOfRangeException();
            }
            return value;
        }

        /// <summary>
        /// This is true if at least one channel is NaN, and false for an empty collection.
        /// </summary>
        bool HasAnyUndefinedLimits
        {
            get
            {
                for (int i = 0; i < activeLimit.Count; i++)
                {
                    if (double.IsNaN(activeLimit.GetValue(i)))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This is true if no channel has a value, including for an empty collection.
        /// </summary>
        bool HasAllUndefinedLimits
        {
            get
            {
                for (int i = 0; i < activeLimit.Count; i++)
                {
                    if (!double.IsNaN(activeLimit.GetValue(i)))
                        return false;
                }
                return true;
            }
        }

        /// <summary>cursor</summary>
        public Cursor CurrentCursor
        {
            get
            {
                // Callers get null while a chart tool has taken over.
                if (currentMode == Mode.None)
                    return null;
                else
                    return currentCursor;
            }
        }
        #endregion

        #region Event Handlers
        void toolDragPoints_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.DragPoint;
        }

        void toolAddPoint_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.AddPoint;
        }

        void toolErasePoint_Click(object sender, EventArgs e)
        {
            CurrentMode = Mode.ErasePoint;
        }

        void buttonItemEditLimitData_Activate(object sender, EventArgs e)
        {
            // Closing first runs Cleanup through OnClosing, so the chart is released before the
            // limits dialog opens.
            Close();
            _graph.ShowLimitsDialog();
        }

        void checkBoxTrackFirstCh_CheckedChanged(object sender, EventArgs e)
        {
            // Only turning tracking on asks for confirmation. Answering No unchecks the box, which
            // re-enters this handler with the box matching the result, so nothing more happens.
            if (!result.TrackFirstLimitChannel && checkBoxTrackFirstCh.Checked)
            {
                if (MessageBox.Show(Resources.ConfirmOverwriteLimitDataTrackFirstChannel, Resources.ConfirmOverwriteLimitDataTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    checkBoxTrackFirstCh.Checked = false;
                    return;
                }
            }
            // The setting is written only when it differs, so syncing the box from
            // Limits_TrackFirstChannelChanged does not write the value back.
            if (result.TrackFirstLimitChannel != checkBoxTrackFirstCh.Checked)
                result.TrackFirstLimitChannel = checkBoxTrackFirstCh.Checked;
        }

        void buttonItemDeleteLimit_Activate(object sender, EventArgs e)
        {
            ConfirmDelete();
        }

        private void ConfirmDelete()
        {
            // Any answer other than Yes leaves the limit unchanged.
            if (MessageBox.Show(ResourceService.GetString(ResourceString.DeleteLimitData), ResourceService.GetString(ResourceString.DeleteLimitDataTitle), MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            // After clearing, every channel is presumably undefined, so add mode is the one that
            // fits.
            activeLimit.Clear();
            // behave as though they pressed the button we disabled.
            CurrentMode = Mode.AddPoint;
        }

        void radioButtonUpper_CheckedChanged(object sender, EventArgs e)
        {
            // Only the upper button is wired to this handler, but both buttons of the pair change
            // together, so this handler sees every switch.
            CurrentLimit = radioButtonLower.Checked ? LimitType.Lower : LimitType.Upper;
        }

        void checkBoxApply_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag is the active limit's EnabledState, set in the CurrentLimit setter.
            DalleVex.Om.Common.IBoolKind_ReadWrite setting = (DalleVex.Om.Common.IBoolKind_ReadWrite)checkBoxApply.Tag;
            setting.Value = checkBoxApply.Checked;
        }

        void Limit_EnabledChanged(object sender, EventArgs e)
        {
            DalleVex.Om.Common.IBoolKind_ReadWrite setting = (DalleVex.Om.Common.IBoolKind_ReadWrite)sender;
            // The reference comparison means that only changes to the active limit's setting
            // update the box.
            if (checkBoxApply.Tag == setting)
                checkBoxApply.Checked = setting.Value;
        }

        void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            this.helpContextProvider1.ShowHelp(this, null);
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterLimittoolbox));
            this.checkBoxTrackFirstCh = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusXLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolXVal = new System.Windows.Forms.ToolStripStatusLabel();
            this.radioButtonUpper = new System.Windows.Forms.RadioButton();
            this.radioButtonLower = new System.Windows.Forms.RadioButton();
            this.checkBoxApply = new System.Windows.Forms.CheckBox();
            this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
            this.apToolStrip1 = new DalleVex.Components.APToolStrip();
            this.toolStripButtonAddPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDragPoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeletePoint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteLimit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditLimits = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.labelDrawLimit = new System.Windows.Forms.Label();
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
            this.statusStrip1.SuspendLayout();
            this.apToolStrip1.SuspendLayout();
            this.apTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxTrackFirstCh
            // 
            this.imageManager1.SetAPImageList(this.checkBoxTrackFirstCh, "(none)");
            this.apTableLayoutPanel1.SetColumnSpan(this.checkBoxTrackFirstCh, 2);
            this.helpContextProvider1.SetContextId(this.checkBoxTrackFirstCh, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.checkBoxTrackFirstCh, "checkBoxTrackFirstCh");
            this.checkBoxTrackFirstCh.Name = "checkBoxTrackFirstCh";
            this.checkBoxTrackFirstCh.UseVisualStyleBackColor = true;
            this.checkBoxTrackFirstCh.CheckedChanged += new System.EventHandler(this.checkBoxTrackFirstCh_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.imageManager1.SetAPImageList(this.statusStrip1, "(none)");
            this.apTableLayoutPanel1.SetColumnSpan(this.statusStrip1, 2);
            this.helpContextProvider1.SetContextId(this.statusStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusXLabel,
            this.toolXVal});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusXLabel
            // 
            this.toolStripStatusXLabel.Name = "toolStripStatusXLabel";
            resources.ApplyResources(this.toolStripStatusXLabel, "toolStripStatusXLabel");
            // 
            // toolXVal
            // 
            this.toolXVal.Name = "toolXVal";
            resources.ApplyResources(this.toolXVal, "toolXVal");
            // 
            // radioButtonUpper
            // 
            this.imageManager1.SetAPImageList(this.radioButtonUpper, "(none)");
            resources.ApplyResources(this.radioButtonUpper, "radioButtonUpper");
            this.radioButtonUpper.Checked = true;
            this.helpContextProvider1.SetContextId(this.radioButtonUpper, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonUpper.Name = "radioButtonUpper";
            this.radioButtonUpper.TabStop = true;
            this.radioButtonUpper.UseVisualStyleBackColor = true;
            this.radioButtonUpper.CheckedChanged += new System.EventHandler(this.radioButtonUpper_CheckedChanged);
            // 
            // radioButtonLower
            // 
            this.imageManager1.SetAPImageList(this.radioButtonLower, "(none)");
            resources.ApplyResources(this.radioButtonLower, "radioButtonLower");
            this.helpContextProvider1.SetContextId(this.radioButtonLower, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.radioButtonLower.Name = "radioButtonLower";
            this.radioButtonLower.UseVisualStyleBackColor = true;
            // 
            // checkBoxApply
            // 
            this.imageManager1.SetAPImageList(this.checkBoxApply, "(none)");
            resources.ApplyResources(this.checkBoxApply, "checkBoxApply");
            this.apTableLayoutPanel1.SetColumnSpan(this.checkBoxApply, 2);
            this.helpContextProvider1.SetContextId(this.checkBoxApply, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.checkBoxApply.Name = "checkBoxApply";
            this.checkBoxApply.UseVisualStyleBackColor = true;
            this.checkBoxApply.CheckedChanged += new System.EventHandler(this.checkBoxApply_CheckedChanged);
            // 
            // apToolStrip1
            // 
            this.imageManager1.SetAPImageList(this.apToolStrip1, ((string)(null)));
            this.apToolStrip1.CheckedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.CheckedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.ClickThrough = true;
            this.apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Yuma2002;
            this.helpContextProvider1.SetContextId(this.apToolStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apToolStrip1.CustomImageList = null;
            this.apToolStrip1.GradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(226)))), ((int)(((byte)(230)))));
            this.apToolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.apToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddPoint,
            this.toolStripButtonDragPoint,
            this.toolStripButtonDeletePoint,
            this.toolStripButtonDeleteLimit,
            this.toolStripButtonEditLimits,
            this.toolStripButtonHelp});
            resources.ApplyResources(this.apToolStrip1, "apToolStrip1");
            this.apToolStrip1.Name = "apToolStrip1";
            this.apToolStrip1.SelectedGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
            this.apToolStrip1.SelectedGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(88)))), ((int)(((byte)(104)))));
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
            this.toolStripButtonHelp.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.toolStripButtonHelp, "toolStripButtonHelp");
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
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
            this.apTableLayoutPanel1.Controls.Add(this.checkBoxApply, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.labelDrawLimit, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.statusStrip1, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonLower, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.checkBoxTrackFirstCh, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.radioButtonUpper, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 2);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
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
            // MeterLimittoolbox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.MeterLimitToolbox);
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Controls.Add(this.apToolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "MeterLimittoolbox";
            this.ShowInTaskbar = false;
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.apToolStrip1.ResumeLayout(false);
            this.apToolStrip1.PerformLayout();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion

        #region Data
        /// <summary>
        /// This is the chart being edited. It is null until Initialize runs.
        /// </summary>
        HorizontalBar _graph;
        /// <summary>
        /// This is the cursor chosen by the current mode, exposed through CurrentCursor.
        /// </summary>
        Cursor currentCursor;
        /// <summary>
        /// This is the upper or lower collection chosen by CurrentLimit. Channel i is row i on the
        /// left axis, and NaN means undefined.
        /// </summary>
        MeterLimitValueCollection activeLimit;
        /// <summary>
        /// This is the key under which the window position is saved and restored.
        /// </summary>
        const string windowPrefsKey = "MeterLimitToolbox";
        ReferencedValues references;
        MeterResult result;
        /// <summary>
        /// This is the marker circle's radius in pixels.
        /// </summary>
        const int nearestRadius = 10;
        /// <summary>
        /// This is the marker position in chart pixels. Empty means no marker, and it is cleared on
        /// axis change and on cleanup.
        /// </summary>
        Point nearest;
        /// <summary>
        /// The mode starts at None until Initialize sets CurrentLimit.
        /// </summary>
        private Mode currentMode = Mode.None;
        LimitType currentLimit;
        private System.ComponentModel.IContainer components;
        private Components.ImageManager imageManager1;
        CheckBox checkBoxTrackFirstCh;
        StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusXLabel;
        private ToolStripStatusLabel toolXVal;
        private RadioButton radioButtonUpper;
        private RadioButton radioButtonLower;
        private CheckBox checkBoxApply;
        private Components.APToolStrip apToolStrip1;
        private ToolStripButton toolStripButtonAddPoint;
        private ToolStripButton toolStripButtonDragPoint;
        private ToolStripButton toolStripButtonDeletePoint;
        private ToolStripButton toolStripButtonDeleteLimit;
        private ToolStripButton toolStripButtonEditLimits;
        private Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Label labelDrawLimit;
        private Controls.HorizontalDivider horizontalDivider1;
        private Components.HelpContextProvider helpContextProvider1;
        private ToolStripButton toolStripButtonHelp;
        /// <summary>
        /// This holds the mode saved when a chart tool took over, and it is null when no tool is
        /// active.
        /// </summary>
        Mode? previousMode;

        private enum Mode
        {
            DragPoint,
            AddPoint,
            ErasePoint,
            None
        }
        #endregion

        /// <summary>OnLoad</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Saved window preferences are restored after base loading runs.
            WindowUtilities.RestoreWindowPreferences(this, windowPrefsKey);
        }
        /// <summary>OnFormClosed</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Preferences are saved before the base class finishes closing the form.
            WindowUtilities.SaveWindowPreferences(this, windowPrefsKey, PreferencesType.User);
            base.OnFormClosed(e);
        }
    }
}
