using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using DalleVex.API;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// One trace of a result's graph (a channel of a data set, or one of the traces of a channel
    /// such as a harmonic), as the legend, the grids and the graph show it: its name and label, its
    /// trace style, whether it is shown and selected, and how it did against the result's limits.
    /// The result it belongs to keeps the state (<see cref="ResultBase"/>); a channel without a
    /// result (a row of a grid) only has a name.
    /// </summary>
    public class GraphChannel : IEquatable<GraphChannel>
    {
        private readonly ResultBase _result;
        private readonly Func<string> _channelName;
        private string _label;

        /// <summary>A channel that is only a name (a row of a grid).</summary>
        public GraphChannel(string name)
            : this(DataChannelInfo.None, null, name, () => name)
        {
        }

        /// <param name="info">The data set, channel and trace the channel shows.</param>
        /// <param name="result">The result it belongs to, or null (a row of a grid named by its channel).</param>
        /// <param name="label">The label the user gave the trace, or null for the default one.</param>
        /// <param name="channelName">Gives the channel's name, or null for the input channel's name.</param>
        public GraphChannel(DataChannelInfo info, ResultBase result = null, string label = null, Func<string> channelName = null)
        {
            DataInfo = info ?? DataChannelInfo.None;
            _result = result;
            _label = label;
            _channelName = channelName;
        }

        public DataChannelInfo DataInfo { get; }

        public DataSet DataSet => DataInfo.DataSet;

        public DataType DataType => DataInfo.Data;

        public int DataIndex => DataInfo.DataIndex;

        /// <summary>What the trace's values are (level, phase, TOI, ...), from its result's type; None without a result.</summary>
        public AxisDataType AxisDataType => _result?.ResultType.LookupDataAxis() ?? AxisDataType.None;

        public int Channel => DataInfo.Channel;

        /// <summary>The trace within the channel (a harmonic, a distortion product); 0 where a channel has one trace.</summary>
        public int ChannelIndex => DataInfo.ChannelIndex;

        /// <summary>Whether the trace is on the right axis (of the result shown there).</summary>
        public bool IsSecondary => _result != null && _result.IsSecondary;

        /// <summary>The axis the trace is drawn against: the right one for a result shown on another's right axis.</summary>
        public VerticalAxis Axis => IsSecondary ? VerticalAxis.Right : VerticalAxis.Left;

        public string ChannelName
        {
            get
            {
                if (_channelName != null)
                    return _channelName();
                return _result != null ? _result.GetInputChannelName(Channel) : DataInfo.ShortChannelName;
            }
        }

        /// <summary>The name of the trace within its channel where a channel has several traces, else empty.</summary>
        public string ChannelNameSubscript
        {
            get
            {
                string[] labels = _result?.ResultKind.GetTraceIndexLabels();
                return labels != null && labels.Length > 1 && ChannelIndex >= 0 && ChannelIndex < labels.Length ? labels[ChannelIndex] : string.Empty;
            }
        }

        /// <summary>The label the legend shows: the one the user gave, else the channel's name.</summary>
        public string Label
        {
            get { return string.IsNullOrEmpty(_label) ? ChannelName : _label; }
            set { _label = value; }
        }

        /// <summary>The trace's name (a cursor's label names its trace by it): its <see cref="Label"/>.</summary>
        public string Name => Label;

        public string LabelSubscript => string.IsNullOrEmpty(_label) ? ChannelNameSubscript : string.Empty;

        /// <summary>The data set's name where the result shows several data sets, else empty.</summary>
        public string LabelSuperScript => _result != null && _result.AcquisitionCount > 1 && !DataSet.IsNone ? DataSet.Name : string.Empty;

        /// <summary>A value the legend shows in place of the label (a meter's reading), or null.</summary>
        public string ValueLabel { get; set; }

        public void ResetLabel()
        {
            _label = null;
        }

        /// <summary>The style the trace is drawn with: the user's, else its place in the result's trace style cycle.</summary>
        public TraceStyle TraceStyle
        {
            get
            {
                if (_result == null)
                    return new TraceStyle(Color.Black);
                if (_result.ResultKind.CustomTraceStyles.Value.TryGetValue(DataInfo, out TraceStyle style))
                    return style;
                return _result.GetDefaultTraceStyle(DataInfo);
            }
        }

        /// <summary>Whether the user gave the trace a style of its own.</summary>
        public bool IsCustom => _result != null && _result.ResultKind.CustomTraceStyles.Value.TryGetValue(DataInfo, out _);

        public Color Color
        {
            get { return TraceStyle.Color; }
            set { _result?.SetDataInfoStyle(DataInfo, new TraceStyle(TraceStyle, value)); }
        }

        public Color ChannelColor => Color;

        public DashStyle LineStyle
        {
            get { return TraceStyle.LineStyle; }
            set { _result?.SetDataInfoStyle(DataInfo, new TraceStyle(TraceStyle, value)); }
        }

        public int LineWidth
        {
            get { return TraceStyle.LineWidth; }
            set { _result?.SetDataInfoStyle(DataInfo, new TraceStyle(TraceStyle, value)); }
        }

        public bool Visible => _result == null || _result.IsChannelVisible(this);

        public SelectedState ChannelSelectedState => _result != null ? _result.GetSelectedState(this) : SelectedState.Unselected;

        public LimitStatus UpperLimitStatus => _result != null ? _result.GetChannelLimitStatus(this, true) : LimitStatus.NotRun;

        public LimitStatus LowerLimitStatus => _result != null ? _result.GetChannelLimitStatus(this, false) : LimitStatus.NotRun;

        /// <summary>Fail where either limit failed, else the upper limit's status unless only the lower one ran.</summary>
        public LimitStatus LimitStatus
        {
            get
            {
                LimitStatus upper = UpperLimitStatus, lower = LowerLimitStatus;
                if (upper == LimitStatus.Fail || lower == LimitStatus.Fail)
                    return LimitStatus.Fail;
                if (upper == LimitStatus.Warning || lower == LimitStatus.Warning)
                    return LimitStatus.Warning;
                return upper == LimitStatus.NotRun ? lower : upper;
            }
        }

        public LimitStatus ChannelLimitStatus => LimitStatus;

        /// <summary>What went wrong while the trace was measured (an overload, a settling timeout), or empty.</summary>
        public string Warning { get; set; } = string.Empty;

        public string ToolTip
        {
            get
            {
                var tip = new StringBuilder(Label);
                if (LimitStatus == LimitStatus.Fail)
                    tip.AppendLine().Append(LimitStatus.Fail);
                if (!string.IsNullOrEmpty(Warning))
                    tip.AppendLine().Append(Warning);
                return tip.ToString();
            }
        }

        /// <summary>Whether the trace is of the data set (any data set for none or all).</summary>
        public bool Matches(DataSet dataSet)
        {
            return dataSet == null || dataSet.IsAll || dataSet.IsNone || DataSet.Equals(dataSet);
        }

        /// <summary>Whether the trace is the one of the data set, channel and trace given.</summary>
        public bool Matches(DataChannelInfo info)
        {
            return DataInfo.Equals(info);
        }

        public bool Matches(int channel, int channelIndex)
        {
            return Channel == channel && ChannelIndex == channelIndex;
        }

        public bool Equals(GraphChannel other)
        {
            return other != null && ReferenceEquals(_result, other._result) && DataInfo.Equals(other.DataInfo)
                && (_result != null || ChannelName == other.ChannelName);
        }

        public override bool Equals(object obj) => Equals(obj as GraphChannel);

        public override int GetHashCode() => DataInfo.GetHashCode();

        public override string ToString() => Label;
    }
}
