using System;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A meter of a signal monitor: it shows one or two channels of its input
    /// (<see cref="Channel1"/>, <see cref="Channel2"/>), and why it cannot show them where it cannot.
    /// </summary>
    public class DisplayTwoChannelsMeterKind : MeterKind
    {
        public DisplayTwoChannelsMeterKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Channel1 = Add(new IntKind("Channel1", 0, 0, MeterChannelsKind.MaxChannels - 1));
            Channel2 = Add(new IntKind("Channel2", 1, 0, MeterChannelsKind.MaxChannels - 1));
            ChannelCount = Add(new IntKind("ChannelCount", 2, 1, 2));
            IsValidReason = AddTransient(new StringKind("IsValidReason"));
            for (int i = 0; i < MeterChannels.Length; i++)
            {
                MeterChannels[i].UpperLimit.ValueChanged += OnLimitsChanged;
                MeterChannels[i].LowerLimit.ValueChanged += OnLimitsChanged;
            }
            UpperLimitEnabled.ValueChanged += OnLimitsChanged;
            LowerLimitEnabled.ValueChanged += OnLimitsChanged;
            TrackFirstCh.ValueChanged += OnLimitsChanged;
        }

        /// <summary>The first channel shown.</summary>
        public IntKind Channel1 { get; }

        /// <summary>The second channel shown, while <see cref="ChannelCount"/> is 2.</summary>
        public IntKind Channel2 { get; }

        /// <summary>How many channels the meter shows (1 or 2).</summary>
        public new IntKind ChannelCount { get; }

        /// <summary>Why the readings cannot be shown (the input has no signal ...); empty while they can.</summary>
        public StringKind IsValidReason { get; }

        /// <summary>Raised when a limit changed, so whether the readings pass may have changed.</summary>
        public event EventHandler ResultsChanged;

        /// <summary>The label of a channel: its name from <paramref name="channelNames"/> (else "Ch n"), followed by <paramref name="suffix"/>.</summary>
        public string GetDefaultLabel(string[] channelNames, DataChannelInfo channel, string suffix)
        {
            int index = channel.Channel;
            string name = channelNames != null && index >= 0 && index < channelNames.Length && !string.IsNullOrEmpty(channelNames[index])
                ? channelNames[index]
                : "Ch" + (index + 1);
            return name + suffix;
        }

        private void OnLimitsChanged(object sender, EventArgs e)
        {
            ResultsChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
