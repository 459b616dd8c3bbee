using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    /// <summary>
    /// The settings of the analog output monitor's sine generator, over the project's
    /// AnalogOutputMonitorKind: connector, frequency, the level of each of its two channels,
    /// channel enables, precision tuning, the output configuration and the V-bias.
    /// </summary>
    public class AnalogOutputMonitorSettings : UserModelSettingsContainer
    {
        private AnalogOutputMonitorKind _monitor;
        private DoubleSetting[] _levels;

        internal AnalogOutputMonitorSettings(AnalogOutputMonitorKind monitor, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
        {
            _monitor = monitor;
            ConnectorSetting = new EnumSetting<OutputConnectorType>(monitor.Connector);
            FrequencySetting = new DoubleSetting(monitor.Frequency.Variable, monitor.Frequency.Clipped, unitRefs);
            _levels = Enumerable.Range(0, AnalogOutputMonitorSettingsKind.ChannelCount)
                .Select(ch => new DoubleSetting(monitor.Ampl.Amplitude[ch], unitRefs))
                .ToArray();
            TrackFirstChannelSetting = new BoolSetting(monitor.Ampl.TrackFirst);
            PrecisionTuneSetting = new BoolSetting(monitor.PrecisionTune);
            VBiasSettings = new AdcTestSettings(monitor.VBiasKind, unitRefs);
            AdvancedAnalogOutput = new AnalogOutputConfigurationSettings(monitor.AnalogOutputConfiguration);
        }

        public EnumSetting<OutputConnectorType> ConnectorSetting { get; private set; }

        public DoubleSetting FrequencySetting { get; private set; }

        /// <summary>The level of each channel, channel 1 first, in its display unit (units named as the API names them).</summary>
        public IDoubleSetting[] LevelSettings => _levels;

        public BoolSetting TrackFirstChannelSetting { get; private set; }

        public BoolSetting PrecisionTuneSetting { get; private set; }

        public AdcTestSettings VBiasSettings { get; private set; }

        public AnalogOutputConfigurationSettings AdvancedAnalogOutput { get; private set; }

        public OutputConnectorType Connector
        {
            get => ConnectorSetting.Value;
            set => ConnectorSetting.Value = value;
        }

        public IDoubleSetting Frequency => FrequencySetting;

        public bool TrackFirstChannel
        {
            get => TrackFirstChannelSetting.Value;
            set => TrackFirstChannelSetting.Value = value;
        }

        /// <summary>Sets a channel's level in its display unit.</summary>
        public void SetLevel(OutputChannelIndex ch, double level) => _levels[(int)ch].Value = level;

        /// <summary>Sets a channel's level from text, which may name any unit of the level's family.</summary>
        public void SetLevel(OutputChannelIndex ch, string level) => _levels[(int)ch].Text = level;

        public double GetLevel(OutputChannelIndex ch, string unit) => _levels[(int)ch].GetValue(unit);

        public double GetLevel(OutputChannelIndex ch) => _levels[(int)ch].Value;

        public string GetText(OutputChannelIndex ch, string unit) => _levels[(int)ch].GetText(unit);

        public string GetText(OutputChannelIndex ch) => _levels[(int)ch].Text;

        /// <summary>
        /// Channel 1's balanced source impedance; setting it makes channel 2 follow channel 1's
        /// configuration, as the generator's start step does.
        /// </summary>
        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get => AdvancedAnalogOutput.BalancedTerm1Setting.Value;
            set
            {
                AdvancedAnalogOutput.BalancedTerm1Setting.Value = value;
                AdvancedAnalogOutput.ConfigTrackCh1Setting.Value = true;
            }
        }

        /// <summary>Channel 1's unbalanced source impedance; channel 2 follows channel 1 once set.</summary>
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get => AdvancedAnalogOutput.UnbalancedTerm1Setting.Value;
            set
            {
                AdvancedAnalogOutput.UnbalancedTerm1Setting.Value = value;
                AdvancedAnalogOutput.ConfigTrackCh1Setting.Value = true;
            }
        }

        public bool Ch1Enabled
        {
            get => InvokeServices.DoInvoke(() => _monitor.Ch1Enabled.Value);
            set => InvokeServices.DoInvoke(() => _monitor.Ch1Enabled.Value = value);
        }

        public bool Ch2Enabled
        {
            get => InvokeServices.DoInvoke(() => _monitor.Ch2Enabled.Value);
            set => InvokeServices.DoInvoke(() => _monitor.Ch2Enabled.Value = value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _monitor != null)
            {
                ConnectorSetting.Dispose();
                FrequencySetting.Dispose();
                foreach (DoubleSetting level in _levels)
                    level.Dispose();
                TrackFirstChannelSetting.Dispose();
                PrecisionTuneSetting.Dispose();
                AdvancedAnalogOutput.Dispose();
                _monitor = null;
            }
            base.Dispose(disposing);
        }
    }
}
