using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.RealTime;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settling settings of one bench mode meter of an input, one per channel the meter can
    /// read (one for the meters of the whole input). How many of them apply follows the input's
    /// channel count (<see cref="ChannelCount"/>, running state).
    /// </summary>
    public class TimeDomainSettlingParamsChannelCollectionKind : ContainerKind
    {
        private readonly TimeDomainSettlingParamsKind[] _channels;

        public TimeDomainSettlingParamsChannelCollectionKind(SettlingMeterType meterType = SettlingMeterType.RmsLevel, int inputIndex = 0)
            : base(meterType.ToString())
        {
            MeterType = meterType;
            InputIndex = inputIndex;
            int length = TimeDomainSettlingParams.GetMeterChannelCount(SignalPathInputConnectorSettingsKind.MaxChannels, meterType);
            _channels = Enumerable.Range(0, length)
                .Select(ch => Add(new TimeDomainSettlingParamsKind("Channel_" + ch, meterType)))
                .ToArray();
            ChannelCount = AddTransient(new IntKind("ChannelCount", Math.Min(length, 2), 0, length));
            foreach (ScalarKind setting in ScalarDescendants)
            {
                setting.ValueChanged += (s, e) => SettingChanged?.Invoke(this, EventArgs.Empty);
                setting.ActiveChanged += (s, e) => ActiveChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised after a setting of a channel changed.</summary>
        public event EventHandler SettingChanged;

        /// <summary>Raised after a setting of a channel became active or inactive.</summary>
        public event EventHandler ActiveChanged;

        public SettlingMeterType MeterType { get; }

        public int InputIndex { get; }

        /// <summary>How many channels the meter reads on its input now.</summary>
        public IntKind ChannelCount { get; }

        /// <summary>How many channels have settings.</summary>
        public int Length => _channels.Length;

        public TimeDomainSettlingParamsKind this[int channel] => _channels[channel];

        /// <summary>Whether a setting differs from its default.</summary>
        public bool HasChanged => ScalarDescendants.Any(s => !s.HasValue(s.DefaultObjectValue));

        /// <summary>Sets every channel's settings back to their defaults, in one transaction.</summary>
        public void ResetValues()
        {
            ChangeBatch.Commit(MakeResetChanges());
        }

        /// <summary>Follows the number of channels of the input.</summary>
        internal StatebaseChange MakeChannelCountChange(int inputChannels)
        {
            return new ScalarChange(ChannelCount, Math.Min(Length, TimeDomainSettlingParams.GetMeterChannelCount(inputChannels, MeterType)));
        }
    }
}
