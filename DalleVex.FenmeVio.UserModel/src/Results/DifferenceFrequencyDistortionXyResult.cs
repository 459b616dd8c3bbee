/*
 * Exposes a difference-frequency distortion XY graph with one selectable display channel and no
 * limits. The constructor binds an InputChannelSetting to the result kind's display channel and
 * channel count, and forwards the setting's changes to the base class's OnDisplayChannelChanged.
 * The data getters take values from the data set chosen by GetData, always on the primary vertical
 * axis. Reads of the result kind pass through InvokeServices.DoInvoke.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public class DifferenceFrequencyDistortionXyResult : AppendedGraphResultBase, IDifferenceFrequencyDistortionXyGraph
    {
        internal DifferenceFrequencyDistortionXyResult(ResultParameters resultParameters, DifferenceFrequencyDistortionXyResultKind config) : base(resultParameters, config)
        {
            _differenceFrequencyDistortionXyResultKind = config;

            // The setting is sized from ResultChannelCount; its choices become ChannelNames and
            // its text becomes the legend title.
            _displayChannelSetting = new InputChannelSetting(config.DisplayChannel, config.ResultChannelCount);
            // Subscribed here and removed in Dispose, so the setting stops calling into this
            // result once it is disposed.
            _displayChannelSetting.ValueChanged += DisplayChannel_ValueChanged;
            AddParameter(ReportLabel.DisplayChannel, _displayChannelSetting);
        }

        private readonly DifferenceFrequencyDistortionXyResultKind _differenceFrequencyDistortionXyResultKind;

        private void DisplayChannel_ValueChanged(object sender, EventArgs e)
        {
            OnDisplayChannelChanged();
        }

        public override string LegendTitle
        {
            get { return _displayChannelSetting.Text; }
        }

        private InputChannelSetting _displayChannelSetting;

        public override InputChannelSetting DisplayChannelSetting
        {
            get { return _displayChannelSetting; }
        }

        public override InputChannelIndex DisplayChannel
        {
            get { return (InputChannelIndex)_displayChannelSetting.Value; }

            set
            {
                _displayChannelSetting.Value = (int)value;
            }
        }

        /// <summary>
        /// Fixed answers: one trace per channel, both limits disabled and both limit objects null.
        /// </summary>
        public override bool IsMultiTracePerChannel
        {
            get { return false; }
        }

        public override bool IsUpperLimitEnabled
        {
            get { return false; }
        }

        public override bool IsLowerLimitEnabled
        {
            get { return false; }
        }

        public override GraphLimit LowerLimitInternal
        {
            get { return null; }
        }

        public override GraphLimit UpperLimitInternal
        {
            get { return null; }
        }

        public override int ChannelCount
        {
            // Read from the result kind on each call, not taken from the setting.
            get
            {
                return InvokeServices.DoInvoke(
                    delegate { return _differenceFrequencyDistortionXyResultKind.ResultChannelCount.Value; });
            }
        }

        public override string[] ChannelNames
        {
            get { return DisplayChannelSetting.Values; }
        }

        internal override int MaxTraceStyleCount
        {
            // The kind is cast to ResultKindBase to reach NumTracesPerChannel.
            get { return InvokeServices.DoInvoke(delegate { return ((ResultKindBase)_differenceFrequencyDistortionXyResultKind).NumTracesPerChannel; }); }
        }

        /// <summary>
        /// The defaults select the most recent data with dataIndex 1; index goes unchanged to the
        /// data's GetXValues.
        /// </summary>
        public double[] GetXValues(int index, SourceDataType dataType = SourceDataType.MostRecent,
            int dataIndex = 1)
        {
            return InvokeServices.DoInvoke(
                delegate { return GetData(dataType, dataIndex).GetXValues(index, VerticalAxis.Primary); });
        }

        public double[] GetXValues(string traceName, SourceDataType dataType = SourceDataType.MostRecent,
            int dataIndex = 1)
        {
            return InvokeServices.DoInvoke(delegate
            {
                var dataKind = GetData(dataType, dataIndex);
                // The trace is the first graph channel whose Label equals traceName under ordinal,
                // case-sensitive comparison. The found index then selects values exactly as in the
                // index overload.
                var index = GraphChannels.FindIndex(g => string.Compare(g.Label, traceName, StringComparison.Ordinal) == 0);
                return dataKind.GetXValues(index, VerticalAxis.Primary);
            });
        }

        public double[] GetYValues(string traceName, SourceDataType dataType = SourceDataType.MostRecent,
            int dataIndex = 1)
        {
            return InvokeServices.DoInvoke(delegate
            {
                var dataKind = GetData(dataType, dataIndex);
                var index = GraphChannels.FindIndex(g => string.Compare(g.Label, traceName, StringComparison.Ordinal) == 0);
                return dataKind.GetYValues(index, VerticalAxis.Primary);
            });
        }

        public double[] GetYValues(int index, SourceDataType dataType = SourceDataType.MostRecent,
            int dataIndex = 1)
        {
            return InvokeServices.DoInvoke(
                delegate { return GetData(dataType, dataIndex).GetYValues(index, VerticalAxis.Primary); });
        }

        protected override void Dispose(bool disposing)
        {
            if (_displayChannelSetting != null)
            {
                // Unsubscribes before disposing the setting, then nulls the field so a repeated
                // Dispose skips this block.
                _displayChannelSetting.ValueChanged -= DisplayChannel_ValueChanged;
                _displayChannelSetting.Dispose();
                _displayChannelSetting = null;
            }

            base.Dispose(disposing);
        }
    }
}
