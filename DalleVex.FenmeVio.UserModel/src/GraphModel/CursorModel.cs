/*
 * Presents one or two graph cursor state objects of a result (a left cursor and an optional right
 * cursor) as a single cursor. Nearly every member reads or writes whichever of them ActiveCursor
 * selects: the right one when it exists and is active, otherwise the left one. The constructor
 * hooks the value notifications of both cursors and raises them again as this model's own events,
 * with the model as sender. When the result creates or disposes its secondary result, the right
 * cursor is swapped in or dropped. The Attach overloads resolve a channel and axis to a graph
 * channel, and AttachToDataInfo commits the activation, data and position changes together through
 * OmManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using ITraceInfo = DalleVex.API.ITraceInfo;

namespace DalleVex.FenmeVio.UserModel.GraphModel
{
    public class CursorModel : MarshalByRefObject, ICursorHarmonic, ICursor, IXYCursor, IDisposable
    {
        /// <summary>
        /// Color history with the most recent first: OnStyleChanged moves the current Color to the
        /// front, and OnCursorActiveChanged empties it. The field is readonly, but callers can
        /// still change the list's contents.
        /// </summary>
        public readonly List<Color> SelectedColors = new List<Color>();

        private ResultBase _result;
        private GraphCursorKind _left;
        private GraphCursorKind _right;
        /// <summary>
        /// Callback stored by SetUpdateProposedFunc and run by UpdateProposedChanges; while it is
        /// null, UpdateProposedChanges does nothing.
        /// </summary>
        private Action<List<StatebaseChange>> _updateProposedValues;

        /// <summary>
        /// Either cursor may be null, because Subscribe skips null. The result's DataValueChanged
        /// is hooked only when the result has a Measurement, while Dispose removes the handler in
        /// every case; removing a handler that was never added has no effect on a C# event.
        /// </summary>
        internal CursorModel(ResultBase result, bool isPrimaryCursor, GraphCursorKind left, GraphCursorKind right)
        {
            _result = result;
            IsPrimary = isPrimaryCursor;
            _left = left;
            _right = right;
            _result.SecondaryResultCreated += SecondaryResultCreated;
            _result.SecondaryResultDisposing += SecondaryResultDisposing;
            if(result.Measurement != null)
            {
                _result.DataValueChanged += OnValueChanged;
            }
            Subscribe(left);
            Subscribe(right);
        }

        /// <summary>
        /// Unhooks and drops the right cursor, so from here on ActiveCursor can only return the
        /// left cursor.
        /// </summary>
        private void SecondaryResultDisposing(object sender, EventArgs e)
        {
            Unsubscribe(_right);
            _right = null;
        }

        private void SecondaryResultCreated(object sender, EventArgs e)
        {
            // A primary model takes the secondary result's primary cursor, and a non-primary model
            // takes its secondary cursor.
            _right = IsPrimary? _result.SecondaryResult.ResultKind.Graph.PrimaryCursor : _result.SecondaryResult.ResultKind.Graph.SecondaryCursor; 
            Subscribe(_right);
        }

        /// <summary>
        /// Routes X/Y changes to ValueChanged, Style and AutoColor changes to StyleChanged, and the
        /// label, shape, graticule, selection and show-label changes to CursorChanged. Unsubscribe
        /// must remove exactly this same set of handlers, or handlers stay attached after Dispose.
        /// </summary>
        private void Subscribe(GraphCursorKind cursor)
        {
            if(cursor == null)
            {
                return;
            }
            cursor.CursorActive.ValueChanged += OnCursorActiveChanged;
            cursor.DataInfo.ValueChanged += OnDataInfoValueChanged;
            cursor.XValue.ValueChanged += OnValueChanged;
            cursor.YValue.ValueChanged += OnValueChanged;
            cursor.Style.ValueChanged += OnStyleChanged;
            cursor.Visible.ValueChanged += OnVisibleChanged;
            cursor.Label.ValueChanged += OnCursorChanged;
            cursor.Shape.ValueChanged += OnCursorChanged;
            cursor.VertGraticule.ValueChanged += OnCursorChanged;
            cursor.HorizGraticule.ValueChanged += OnCursorChanged;
            cursor.Selected.ValueChanged += OnCursorChanged;
            cursor.ShowLabel.ValueChanged += OnCursorChanged;
            cursor.AutoColor.ValueChanged += OnStyleChanged;
        }

        private void Unsubscribe(GraphCursorKind cursor)
        {
            if(cursor == null)
            {
                return;
            }
            cursor.CursorActive.ValueChanged -= OnCursorActiveChanged;
            cursor.DataInfo.ValueChanged -= OnDataInfoValueChanged;
            cursor.XValue.ValueChanged -= OnValueChanged;
            cursor.YValue.ValueChanged -= OnValueChanged;
            cursor.Style.ValueChanged -= OnStyleChanged;
            cursor.Visible.ValueChanged -= OnVisibleChanged;
            cursor.Label.ValueChanged -= OnCursorChanged;
            cursor.Shape.ValueChanged -= OnCursorChanged;
            cursor.VertGraticule.ValueChanged -= OnCursorChanged;
            cursor.HorizGraticule.ValueChanged -= OnCursorChanged;
            cursor.Selected.ValueChanged -= OnCursorChanged;
            cursor.ShowLabel.ValueChanged -= OnCursorChanged;
            cursor.AutoColor.ValueChanged -= OnStyleChanged;
        }

        public event EventHandler CursorActiveChanged;
        
        /// <summary>
        /// The active cursor has switched, so the color history starts over before listeners are
        /// told.
        /// </summary>
        private void OnCursorActiveChanged(object sender, EventArgs e)
        {
            SelectedColors.Clear();
            if (CursorActiveChanged != null)
            {
                CursorActiveChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;

        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if(VisibleChanged != null)
            {
                VisibleChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler CursorChanged;

        private void OnCursorChanged(object sender, EventArgs e)
        {
            if (CursorChanged != null)
            {
                CursorChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler ValueChanged;
        
        private void OnValueChanged(object sender, EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler StyleChanged;

        private void OnStyleChanged(object sender, EventArgs e)
        {
            // Moves the current color to the front without duplicating it. For example, [Red,
            // Blue] with Color now Blue removes index 1 and inserts Blue at the front, giving
            // [Blue, Red]. Color is read through GetColor, so with AutoColor on this is the
            // attached channel's color.
            var i = SelectedColors.IndexOf(Color);
            if(i > -1)
            {
                SelectedColors.RemoveAt(i);
            }

            SelectedColors.Insert(0, Color);
            if (StyleChanged != null)
            {
                StyleChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler DataInfoValueChanged;

        private void OnDataInfoValueChanged(object sender, EventArgs e)
        {
            if(DataInfoValueChanged != null)
            {
                DataInfoValueChanged(this, EventArgs.Empty);
            }
        }

        public string Label
        {
            // Returns the stored custom label, or the automatic name when no custom label is set.
            get { return InvokeServices.DoInvoke(()=>GetAutoLabel()); }
            set
            {
                InvokeServices.DoInvoke(
                    () =>
                        {
                            // Assigning a name equal to the automatic one, ignoring case, stores
                            // an empty label so that the label keeps following the channel name.
                            // For example, with the automatic name "Ch1", setting "ch1" stores "".
                            var autoName = GetAutoLabel();
                            if (string.Compare(value, autoName, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                ActiveCursor.Label.Value = string.Empty;
                            }
                            else
                            {
                                ActiveCursor.Label.Value = value;
                            }
                    }
                );
            }
        }

        /// <summary>
        /// Uses the stored label when it is set. Otherwise it uses the name of the first active
        /// graph channel on the same axis side with the same DataInfo, and failing that the data
        /// info's ShortChannelName.
        /// </summary>
        private string GetAutoLabel()
        {
            var autoName = ActiveCursor.Label.Value;
            if (string.IsNullOrEmpty(autoName))
            {
                var secondary =ActiveCursor.IsRightAxis;
                var traceName = _result.ActiveGraphChannels.FirstOrDefault(g => g.IsSecondary == secondary && g.DataInfo.Equals(DataInfo));
                autoName = traceName != null ? traceName.Name : DataInfo.ShortChannelName;
            }
            return autoName;
        }

        public string LabelInternal
        {
            get
            {
                // Unlike Label, this returns the None resource string when the cursor is detached.
                // When it is attached, it asks the result kind for a default label built from the
                // input's channel names instead of looking up a graph channel name.
                var expected = ActiveCursor.Label.Value;
                if (!String.IsNullOrEmpty(expected))
                {
                    return expected;
                }
                if (DataInfo.IsNone)
                {
                    return ResourceService.ToResourceString(ResourceString.None);
                }
                return _result.ResultKind.GetDefaultLabel(_result.SetupContext.Inputs(_result.InputIndex).ChannelNames, DataInfo, expected);
            }
        }

        /// <summary>
        /// Returns the right cursor only when it exists and its CursorActive is true; in every
        /// other case it returns _left, which is null if no left cursor was given. Only
        /// IsConnected, DataInfo and CursorActive check for that null.
        /// </summary>
        protected GraphCursorKind ActiveCursor
        {
            get
            {
                if (_right == null || !_right.CursorActive.Value)
                {
                    return _left;
                }
                return _right;
            }
        }

        public bool ShowLabel
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.ShowLabel.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.ShowLabel.Value = value); }
        }

        public bool Visible
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.Visible.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.Visible.Value = value); }
        }

        /// <summary>
        /// A null channel detaches at once by writing None to the active cursor's DataInfo, outside
        /// any batch. Otherwise the code builds a change list: a secondary channel goes to the
        /// right cursor when one exists, and everything else goes to the left cursor. The chosen
        /// cursor becomes active and the other one inactive, and changes are added only for values
        /// that differ. The list is committed in one CommitMultipleChanges call, even when it is
        /// empty.
        /// </summary>
        public void AttachToDataInfo(GraphChannel graphChannel)
        {
            var changes = new List<StatebaseChange>();
            if (graphChannel == null)
            {
                ActiveCursor.DataInfo.Value = DataChannelInfo.None;
                return;
            }

            if(graphChannel.IsSecondary && _right != null)
            {
                if (!_right.CursorActive.Value)
                {
                    if (_left != null)
                    {
                        changes.Add(new ScalarChange(_left.CursorActive, false));    
                    }
                    changes.Add(new ScalarChange(_right.CursorActive, true));    
                }
                if (!_right.DataInfo.Value.Equals(graphChannel.DataInfo))
                {
                    changes.Add(new ScalarChange(_right.DataInfo, graphChannel.DataInfo));
                    // Computes the X/Y position for the new channel from the cursor's current
                    // position; Item1 is used as X and Item2 as Y.
                    var newValue = _result.ProposedCursorValue(graphChannel.DataInfo, _right.XValue.Value, _right.YValue.Value, true);
                    changes.Add(new ScalarChange(_right.XValue, newValue.Item1));
                    changes.Add(new ScalarChange(_right.YValue, newValue.Item2));
                }
            }else if(_left != null)
            {
                if (!_left.CursorActive.Value)
                {
                    changes.Add(new ScalarChange(_left.CursorActive, true));
                    if (_right != null)
                    {
                        changes.Add(new ScalarChange(_right.CursorActive, false));    
                    }
                }
                if (!_left.DataInfo.Value.Equals(graphChannel.DataInfo))
                {
                    changes.Add(new ScalarChange(_left.DataInfo, graphChannel.DataInfo));
                    var newValue = _result.ProposedCursorValue(graphChannel.DataInfo, _left.XValue.Value, _left.YValue.Value, false);
                    changes.Add(new ScalarChange(_left.XValue, newValue.Item1));
                    changes.Add(new ScalarChange(_left.YValue, newValue.Item2));
                }
            }
            OmManager.Instance.CommitMultipleChanges(changes);
        }

        /// <summary>
        /// The short overloads fill in SourceDataType.Overall, data index 0 and index 0, and all of
        /// them end in the five-argument int overload.
        /// </summary>
        public void Attach(int channel, VerticalAxis axis = VerticalAxis.Left)
        {
            Attach(SourceDataType.Overall, 0, channel, 0, axis);
        }

        public void Attach(InputChannelIndex channel, VerticalAxis axis = VerticalAxis.Left)
        {
            Attach(SourceDataType.Overall, 0, channel, 0, axis);
        }

        public void Attach(SourceDataType dataType, int dataIndex, int channel, VerticalAxis axis = VerticalAxis.Left)
        {
            Attach(dataType, dataIndex, channel, 0, axis);
        }

        public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, VerticalAxis axis = VerticalAxis.Left)
        {
            Attach(dataType, dataIndex, channel, 0, axis);
        }

        public void Attach(SourceDataType dataType, int dataIndex, InputChannelIndex channel, int index, VerticalAxis axis = VerticalAxis.Left)
        {
            Attach(dataType, dataIndex, (int)channel, index, axis);
        }

        /// <summary>
        /// Explicit IXYCursor member returning a TraceInfo. The public AttachedTrace property
        /// returns a HarmonicTraceInfo for the same data info.
        /// </summary>
        ITraceInfo IXYCursor.AttachedTrace
        {
            get
            {
                return InvokeServices.DoInvoke(() => new TraceInfo(ActiveCursor.DataInfo.Value));
            }
        }

        /// <summary>
        /// The axis parameter has no default here, which keeps this overload distinct from the
        /// four-argument overloads that do have one.
        /// </summary>
        public void Attach(SourceDataType dataType, int dataIndex, int channel, int index, VerticalAxis axis)
        {
            InvokeServices.DoInvoke(
                () =>
                    {
                        // Overall maps to DataType.Input and every other source type maps to
                        // DataType.Output; the index slot carries the harmonic index when called
                        // from AttachHarmonic.
                        var dch = new DataChannelInfo(dataType == SourceDataType.Overall ? DataType.Input : DataType.Output, dataIndex, channel, index);

                        
                        var isAxisSecondary = axis == VerticalAxis.Right;
                        // The data info and the axis side must both match. If no active graph
                        // channel matches, null is passed on and the cursor is detached rather
                        // than left unchanged.
                        var graphChannel = _result.ActiveGraphChannels.FirstOrDefault(
                            (g) => g.DataInfo.Equals(dch) && g.IsSecondary == isAxisSecondary);
                        AttachToDataInfo(graphChannel);
                    }
                );
        }

        public IHarmonicTraceInfo AttachedTrace
        {
            get { return InvokeServices.DoInvoke(() => new HarmonicTraceInfo(ActiveCursor.DataInfo.Value)); }
        }

        /// <summary>
        /// Harmonic attachment always uses the left axis.
        /// </summary>
        public void AttachHarmonic(SourceDataType dataType, int dataIndex, int channel, int harmonicIndex)
        {
            Attach(dataType, dataIndex, channel, harmonicIndex, VerticalAxis.Left);
        }

        public void AttachHarmonic(SourceDataType dataType, int dataIndex, InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            Attach(dataType, dataIndex,(int) channel,(int) harmonicIndex, VerticalAxis.Left);
        }

        public void AttachHarmonic(InputChannelIndex channel, DistortionHarmonicIndex harmonicIndex)
        {
            Attach(SourceDataType.Overall, 0, (int) channel, (int) harmonicIndex, VerticalAxis.Left);
        }

        public void AttachHarmonic(int channel, int harmonicIndex)
        {
            Attach(SourceDataType.Overall, 0, channel, harmonicIndex, VerticalAxis.Left);
        }

        public void Detach()
        {
            InvokeServices.DoInvoke(() => AttachToDataInfo(null));
        }

        public Graticule HorizontalGraticule
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.HorizGraticule.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.HorizGraticule.Value = value); }
        }

        public Graticule VerticalGraticule
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.VertGraticule.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.VertGraticule.Value = value); }
        }

        public bool Selected
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.Selected.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.Selected.Value = value); }
        }

        public bool AutoColor
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.AutoColor.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.AutoColor.Value = value); }
        }

        /// <summary>
        /// Appends the X/Y values as given, without passing them through ProposedCursorValue and
        /// without committing; Commit is what commits them.
        /// </summary>
        public void AddProposedChanges(List<StatebaseChange> changes, double proposedX, double proposedY)
        {
            changes.Add(new ScalarChange(ActiveCursor.XValue, proposedX));
            changes.Add(new ScalarChange(ActiveCursor.YValue, proposedY));
        }

        public void Commit(double proposedX, double proposedY)
        {
            var changes = new List<StatebaseChange>();
            AddProposedChanges(changes, proposedX, proposedY);
            OmManager.Instance.CommitMultipleChanges(changes);
        }

        /// <summary>
        /// The requested X and the current Y go through ProposedCursorValue for the attached data,
        /// and the adjusted X and Y are committed together.
        /// </summary>
        public double XValue
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.XValue.Value); }
            set
            {
                InvokeServices.DoInvoke(
                    () =>
                        {
                            var changes = new List<StatebaseChange>();
                            var newValue = _result.ProposedCursorValue(ActiveCursor.DataInfo.Value,
                                                                       value, ActiveCursor.YValue.Value,
                                                                       ActiveCursor.IsRightAxis);
                            changes.Add(new ScalarChange(ActiveCursor.XValue, newValue.Item1));
                            changes.Add(new ScalarChange(ActiveCursor.YValue, newValue.Item2));
                            OmManager.Instance.CommitMultipleChanges(changes);
                        }
                    );
            }
        }

        /// <summary>
        /// A detached cursor reports the X axis model's display unit instead of the cursor's own
        /// unit.
        /// </summary>
        public Unit DisplayUnitX
        {
            get
            {
                if(!IsAttached)
                {
                    return _result.XAxisModel.DisplayUnit;
                }
                return ActiveCursor.DisplayUnitX.Value;
            }
        }

        public Unit DisplayUnitY
        {
            get
            {
                if (!IsAttached)
                {
                    return _result.YAxisModel.DisplayUnit;
                }
                return ActiveCursor.DisplayUnitY.Value;
            }
        }

        /// <summary>
        /// The assignment is applied only while the cursor is detached. When attached it is
        /// ignored, and Y changes only through XValue, Commit or AttachToDataInfo.
        /// </summary>
        public double YValue
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.YValue.Value); }
            set
            {
                InvokeServices.DoInvoke(
                    () =>
                        {
                            if ((!IsAttached))
                            {
                                ActiveCursor.YValue.Value = value;
                            }
                        }
                    );
            }
        }

        public void Center()
        {
            InvokeServices.DoInvoke(
                () =>
                    {
                        AxisModel xAxis = _result.XAxisModel;
                        // The Y center comes from the right axis model when the active cursor is
                        // on the right axis, and from the left axis model otherwise.
                        AxisModel yAxis = IsRightAxis ? _result.RightAxisModel : _result.LeftAxisModel;
                        var xAxisCenter = GetAxisCenter(xAxis);
                        var yAxisCenter = GetAxisCenter(yAxis);
                        Commit(xAxisCenter, yAxisCenter);
                    }
                );
        }

        /// <summary>
        /// A log axis uses the geometric mean, so 1..100 gives 1 * sqrt(100) = 10. A linear axis
        /// uses the midpoint, so 0..10 gives 5.
        /// </summary>
        private double GetAxisCenter(AxisModel axis)
        {
            double min = axis.Minimum;
            double max = axis.Maximum;
            if (axis.IsLog)
            {
                return min * Math.Pow(max / min, 0.5);    
            }
            return min + (max - min)/2.0;
        }

        public DashStyle LineStyle
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.Style.Value.LineStyle); }
            set
            {
                InvokeServices.DoInvoke(
                    () => ActiveCursor.SetLineStyle(value)
                );
            }
        }

        public int LineWidth
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.Style.Value.LineWidth); }
            set
            {
                InvokeServices.DoInvoke(
                    () => ActiveCursor.SetLineWidth(value)
                );
            }
        }
        public CursorShape Shape
        {
            get { return InvokeServices.DoInvoke(() => ActiveCursor.Shape.Value); }
            set { InvokeServices.DoInvoke(() => ActiveCursor.Shape.Value = value); }
        }

        public Color Color
        {
            get
            {
                return InvokeServices.DoInvoke(() => GetColor());
            }
            set
            {
                InvokeServices.DoInvoke( 
                    () => SetColor(value)
                );
            }
        }

        /// <summary>
        /// Passes the chosen color together with a flag telling whether it equals the automatic
        /// color. The automatic color is the attached active channel's color, matched on data info
        /// only. Without such a channel it is the trace style collection's color for the data set's
        /// cycle index and the channel, or Green for a negative channel.
        /// </summary>
        private void SetColor(Color color)
        {
            var dataSetInfo = ActiveCursor.DataInfo.Value;
            var attachedChannel =
                _result.ActiveGraphChannels.FirstOrDefault(
                        (ch) => ch.DataInfo.Equals(dataSetInfo));
            if (attachedChannel == null)
            {
                var cycleIndex = _result.GetCycleIndex(dataSetInfo.DataSet);
                var defaultColor = dataSetInfo.Channel >= 0 ? OmManager.Instance.Statebase.TraceStyleCollection.GetStyle(cycleIndex, dataSetInfo.Channel).Color : Color.Green;
                ActiveCursor.SetColor(color, defaultColor == color);
            }
            else
            {
                ActiveCursor.SetColor(color, attachedChannel.Color == color);
            }
        }

        /// <summary>
        /// With AutoColor on and the cursor attached, the color follows the active channel matching
        /// the data info and axis side. Without such a channel it uses the same trace style or
        /// Green fallback as SetColor. In all other cases it returns the color stored in the
        /// cursor's style.
        /// </summary>
        private Color GetColor()
        {
            if (ActiveCursor.AutoColor.Value && IsAttached)
            {
                var attachedChannel =
                    _result.ActiveGraphChannels.FirstOrDefault(
                        (g) => g.Matches(ActiveCursor.DataInfo.Value) && g.IsSecondary == ActiveCursor.IsRightAxis);
                if (attachedChannel == null)
                {
                    var dataSetInfo = ActiveCursor.DataInfo.Value;
                    var cycleIndex = _result.GetCycleIndex(dataSetInfo.DataSet);
                    if (dataSetInfo.Channel < 0)
                    {
                        return Color.Green;
                    }
                    return OmManager.Instance.Statebase.TraceStyleCollection.GetStyle(cycleIndex, dataSetInfo.Channel).Color;
                }
                return attachedChannel.Color;
            }
            return ActiveCursor.Style.Value.Color;
        }

        /// <summary>
        /// True whenever some cursor is selected, which fails only when the right cursor is
        /// inactive or missing and there is no left cursor.
        /// </summary>
        public bool IsConnected
        {
            get { return ActiveCursor != null; }
        }

        public bool IsRightAxis
        {
            get
            {
                return ActiveCursor.IsRightAxis;
            }
        }

        public DataChannelInfo DataInfo
        {
            get
            {
                if (ActiveCursor == null)
                {
                    return DataChannelInfo.None;
                }
                return ActiveCursor.DataInfo.Value;
            }
        }

        public bool IsPrimary { get; private set; }

        /// <summary>
        /// Detached means the data info is None, and that includes the case where there is no
        /// active cursor at all.
        /// </summary>
        public bool IsAttached
        {
            get { return !DataInfo.IsNone; }
        }

        public bool CursorActive
        {
            get { return ActiveCursor != null && ActiveCursor.CursorActive.Value; }
        }

        /// <summary>
        /// A hidden cursor is never valid. A cursor whose data matches an active graph channel
        /// takes that channel's visibility. Every other cursor is valid, including detached cursors
        /// and cursors whose channel is not active.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!Visible)
                {
                    return false;
                }
                if (ActiveCursor != null)
                {
                    var graphChannel = _result.ActiveGraphChannels.FirstOrDefault(gc => gc.DataInfo.Equals(ActiveCursor.DataInfo.Value));
                    if (graphChannel != null)
                    {
                        return _result.IsChannelVisible(graphChannel);
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Empty when there is no right cursor; otherwise "L" or "R" depending on the active
        /// cursor's axis.
        /// </summary>
        public string Superscript
        {
            get
            {
                if (_right == null)
                {
                    return string.Empty;
                }
                if (!ActiveCursor.IsRightAxis)
                {
                    return "L";
                }
                return "R";
            }
        }

        /// <summary>
        /// Output data adds "*" and the data index is shown one-based. For example, Output with
        /// DataIndex 0 gives "1*", Input with DataIndex 2 gives "3", and Input with DataIndex 0
        /// gives "".
        /// </summary>
        public string Subscript
        {
            get
            {
                var info = ActiveCursor.DataInfo.Value;
                string dasteriod = (info.Data == DataType.Output) ? "*" : "";

                if(info.DataIndex == 0 && string.IsNullOrEmpty(dasteriod))
                {
                    return string.Empty;
                }
                return string.Format("{0}{1}", info.DataIndex + 1, dasteriod);
            }
        }

        /// <summary>
        /// Searches all graph channels, not only the active ones, for a match on data and axis
        /// side. If there is none, it uses the input channel name, or None when the channel is -1,
        /// followed by a "(Left)"/"(Right)" style suffix only when a right cursor exists. A nonzero
        /// data index appends the data type and the one-based index, so DataIndex 1 gives "Name
        /// (&lt;type&gt; 2)".
        /// </summary>
        public string ToolTip
        {
            get
            {
                var info = ActiveCursor.DataInfo.Value;
                var name = string.Empty;
                foreach (var channel in _result.GraphChannels)
                {
                    if(channel.DataInfo.Matches(info) && channel.IsSecondary == ActiveCursor.IsRightAxis)
                    {
                        name = channel.Name;
                        break;
                    }
                }
                if(string.IsNullOrEmpty(name))
                {
                    string side = string.Empty;
                    if (_right != null)
                    {
                        if (ActiveCursor.IsRightAxis)
                        {
                            side = string.Format("({0})", UserModelResources.RightLabel);
                        }
                        else
                        {
                            side = string.Format("({0})", UserModelResources.LeftLabel);
                        }
                    }
                    if(info.Channel == -1)
                    {
                        name = ResourceService.ToResourceString(ResourceString.None) + side;
                    } else
                    {
                        name = OmManager.Instance.GetInputChannelName(_result.InputIndex, info.Channel) + side;
                    }
                }
                if(info.DataIndex == 0)
                {
                    return name;
                }
                return string.Format("{0} ({1} {2})", name, ResourceService.GetString(info.Data), info.DataIndex+1);
            }
        }

        public bool DataInfoActive
        {
            get
            {
                return _result.IsDataSetActive(ActiveCursor.DataInfo.Value.DataSet);
            }
        }

        /// <summary>
        /// Replaces any earlier callback; passing null turns UpdateProposedChanges into a no-op.
        /// </summary>
        public void SetUpdateProposedFunc(Action<List<StatebaseChange>> updateProposed)
        {
            _updateProposedValues = updateProposed;
        }

        public void UpdateProposedChanges(List<StatebaseChange> changes)
        {
            if(_updateProposedValues != null)
            {
                _updateProposedValues(changes);
            }
        }

        /// <summary>
        /// Each cursor is unhooked before its reference is cleared, and the result's events are
        /// unhooked before _result is nulled. After this, members that reach the result or the
        /// cursors would dereference null.
        /// </summary>
        public void Dispose()
        {
            Unsubscribe(_left);
            _left = null;
            Unsubscribe(_right);
            _right = null;
            _result.SecondaryResultCreated -= SecondaryResultCreated;
            _result.SecondaryResultDisposing -= SecondaryResultDisposing;
            _result.DataValueChanged -= OnValueChanged;
            _result = null;
        }

        /// <summary>
        /// A null channel asks whether the cursor is detached. Otherwise the cursor must be on that
        /// channel's axis side and have equal data info.
        /// </summary>
        public bool IsAttachedToGraphChannel(GraphChannel graphChannel)
        {
            if(graphChannel == null)
            {
                return DataInfo.IsNone;
            }
            var isSecondaryAxis = graphChannel.IsSecondary;
            return ActiveCursor.IsRightAxis == isSecondaryAxis && ActiveCursor.DataInfo.Value.Equals(graphChannel.DataInfo);
        }

        public bool HasCustomName()
        {
            return !string.IsNullOrEmpty(ActiveCursor.Label.Value);
        }

        /// <summary>
        /// An attached cursor compares its style with the trace style of the graph channel matching
        /// its data info, or with the result's default trace style when no channel matches. A
        /// detached cursor compares with the default cursor style.
        /// </summary>
        public bool HasCustomTraceStyle()
        {
            if(IsAttached)
            {
                var attachedChannel =
                    _result.GraphChannels.FirstOrDefault(
                        g => g.DataInfo.Equals(DataInfo));
                
                var expectedColor = attachedChannel == null ? _result.GetDefaultTraceStyle(DataInfo) : attachedChannel.TraceStyle;
                return !expectedColor.Equals(ActiveCursor.Style.Value);
            } 
            return !ActiveCursor.Style.Value.Equals(GraphCursorKind.DefaultCursorStyle);
        }

        /// <summary>
        /// Only the active cursor is reset; the inactive one keeps its settings.
        /// </summary>
        public void ResetToDefaults()
        {
            ActiveCursor.Reset();
        }
    }
}
