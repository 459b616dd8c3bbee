/*
 * Wraps the multi-channel PDM input state variables from the setup context in setting objects,
 * exposes them as plain value properties, and registers most of them with the report under field
 * names given a Pdm16 suffix. The constructor builds every setting once from the context, and the
 * value properties read and write straight through those objects. Two read-only properties query
 * the device through InvokeServices at each read: pod presence, and a bit clock rate derived from
 * the measured rate of the first input whose effective connector is PdMii. Dispose releases and
 * nulls every setting before calling the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.SbServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class MultiChPdmInputSettings : UserModelSettingsContainer, IPDM16InputSettings, ICommonDigitalInputSettings
    {
        /// <summary>
        /// Kept so BitClockRate can walk the context's input settings at read time rather than at
        /// construction.
        /// </summary>
        private readonly SignalPathSetupContext _setup;

        private IntSetting _channelCount;

        private DoubleSetting _decimatedRateSetting;

        /// <summary>
        /// Appends a fixed suffix to the label's string form, so these report fields get names
        /// distinct from fields added under the same label without the suffix.
        /// </summary>
        private static string MakeUniqueFieldString(ReportLabel label)
        {
            return label.ToString() + "Pdm16";
        }

        private void AddSettingToReportPdm16(ReportLabel label, ISetting setting)
        {
            // Every report entry in this class goes through here, so each one gets the suffixed
            // field name.
            AddSettingToReport(label, setting, false, null, MakeUniqueFieldString(label));
        }

        internal MultiChPdmInputSettings(SignalPathSetupContext setup)
        {
            // The PDM16-specific group of state variables; most settings below wrap one of its
            // members.
            var kind = setup.MultiChPdmInputSettings;
            _setup = setup;

            BitClkDirSetting = new EnumSetting<ClockDirection>(kind.BitClkDir);
            AddSettingToReportPdm16(ReportLabel.BitClkDirection, BitClkDirSetting);

            var unitReference = setup.UnitReferences;

            // Flagged as a sample rate, as FixedInputSampleRateSetting is below.
            _decimatedRateSetting = new DoubleSetting(kind.DecimatedRate, unitReference) { IsSampleRate = true };
            AddSettingToReportPdm16(ReportLabel.DecimatedFrequency, _decimatedRateSetting);

            LogicLevelSetting = new DoubleSetting(kind.LogicLevel, unitReference) { Precision = 3 };
            AddSettingToReportPdm16(ReportLabel.LogicVoltage, LogicLevelSetting);

            _vddLevel = new DoubleSetting(kind.DcVoltage, unitReference) { Precision = 3 };
            AddSettingToReportPdm16(ReportLabel.VddLevel, _vddLevel);

            // Boolean setting whose two states are labelled Auto and Manual instead of the On and
            // Off text used for power.
            VLimitOnSetting = new BoolSetting(kind.VoltageLimitOn, ResourceService.ToResourceString(ResourceString.Auto),
                                              ResourceService.ToResourceString(ResourceString.Manual));
            AddSettingToReportPdm16(ReportLabel.LimitLogicLevel, VLimitOnSetting);

            PowerOnSetting = new BoolSetting(kind.PowerOn, UserModelResources.On, UserModelResources.Off);
            AddSettingToReportPdm16(ReportLabel.PowerOn, PowerOnSetting);

            EnableClkOutputsSetting = new BoolSetting(kind.EnableClkOutputs);
            AddSettingToReportPdm16(ReportLabel.EnableClkOutputs, EnableClkOutputsSetting);

            DecimationSetting = new EnumSetting<Pdm16DecimationRatio>(kind.DecimationRatio);
            AddSettingToReportPdm16(ReportLabel.DecimationRatio, DecimationSetting);

            // These two wrap state variables from the shared setup context rather than the PDM16
            // group, and they are not added to the report.
            InputFrequencyScalingTypeSetting = new EnumSetting<InputFrequencyScalingType>(setup.InputFrequencyScalingType, setup.IncludeInputFrequencyScalingType);
            FixedInputSampleRateSetting = new DoubleSetting(setup.FixedInputSampleRate, setup.UnitReferences, null) { IsSampleRate = true };

            _channelCount = new IntSetting(kind.ChannelCount);
            AddSettingToReportPdm16(ReportLabel.ChannelCount, _channelCount);
        }

        ///<inheritdoc/>
        public IIntSetting ChannelCount => _channelCount;

        ///<inheritdoc/>
        public int NumChannels
        {
            // Reads and writes the same setting that ChannelCount exposes, so both views always
            // agree.
            get { return _channelCount.Value; }
            set { _channelCount.Value = value; }
        }

        /// <summary>
        /// Indicates whether the pod is physically connected to the device.
        /// </summary>
        public bool IsPodPresent
        {
            // Queried from the manager singleton on each get and never cached, so the value can
            // change between reads.
            get { return InvokeServices.DoInvoke(() => OmManager.Instance.PodStatus); }
        }

        public BoolSetting PowerOnSetting { get; private set; }

        public bool VddOn
        {
            get { return PowerOnSetting.Value; }
            set { PowerOnSetting.Value = value; }
        }

        public EnumSetting<ClockDirection> BitClkDirSetting { get; private set; }

        public ClockDirection BitClkDir
        {
            get { return BitClkDirSetting.Value; }
            set { BitClkDirSetting.Value = value; }
        }

        private DoubleSetting LogicLevelSetting { get; set; }
        public IDoubleSetting LogicLevel => LogicLevelSetting;

        private DoubleSetting _vddLevel { get; set; }
        public IDoubleSetting VddLevel => _vddLevel;

        public IDoubleSetting DecimatedRate => _decimatedRateSetting;

        public BoolSetting VLimitOnSetting { get; private set; }

        public bool LimitLogicLevel
        {
            get { return VLimitOnSetting.Value; }
            set { VLimitOnSetting.Value = value; }
        }

        public EnumSetting<Pdm16DecimationRatio> DecimationSetting { get; private set; }

        public Pdm16DecimationRatio Decimation
        {
            get { return DecimationSetting.Value; }
            set { DecimationSetting.Value = value; }
        }

        /// <summary>
        /// Indicates the bit clock rate currently present the device.
        /// </summary>
        public double BitClockRate
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    //find the first PDM16 input connector on this device
                    foreach (var setup in _setup.InputSettings)
                    {
                        // The first match wins; any later inputs on a PdMii connector are ignored.
                        if (setup.EffectiveInputConnector.Value == InputConnectorType.PdMii)
                        {
                            // Multiplies that input's measured rate by the current decimation
                            // ratio; for example, a measured 48000 with a ratio of 64 gives
                            // 3072000.
                            return UserModel.ReadMeasuredInputRate(setup.InputIndex.ToInputSelection()) *
                                   DecimationSetting.Value.ToRatio();
                        }
                    }
                    // Returned when no input uses a PdMii connector; NaN compares unequal to
                    // everything, so callers must test it with double.IsNaN.
                    return double.NaN;
                });
            }
        }

        /// <summary>
        /// A plain auto-property with no backing setting, so it is not reported and not disposed.
        /// </summary>
        public MeasureJitterInputSignal MeasureInputSignalType { get; set; }

        public BoolSetting EnableClkOutputsSetting { get; private set; }

        public bool EnableClkOutputs
        {
            get { return EnableClkOutputsSetting.Value; }
            set { EnableClkOutputsSetting.Value = value; }
        }

        public EnumSetting<InputFrequencyScalingType> InputFrequencyScalingTypeSetting { get; private set; }

        public InputFrequencyScalingType ScaleFreqBy
        {
            get { return InputFrequencyScalingTypeSetting.Value; }
            set { InputFrequencyScalingTypeSetting.Value = value; }
        }

        public DoubleSetting FixedInputSampleRateSetting { get; private set; }

        public double FixedInputSampleRate
        {
            get { return FixedInputSampleRateSetting.Value; }
            set { FixedInputSampleRateSetting.Value = value; }
        }

        /// <summary>
        /// Every setting built in the constructor is released and nulled. The null-conditional
        /// calls make a second Dispose harmless, but after disposal the value properties throw
        /// NullReferenceException.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DecimationSetting?.Dispose();
            DecimationSetting = null;
            EnableClkOutputsSetting?.Dispose();
            EnableClkOutputsSetting = null;
            InputFrequencyScalingTypeSetting?.Dispose();
            InputFrequencyScalingTypeSetting = null;
            FixedInputSampleRateSetting?.Dispose();
            FixedInputSampleRateSetting = null;
            PowerOnSetting?.Dispose();
            PowerOnSetting = null;
            BitClkDirSetting?.Dispose();
            BitClkDirSetting = null;
            _decimatedRateSetting?.Dispose();
            _decimatedRateSetting = null;
            LogicLevelSetting?.Dispose();
            LogicLevelSetting = null;
            _vddLevel?.Dispose();
            _vddLevel = null;
            VLimitOnSetting?.Dispose();
            VLimitOnSetting = null;
            _channelCount?.Dispose();
            _channelCount = null;
            // The base disposal runs only after this class's own settings have been released.
            base.Dispose(disposing);
        }
    }
}
