/*
 * Wraps one AnalogOutputConfigurationKind state object in setting objects for two analog output
 * channels and exposes channel-indexed getters and setters over them. The constructor builds each
 * setting from a field of that state object. Each enum setting also receives a HardwareInfo
 * method, such as IsSupportedAnalogBalOutputTerm, next to its state field. Every per-channel
 * accessor first range-checks the channel index and then picks the channel 1 or the channel 2
 * setting. SerializeReportSettings writes a report section whose lines depend on the balanced flag
 * and on EAG presence. Dispose releases every setting.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Core;
using DalleVex.Om.PpcLib;

// Analog Output Configuration

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class AnalogOutputConfigurationSettings : UserModelSettingsContainer, IAdvancedAnalogOutputSettings
    {
        /// <summary>
        /// Read once, when the type is initialized, from the OmManager singleton, so every instance
        /// shares the same hardware description and the same IsEag answer.
        /// </summary>
        private static readonly HwInfo HardwareInfo = OmManager.Instance.HardwareInfo;

        /// <summary>
        /// The state object the settings were created from; it is nulled on Dispose but not
        /// disposed here.
        /// </summary>
        private AnalogOutputConfigurationKind _setup;

        public BoolSetting ConfigTrackCh1Setting { get; private set; }

        public EnumSetting<AnalogBalancedSourceImpedance> BalancedTerm1Setting { get; private set; }
        public EnumSetting<AnalogBalancedSourceImpedance> BalancedTerm2Setting { get; private set; }

        public EnumSetting<AnalogUnbalancedSourceImpedance> UnbalancedTerm1Setting { get; private set; }
        public EnumSetting<AnalogUnbalancedSourceImpedance> UnbalancedTerm2Setting { get; private set; }

        public EnumSetting<AnalogBalancedOutputConfigurationType> Config1Setting { get; private set; }
        public EnumSetting<AnalogBalancedOutputConfigurationType> Config2Setting { get; private set; }

        public BoolSetting Invert1 { get; private set; }
        public BoolSetting Invert2 { get; private set; }

        internal AnalogOutputConfigurationSettings(AnalogOutputConfigurationKind setup)
        {
            _setup = setup;

            // The constructor must run before any accessor, because the getters and setters below
            // dereference these settings without null checks.
            ConfigTrackCh1Setting = new BoolSetting(_setup.TrackCh1);

            BalancedTerm1Setting = new EnumSetting<AnalogBalancedSourceImpedance>(_setup.AnalogBalOutputTerm1, HardwareInfo.IsSupportedAnalogBalOutputTerm);
            BalancedTerm2Setting = new EnumSetting<AnalogBalancedSourceImpedance>(_setup.AnalogBalOutputTerm2, HardwareInfo.IsSupportedAnalogBalOutputTerm);

            UnbalancedTerm1Setting = new EnumSetting<AnalogUnbalancedSourceImpedance>(_setup.AnalogUnbalOutputTerm1, HardwareInfo.IsSupportedAnalogUnbalOutputTerm);
            UnbalancedTerm2Setting = new EnumSetting<AnalogUnbalancedSourceImpedance>(_setup.AnalogUnbalOutputTerm2, HardwareInfo.IsSupportedAnalogUnbalOutputTerm);

            Config1Setting = new EnumSetting<AnalogBalancedOutputConfigurationType>(_setup.AnalogOutputConfiguration1, HardwareInfo.IncludeAnalogBalancedConfig);
            Config2Setting = new EnumSetting<AnalogBalancedOutputConfigurationType>(_setup.AnalogOutputConfiguration2, HardwareInfo.IncludeAnalogBalancedConfig);

            Invert1 = new BoolSetting(_setup.Channel1Invert);
            Invert2 = new BoolSetting(_setup.Channel2Invert);
        }

        /// <summary>
        /// Comes from the static hardware info, so it does not vary per instance;
        /// SerializeReportSettings uses it to choose between the two-channel and one-channel report
        /// layouts.
        /// </summary>
        public bool IsEag => HardwareInfo.IsEagPresent;

        /// <summary>
        /// A plain pass-through to ConfigTrackCh1Setting; any validation or change handling lives
        /// in the setting object.
        /// </summary>
        public bool ConfigTrackCh1
        {
            get => ConfigTrackCh1Setting.Value;
            set => ConfigTrackCh1Setting.Value = value;
        }

        public AnalogUnbalancedSourceImpedance GetUnbalancedSourceImpedance(OutputChannelIndex ch)
        {
            // The ternary below treats every value other than Ch1 as channel 2, so the range check
            // against a count of 2 runs first. The other five accessors follow the same pattern.
            UserModelUtils.CheckRange((int)ch, 2);

            return ch == OutputChannelIndex.Ch1 ? UnbalancedTerm1Setting.Value : UnbalancedTerm2Setting.Value;
        }
        public void SetUnbalancedSourceImpedance(OutputChannelIndex ch, AnalogUnbalancedSourceImpedance impedance)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            if (ch == OutputChannelIndex.Ch1)
                UnbalancedTerm1Setting.Value = impedance;
            else
                UnbalancedTerm2Setting.Value = impedance;
        }

        public AnalogBalancedSourceImpedance GetBalancedSourceImpedance(OutputChannelIndex ch)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            return ch == OutputChannelIndex.Ch1 ? BalancedTerm1Setting.Value : BalancedTerm2Setting.Value;
        }
        public void SetBalancedSourceImpedance(OutputChannelIndex ch, AnalogBalancedSourceImpedance impedance)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            if (ch == OutputChannelIndex.Ch1)
                BalancedTerm1Setting.Value = impedance;
            else
                BalancedTerm2Setting.Value = impedance;
        }

        public AnalogBalancedOutputConfigurationType GetConfiguration(OutputChannelIndex ch)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            return ch == OutputChannelIndex.Ch1 ? Config1Setting.Value : Config2Setting.Value;
        }
        public void SetConfiguration(OutputChannelIndex ch, AnalogBalancedOutputConfigurationType config)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            if (ch == OutputChannelIndex.Ch1)
                Config1Setting.Value = config;
            else
                Config2Setting.Value = config;
        }

        public bool GetChannelInvert(OutputChannelIndex ch)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            return ch == OutputChannelIndex.Ch1 ? Invert1.Value : Invert2.Value;
        }
        public void SetChannelInvert(OutputChannelIndex ch, bool invert)
        {
            UserModelUtils.CheckRange((int)ch, 2);

            if (ch == OutputChannelIndex.Ch1)
                Invert1.Value = invert;
            else
                Invert2.Value = invert;
        }

        /// <summary>
        /// Balanced output with EAG reports configuration, impedance and polarity for both
        /// channels. Balanced output without EAG reports configuration and impedance for channel 1
        /// only. Unbalanced output reports only the unbalanced terminations, under the
        /// BalancedSourceImpedance label, showing one channel with EAG and two without.
        /// </summary>
        public void SerializeReportSettings(ReportSection section, bool balanced)
        {
            if (balanced)
            {
                if (IsEag)
                {
                    string config1 = ResourceService.GetString(Config1Setting.Value);
                    string config2 = ResourceService.GetString(Config2Setting.Value);

                    // The two configurations are joined with a bare comma, whereas the impedance
                    // and termination lines use a comma and a space.
                    section.AddSetting(ReportLabel.Configuration, config1 + "," + config2);

                    // The impedance text depends on the channel's configuration, because the CMTST
                    // IEC pin configurations replace the termination value with fixed resource
                    // text; see BalancedSourceImpedance.
                    string impedance1 = BalancedSourceImpedance(Config1Setting.Value, BalancedTerm1Setting.Value);
                    string impedance2 = BalancedSourceImpedance(Config2Setting.Value, BalancedTerm2Setting.Value);

                    section.AddSetting(ReportLabel.BalancedSourceImpedance, impedance1 + ", " + impedance2);

                    // Output polarity inversion:
                    string inverted = "None";

                    bool inv1 = Invert1.Value;
                    bool inv2 = Invert2.Value;

                    // Worked cases: both inverted gives "Ch1, Ch2", only Invert2 set gives "Ch2",
                    // and neither set leaves "None".
                    if (inv1 && inv2)
                        inverted = "Ch1, Ch2";
                    else if (inv1)
                        inverted = "Ch1";
                    else if (inv2)
                        inverted = "Ch2";

                    section.AddSetting(ReportLabel.OutputPolarity, inverted);
                }
                else
                {
                    // Unlike the other calls, this passes the setting object itself rather than
                    // its resolved string, so this line's formatting is left to the AddSetting
                    // overload.
                    section.AddSetting(ReportLabel.AnalogOutputBalancedConfiguration,  Config1Setting);

                    string impedance1 = BalancedSourceImpedance(Config1Setting.Value, BalancedTerm1Setting.Value);

                    section.AddSetting(ReportLabel.BalancedSourceImpedance, impedance1);
                }
            }
            else
            {
                string term1 = ResourceService.GetString(UnbalancedTerm1Setting.Value);
                string term2 = ResourceService.GetString(UnbalancedTerm2Setting.Value);

                // With EAG, term2 is computed but not written; the channel 2 termination appears
                // only on the non-EAG line.
                section.AddSetting(ReportLabel.BalancedSourceImpedance, IsEag ? term1 : (term1 + ", " + term2));
            }
        }

        /// <summary>
        /// Type1, Type2 and Cmtst report the localized termination value. CmtstIecPin2 and
        /// CmtstIecPin3 ignore srcImpedance and return fixed resource text. Any other enum value
        /// falls through to the throw, so a new configuration type needs a case here or report
        /// serialization fails for it.
        /// </summary>
        private string BalancedSourceImpedance(AnalogBalancedOutputConfigurationType config, AnalogBalancedSourceImpedance srcImpedance)
        {
            switch (config)
            {
                case AnalogBalancedOutputConfigurationType.Type1:
                case AnalogBalancedOutputConfigurationType.Type2:
                case AnalogBalancedOutputConfigurationType.Cmtst:
                    return ResourceService.GetString(srcImpedance);
                case AnalogBalancedOutputConfigurationType.CmtstIecPin2:
                    return UserModelResources.CmtstIecPin2;
                case AnalogBalancedOutputConfigurationType.CmtstIecPin3:
                    return UserModelResources.CmtstIecPin3;
            }

            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Each setting is disposed and then nulled. The null-conditional calls let a repeated
        /// Dispose pass over already-cleared properties. After disposal, the accessors above would
        /// dereference null. base.Dispose runs last, after this class's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ConfigTrackCh1Setting?.Dispose();
                ConfigTrackCh1Setting = null;

                UnbalancedTerm1Setting?.Dispose();
                UnbalancedTerm1Setting = null;

                UnbalancedTerm2Setting?.Dispose();
                UnbalancedTerm2Setting = null;

                BalancedTerm1Setting?.Dispose();
                BalancedTerm1Setting = null;

                BalancedTerm2Setting?.Dispose();
                BalancedTerm2Setting = null;

                Config1Setting?.Dispose();
                Config1Setting = null;

                Config2Setting?.Dispose();
                Config2Setting = null;

                Invert1?.Dispose();
                Invert1 = null;

                Invert2?.Dispose();
                Invert2 = null;

                _setup = null;
            }

            base.Dispose(disposing);
        }
    }
}
