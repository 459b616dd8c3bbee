using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.Om.RealTime
{
    /// <summary>
    /// What the instrument's audible monitor (its headphone/speaker monitor output) plays: on or
    /// off, which input, at what gain, the full signal or the THD+N residual, and for each channel
    /// of the input whether it goes to the left and/or right monitor channel. A value is changed by
    /// copying it (the copy constructor) and setting the copy on the kind.
    /// </summary>
    [Serializable]
    public class AudibleMonitorSettings
    {
        /// <summary>The input channels whose mix can be set.</summary>
        public const int MaxChannels = 16;

        /// <summary>Off, input 1 at automatic gain, the full signal, channel 1 to the left and channel 2 to the right.</summary>
        public AudibleMonitorSettings()
        {
            SignalType = AudibleMonitorSignalType.FullSignal;
            ChannelMixSettings = new AudibleMonitorChannelMix[MaxChannels];
            ChannelMixSettings[0] = AudibleMonitorChannelMix.Left;
            ChannelMixSettings[1] = AudibleMonitorChannelMix.Right;
        }

        public AudibleMonitorSettings(AudibleMonitorSettings other)
        {
            Enabled = other.Enabled;
            InputIndex = other.InputIndex;
            Gain = other.Gain;
            SignalType = other.SignalType;
            ChannelMixSettings = (AudibleMonitorChannelMix[])other.ChannelMixSettings.Clone();
        }

        public bool Enabled { get; set; }

        /// <summary>The analyzer input monitored (0 for input 1).</summary>
        public int InputIndex { get; set; }

        public AudibleMonitorGain Gain { get; set; }

        public AudibleMonitorSignalType SignalType { get; set; }

        /// <summary>Per input channel: to the left monitor channel, the right, both or neither.</summary>
        public AudibleMonitorChannelMix[] ChannelMixSettings { get; set; }

        public override bool Equals(object obj)
        {
            return obj is AudibleMonitorSettings other
                   && Enabled == other.Enabled && InputIndex == other.InputIndex && Gain == other.Gain
                   && SignalType == other.SignalType && ChannelMixSettings.SequenceEqual(other.ChannelMixSettings);
        }

        public override int GetHashCode()
        {
            return InputIndex ^ ((int)Gain << 4) ^ (Enabled ? 1 << 8 : 0);
        }
    }
}
