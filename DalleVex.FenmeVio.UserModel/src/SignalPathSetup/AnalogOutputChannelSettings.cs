/*
 * Exposes the analog output setup (channel count, output ranges, source impedances and common-mode
 * configuration) through IAnalogOutputSettings, as thin wrappers over values held in a shared
 * SignalPathSetupContext. The constructor wraps three context values in setting objects, and most
 * properties read or write through those wrappers. The live range voltages come from the real-time
 * status, not from the context. SerializeReportSettings turns the range state into report rows,
 * and Dispose releases the wrappers.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using System;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class AnalogOutputChannelSettings : MarshalByRefObject, IAnalogOutputSettings, IDisposable
    {
        /// <summary>
        /// The shared context that holds the underlying state values; the ChannelCountChanged event
        /// attaches handlers straight to one of its values.
        /// </summary>
        private readonly SignalPathSetupContext _setup;

        public AnalogOutputRanges AnalogRangeSettings { get; private set; }
        public IntSetting NumChannelsSetting { get; private set; }
        public AnalogOutputConfigurationSettings AnalogOutputConfiguration { get; private set; }
        /// <summary>
        /// Each wrapper is created here and released in Dispose, so this object owns all three.
        /// </summary>
        internal AnalogOutputChannelSettings(SignalPathSetupContext context)
        {
            _setup = context;
            NumChannelsSetting = new IntSetting(_setup.NumAnalogOutputChannels);
            AnalogRangeSettings = new AnalogOutputRanges(_setup, _setup.AnalogRangesSetting);
            AnalogOutputConfiguration = new AnalogOutputConfigurationSettings(_setup.AdvancedAnalogOutputConfiguration);
        }
        /// <summary>
        /// Passes through to NumChannelsSetting, so it only works before Dispose sets that wrapper
        /// to null.
        /// </summary>
        public int ChannelCount
        {
            get => NumChannelsSetting.Value;
            set => NumChannelsSetting.Value = value;
        }
        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            // Reads and writes only the first balanced termination setting, unlike
            // CommonModeConfiguration, which writes both configurations.
            get => AnalogOutputConfiguration.BalancedTerm1Setting.Value;
            set => AnalogOutputConfiguration.BalancedTerm1Setting.Value = value;
        }
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            // Like the balanced case, this touches only the first unbalanced termination setting.
            get => AnalogOutputConfiguration.UnbalancedTerm1Setting.Value;
            set => AnalogOutputConfiguration.UnbalancedTerm1Setting.Value = value;
        }
        /// <summary>
        /// The getter reads only the first configuration, but the setter writes the same value to
        /// both, so the two stay in step when set through here.
        /// </summary>
        public AnalogBalancedOutputConfigurationType CommonModeConfiguration
        {
            get => AnalogOutputConfiguration.Config1Setting.Value;
            set
            {
                AnalogOutputConfiguration.Config1Setting.Value = value;
                AnalogOutputConfiguration.Config2Setting.Value = value;
            }
        }
        /// <summary>
        /// Returns an empty array, never null, when no real-time status is available yet.
        /// </summary>
        public double[] AnalogOutputRanges => InvokeServices.DoInvoke(() =>
        {
            double[] ranges = null;
            if (OmManager.Instance.Statebase.RealTimeStatus.Value != null)
            {
                ranges = OmManager.Instance.Statebase.RealTimeStatus.Value.AnalogOutputRangeVoltages;
            }

            // The empty-array fallback also covers a status that exists but has null
            // AnalogOutputRangeVoltages.
            return ranges ?? new double[] { };
        });

        public IAdvancedAnalogOutputSettings AdvancedAnalogOutput => AnalogOutputConfiguration;

        public IAnalogOutputRanges OutputRanges => AnalogRangeSettings;

        /// <summary>
        /// Add and remove go straight to the context's ValueChanged event, so handlers get that
        /// setting's sender and arguments. They stay attached to the context after Dispose, which
        /// does not touch them.
        /// </summary>
        internal event EventHandler ChannelCountChanged
        {
            add => _setup.NumAnalogOutputChannels.ValueChanged += value;
            remove => _setup.NumAnalogOutputChannels.ValueChanged -= value;
        }

        public void SerializeReportSettings(ReportSection section)
        {
            // With auto-range on, only the auto-range flag is reported, because per-channel ranges
            // do not apply.
            var autoRange = AnalogRangeSettings.AutoRange;
            section.AddSetting(ReportLabel.AutoRange, autoRange ? ResourceString.On.ToResourceString() : ResourceString.Off.ToResourceString());
            if (autoRange)
                return;

            var trackFirstChannel = AnalogRangeSettings.TrackFirstChannel;
            section.AddSetting(ReportLabel.TrackFirstRange, trackFirstChannel ? ResourceString.On.ToResourceString() : ResourceString.Off.ToResourceString());
            // With track-first on, every channel uses channel 0's range, so that range is reported
            // once.
            if (trackFirstChannel)
            {
                // Each row pairs the range text with its maximum, joined by a comma and a space.
                section.AddSetting(ReportLabel.AnalogOutputRange, AnalogRangeSettings.GetText(0) + ", " + AnalogRangeSettings.GetMaxText(0));
                return;
            }

            var labels = new[] { ReportLabel.AnalogOutputRange1, ReportLabel.AnalogOutputRange2, ReportLabel.AnalogOutputRange3, ReportLabel.AnalogOutputRange4,
                                 ReportLabel.AnalogOutputRange5, ReportLabel.AnalogOutputRange6, ReportLabel.AnalogOutputRange7, ReportLabel.AnalogOutputRange8,
                                 ReportLabel.AnalogOutputRange9, ReportLabel.AnalogOutputRange10,ReportLabel.AnalogOutputRange11,ReportLabel.AnalogOutputRange12,
                                 ReportLabel.AnalogOutputRange13,ReportLabel.AnalogOutputRange14,ReportLabel.AnalogOutputRange15,ReportLabel.AnalogOutputRange16 };
            // There are 16 labels, so channels beyond 16 are left out of the report rather than
            // indexing past the array.
            for (int i = 0; i < ChannelCount; ++i)
            {
                if (i >= labels.Length)
                    break;
                // For example, with ChannelCount 3 and track-first off, the rows go under
                // AnalogOutputRange1 to AnalogOutputRange3, one "text, max" entry per channel
                // index 0 to 2.
                section.AddSetting(labels[i], AnalogRangeSettings.GetText((OutputChannelIndex)i) + ", " + AnalogRangeSettings.GetMaxText((OutputChannelIndex)i));
            }
        }
        /// <summary>
        /// Disposes the three wrappers made in the constructor and clears each reference, so later
        /// property access through them fails.
        /// </summary>
        public void Dispose()
        {
            NumChannelsSetting.Dispose();
            NumChannelsSetting = null;
            AnalogRangeSettings?.Dispose();
            AnalogRangeSettings = null;
            AnalogOutputConfiguration.Dispose();
            AnalogOutputConfiguration = null;
        }
    }
}
