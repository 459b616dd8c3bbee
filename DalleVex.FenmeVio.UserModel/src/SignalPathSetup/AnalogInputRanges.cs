/*
 * Exposes one measurement's per-channel analog input ranges, addressed by InputChannelIndex or by
 * channel name, and forwards a change to any input connector's single-input channel as
 * SingleInputChannelIndexChanged. Reads and writes go through the base class's RangeOf and
 * SetRange, so they are checked against the active channel count and follow track-first.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    /// <summary>
    /// The ranges the analog input measures with in one measurement (the context's
    /// AnalogInputRanges), one a channel of the signal path's analog input.
    /// </summary>
    public class AnalogInputRanges : AnalogRanges, IAnalogInputRanges
    {
        public AnalogInputRanges(MeasurementContextKind context)
            : base(context.SetupContext, context.AnalogInputRanges, context.SetupContext.NumAnalogInputChannels)
        {
            // Every input connector's setting is watched, not only the selected one, so a change
            // on any input raises the event.
            foreach (SignalPathInputConnectorSettingsKind input in Setup.InputSettings)
                input.SingleInputChannel.ValueChanged += OnSingleInputChannelChanged;
        }

        /// <summary>Raised when an input measures another channel in a one-channel setup (the row names change).</summary>
        public event EventHandler SingleInputChannelIndexChanged;

        /// <summary>The name the analog input gives a channel.</summary>
        public override string GetChannelName(int channel)
        {
            // Names come from the input that AnalogInputIndex currently selects, so a channel's
            // name can change when another input is selected.
            return InvokeServices.DoInvoke(() => Setup.Inputs(Setup.AnalogInputIndex.Value).ChannelNames[channel]);
        }

        /// <summary>
        /// With track-first on, RangeOf returns channel 0's setting, so setting any channel changes
        /// the first channel's range.
        /// </summary>
        public void SetValue(InputChannelIndex ch, double level) => SetRange((int)ch, level);

        public void SetValue(InputChannelIndex ch, string level) => SetRange((int)ch, level);

        public double GetValue(InputChannelIndex ch, string unit) => RangeOf((int)ch).GetValue(unit);

        public double GetValue(InputChannelIndex ch) => RangeOf((int)ch).Value;

        public string GetText(InputChannelIndex ch, string unit) => RangeOf((int)ch).GetText(unit);

        public string GetText(InputChannelIndex ch) => RangeOf((int)ch).Text;

        public void SetValue(string ch, double level) => SetRange(ChannelOf(ch), level);

        public void SetValue(string ch, string level) => SetRange(ChannelOf(ch), level);

        public double GetValue(string ch, string unit) => RangeOf(ChannelOf(ch)).GetValue(unit);

        public double GetValue(string ch) => RangeOf(ChannelOf(ch)).Value;

        public string GetText(string ch, string unit) => RangeOf(ChannelOf(ch)).GetText(unit);

        public string GetText(string ch) => RangeOf(ChannelOf(ch)).Text;

        /// <summary>The channel a name stands for: a channel's name, or Ch1, Ch2, ...</summary>
        private int ChannelOf(string name)
        {
            for (int i = 0; i < ActiveRangeCount; i++)
            {
                // Only active channels are searched, and case is ignored.
                if (string.Equals(GetChannelName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            InputChannelIndex index;
            // Enum.TryParse also accepts numeric text, and IsDefined rejects numbers that have no
            // named member. The parsed index is not checked against the active count here; RangeOf
            // does that check when the channel is used.
            if (Enum.TryParse(name, true, out index) && Enum.IsDefined(typeof(InputChannelIndex), index))
                return (int)index;
            throw ApiExtensions.MakeException(APError.InvalidChannelSelection);
        }

        private void OnSingleInputChannelChanged(object sender, EventArgs e)
        {
            SingleInputChannelIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // This block runs before base.Dispose, which sets AutoRangeSetting to null. In the
            // other order the guard would fail and the handlers would stay attached, and the check
            // also makes a second Dispose skip this block.
            if (disposing && AutoRangeSetting != null)
            {
                foreach (SignalPathInputConnectorSettingsKind input in Setup.InputSettings)
                    input.SingleInputChannel.ValueChanged -= OnSingleInputChannelChanged;
            }
            base.Dispose(disposing);
        }
    }
}
