/*
 * Exposes sequence steps for an analog sine generator: a start step with the generator's settings,
 * plus stop and enable steps that add nothing to their base class. The start step reads and writes
 * fields of Step.Settings, and most of its getters and setters run their work inside
 * InvokeServices.DoInvoke. Amplitude levels are stored per channel in a base unit and converted to
 * or from display units or a caller-named unit through Step.UnitReferences. Two nested wrapper
 * classes are built once in the constructor and hold the ADC test and analog output configuration
 * sub-settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Start step, backed by a StartAnalogSineGeneratorStepKind; its settings are read through
    /// Step.Settings.
    /// </summary>
    internal class StartAnalogSineWaveGeneratorStep : BaseSequenceStep<StartAnalogSineGeneratorStepKind>, IStartAnalogSineWaveGeneratorStep
    {
        /// <summary>
        /// Wrapper over Settings.VBiasKind, built once; AdcTest returns this same instance every
        /// time.
        /// </summary>
        private readonly AdcTestStepSettings _vbiasSettings;
        /// <summary>
        /// Wrapper over Settings.AnalogOutputConfiguration, built once; AdvancedAnalogOutput
        /// returns this same instance.
        /// </summary>
        private readonly AnalogOutputConfigurationStepSettings _analogOutputSettings;

        public StartAnalogSineWaveGeneratorStep(StartAnalogSineGeneratorStepKind stepKind, SequenceStepCollectionKind stepCollection)
            : base(stepKind, stepCollection)
        {
            // Runs after the base constructor, because Settings reads Step.Settings.
            _vbiasSettings = new AdcTestStepSettings(Settings.VBiasKind);
            _analogOutputSettings = new AnalogOutputConfigurationStepSettings(Settings.AnalogOutputConfiguration);
        }

        /// <summary>
        /// Fixed at 2, the same limit the nested configuration class passes to CheckRange.
        /// </summary>
        public int ChannelCount { get { return 2; } }

        private AnalogOutputMonitorSettingsKind Settings { get { return Step.Settings; } }

        public OutputConnectorType Connector
        {
            get { return InvokeServices.DoInvoke(() => Settings.Connector.Value); }
            set { InvokeServices.DoInvoke(() => Settings.Connector.Value = value); }
        }

        public bool On { get { return InvokeServices.DoInvoke(() => Step.On.Value); } set { InvokeServices.DoInvoke(() => Step.On.Value = value); } }

        public IDoubleSetting Frequency
        {
            get
            {
                // Each read builds a new DisconnectedDoubleSetting. It gets GetFreqVal and
                // SetFreqVal as delegates, plus the frequency's unit, its current display unit and
                // the step's unit references.
                return InvokeServices.DoInvoke(() => new DisconnectedDoubleSetting(GetFreqVal, SetFreqVal, () => true, d => d, Settings.Frequency.Variable.Unit, Settings.Frequency.DisplayUnit.Value, Step.UnitReferences, false));
            }
        }

        private double GetFreqVal() { return InvokeServices.DoInvoke(() => Settings.Frequency.Value); }
        private void SetFreqVal(double d) { InvokeServices.DoInvoke(() => Settings.Frequency.Value = d); }

        public bool TrackFirstChannel { get { return InvokeServices.DoInvoke(() => Settings.Ampl.TrackFirst.Value); } set { InvokeServices.DoInvoke(() => Settings.Ampl.TrackFirst.Value = value); } }

        /// <summary>
        /// Takes level in the amplitude's current display unit and converts it to the setting's
        /// base unit before storing it. The channel enum is cast to int and used directly as the
        /// Amplitude index.
        /// </summary>
        public void SetLevel(OutputChannelIndex ch, double level)
        {
            InvokeServices.DoInvoke(() =>
            {
                IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[(int)ch];
                double value = Step.UnitReferences.Value.GetDouble(level, setting.DisplayUnit.Value, setting.Unit);
                setting.Value = value;
            });
        }

        /// <summary>
        /// Text form: ParseDoubleText reads the string against the amplitude's base unit, display
        /// unit and its unit family, and writes the result into the setting. DoNothing fills its
        /// callback argument.
        /// </summary>
        public void SetLevel(OutputChannelIndex ch, string level)
        {
            InvokeServices.DoInvoke(() =>
            {
                IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[(int)ch];
                ReadOnlyCollection<Unit> unitFamily = new ReadOnlyCollection<Unit>(setting.Unit.GetUnitFamily());
                DoubleSetting.ParseDoubleText(level, setting, Step.UnitReferences.Value, setting.DisplayUnit.Value, setting.Unit, unitFamily, false, DoNothing, false);
            });
        }

        /// <summary>
        /// Empty callback passed to ParseDoubleText by SetLevel(string).
        /// </summary>
        private static void DoNothing() { }

        /// <summary>
        /// The unit string is resolved with GetUnitFromStringExact against the amplitude's base
        /// unit. The stored base-unit value is then converted into that resolved unit.
        /// </summary>
        public double GetLevel(OutputChannelIndex ch, string unit)
        {
            return InvokeServices.DoInvoke(() =>
            {
                IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[(int)ch];
                Unit localUnit = UnitServices.GetUnitFromStringExact(unit, setting.Unit, true);
                return Step.UnitReferences.Value.GetDouble(setting.Value, setting.Unit, localUnit);
            });
        }

        /// <summary>
        /// Converts the stored value from the base unit to the display unit. A value written with
        /// SetLevel(double) reads back in the same unit.
        /// </summary>
        public double GetLevel(OutputChannelIndex ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[(int)ch];
                return Step.UnitReferences.Value.GetDouble(setting.Value, setting.Unit, setting.DisplayUnit.Value);
            });
        }

        /// <summary>
        /// Formats the stored value with DoubleSetting.GetText in the unit named by the caller.
        /// That unit is resolved the same way as in GetLevel(ch, unit).
        /// </summary>
        public string GetText(OutputChannelIndex ch, string unit)
        {
            return InvokeServices.DoInvoke(() =>
            {
                IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[(int)ch];
                Unit localUnit = UnitServices.GetUnitFromStringExact(unit, setting.Unit, true);
                return DoubleSetting.GetText(setting.Value, setting.Unit, localUnit, Step.UnitReferences.Value);
            });
        }

        /// <summary>
        /// Formats the stored value in the amplitude's current display unit.
        /// </summary>
        public string GetText(OutputChannelIndex ch)
        {
            return InvokeServices.DoInvoke(() =>
            {
                IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[(int)ch];
                return DoubleSetting.GetText(setting.Value, setting.Unit, setting.DisplayUnit.Value, Step.UnitReferences.Value);
            });
        }

        public string Unit { get; set; }
        /// <summary>
        /// Unit strings from the first channel's amplitude unit family, in the order GetUnitFamily
        /// returns them. A new array is built on each read.
        /// </summary>
        public string[] UnitList
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    IDoubleKind_ReadWrite setting = Settings.Ampl.Amplitude[0];
                    List<string> result = new List<string>();
                    foreach (Unit familyUnit in setting.Unit.GetUnitFamily())
                    {
                        result.Add(familyUnit.GetUnitString());
                    }
                    return result.ToArray();
                });
            }
        }

        /// <summary>
        /// Reads the balanced output termination setting AnalogBalOutputTerm1.
        /// </summary>
        public AnalogBalancedSourceImpedance BalancedSourceImpedance
        {
            get
            {
                return InvokeServices.DoInvoke(() => Settings.AnalogOutputConfiguration.AnalogBalOutputTerm1.Value);
            }
            set
            {
                // The setter also sets TrackCh1 to true, inside the same DoInvoke call as the
                // termination change.
                InvokeServices.DoInvoke(() =>
                {
                    Settings.AnalogOutputConfiguration.AnalogBalOutputTerm1.Value = value;
                    Settings.AnalogOutputConfiguration.TrackCh1.Value = true;
                });
            }
        }

        /// <summary>
        /// Reads the unbalanced output termination setting AnalogUnbalOutputTerm1.
        /// </summary>
        public AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance
        {
            get
            {
                return InvokeServices.DoInvoke(() => Settings.AnalogOutputConfiguration.AnalogUnbalOutputTerm1.Value);
            }
            set
            {
                // Like the balanced setter, this also sets TrackCh1 to true in the same DoInvoke
                // call.
                InvokeServices.DoInvoke(() =>
                {
                    Settings.AnalogOutputConfiguration.AnalogUnbalOutputTerm1.Value = value;
                    Settings.AnalogOutputConfiguration.TrackCh1.Value = true;
                });
            }
        }
        public IAdcTestSettings AdcTest { get { return _vbiasSettings; } }
        public IAdvancedAnalogOutputSettings AdvancedAnalogOutput { get { return _analogOutputSettings; } }

        public bool PrecisionTune { get { return InvokeServices.DoInvoke(() => Settings.PrecisionTune.Value); } set { InvokeServices.DoInvoke(() => Settings.PrecisionTune.Value = value); } }

        /// <summary>
        /// Channel 1 and channel 2 are turned on or off by separate flags.
        /// </summary>
        public bool Ch1Enabled { get { return InvokeServices.DoInvoke(() => Settings.Ch1Enabled.Value); } set { InvokeServices.DoInvoke(() => Settings.Ch1Enabled.Value = value); } }

        public bool Ch2Enabled { get { return InvokeServices.DoInvoke(() => Settings.Ch2Enabled.Value); } set { InvokeServices.DoInvoke(() => Settings.Ch2Enabled.Value = value); } }

        /// <summary>
        /// Wraps an AdcTestKind for callers. It derives from MarshalByRefObject, so callers in
        /// another application domain reach it through a proxy.
        /// </summary>
        private class AdcTestStepSettings : MarshalByRefObject, IAdcTestSettings
        {
            private readonly AdcTestKind _settings;
            public AdcTestStepSettings(AdcTestKind setup)
            {
                _settings = setup;
            }

            /// <summary>
            /// Reads and writes Enable1 directly.
            /// </summary>
            public bool VBiasEnabled { get { return InvokeServices.DoInvoke(() => _settings.Enable1.Value); } set { InvokeServices.DoInvoke(() => _settings.Enable1.Value = value); } }
            /// <summary>
            /// The setter commits two changes in one CommitMultipleChanges call: first the active
            /// signal path's ForceVbiasClipping set to true, then VBias1 set to the new value. The
            /// other setters that commit this way follow the same pattern.
            /// </summary>
            public double VBias { get { return InvokeServices.DoInvoke(() => _settings.VBias1.Value); } set { InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(new List<StatebaseChange>() { new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true), new ScalarChange(_settings.VBias1, value) }, false)); } }
            /// <summary>
            /// Read-only string form of the ADC test setting's display unit.
            /// </summary>
            public string Unit { get { return InvokeServices.DoInvoke(() => _settings.DisplayUnit.Value.GetUnitString()); } }
            public bool VBiasAutoOn { get { return InvokeServices.DoInvoke(() => _settings.AutoOn.Value); } set { InvokeServices.DoInvoke(() => _settings.AutoOn.Value = value); } }
            /// <summary>
            /// Writes EnableProtection together with a forced ForceVbiasClipping change, as the
            /// VBias setter does.
            /// </summary>
            public bool PinVoltageProtection { get { return InvokeServices.DoInvoke(() => _settings.EnableProtection.Value); } set { InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(new List<StatebaseChange>() { new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true), new ScalarChange(_settings.EnableProtection, value) }, false)); } }
            /// <summary>
            /// Maps to PositivePMax1 and is committed together with ForceVbiasClipping.
            /// </summary>
            public double PinVoltageMaximum { get { return InvokeServices.DoInvoke(() => _settings.PositivePMax1.Value); } set { InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(new List<StatebaseChange>() { new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true), new ScalarChange(_settings.PositivePMax1, value) }, false)); } }
            /// <summary>
            /// Maps to NegativePMax1 and is committed together with ForceVbiasClipping.
            /// </summary>
            public double PinVoltageMinimum { get { return InvokeServices.DoInvoke(() => _settings.NegativePMax1.Value); } set { InvokeServices.DoInvoke(() => OmManager.Instance.CommitMultipleChanges(new List<StatebaseChange>() { new ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping, true), new ScalarChange(_settings.NegativePMax1, value) }, false)); } }
        }

        /// <summary>
        /// Wraps an AnalogOutputConfigurationKind, keeping separate fields for the two channels.
        /// </summary>
        private class AnalogOutputConfigurationStepSettings : MarshalByRefObject, IAdvancedAnalogOutputSettings
        {
            private readonly AnalogOutputConfigurationKind _settings;
            public AnalogOutputConfigurationStepSettings(AnalogOutputConfigurationKind settings)
            {
                _settings = settings;
            }

            /// <summary>
            /// This is the same TrackCh1 flag that the start step's impedance setters force to
            /// true.
            /// </summary>
            public bool ConfigTrackCh1 { get { return InvokeServices.DoInvoke(() => _settings.TrackCh1.Value); } set { InvokeServices.DoInvoke(() => _settings.TrackCh1.Value = value); } }

            /// <summary>
            /// CheckRange first checks that the channel index fits a count of 2. After that,
            /// Channel1 maps to AnalogOutputConfiguration1 and any other index maps to
            /// AnalogOutputConfiguration2.
            /// </summary>
            public AnalogBalancedOutputConfigurationType GetConfiguration(OutputChannelIndex ch)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange((int)ch, 2);
                    if (ch == OutputChannelIndex.Channel1)
                        return _settings.AnalogOutputConfiguration1.Value;
                    return _settings.AnalogOutputConfiguration2.Value;
                });
            }
            /// <summary>
            /// Uses the same range check and channel mapping as GetConfiguration.
            /// </summary>
            public void SetConfiguration(OutputChannelIndex ch, AnalogBalancedOutputConfigurationType config)
            {
                InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange((int)ch, 2);
                    if (ch == OutputChannelIndex.Channel1)
                        _settings.AnalogOutputConfiguration1.Value = config;
                    else
                        _settings.AnalogOutputConfiguration2.Value = config;
                });
            }
            /// <summary>
            /// Range-checked like GetConfiguration. Channel1 reads Channel1Invert; any other index
            /// reads Channel2Invert.
            /// </summary>
            public bool GetChannelInvert(OutputChannelIndex ch)
            {
                return InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange((int)ch, 2);
                    if (ch == OutputChannelIndex.Channel1)
                        return _settings.Channel1Invert.Value;
                    else
                        return _settings.Channel2Invert.Value;
                });
            }
            /// <summary>
            /// Writes the invert flag using the same check and mapping as GetChannelInvert.
            /// </summary>
            public void SetChannelInvert(OutputChannelIndex ch, bool invert)
            {
                InvokeServices.DoInvoke(() =>
                {
                    UserModelUtils.CheckRange((int)ch, 2);
                    if (ch == OutputChannelIndex.Channel1)
                        _settings.Channel1Invert.Value = invert;
                    else
                        _settings.Channel2Invert.Value = invert;
                });
            }
        }
    }

    /// <summary>
    /// Stop step: it only passes its step kind and collection to the base class.
    /// </summary>
    internal class StopAnalogSineWaveGeneratorStep : BaseSequenceStep<StopAnalogSineGeneratorStepKind>, IStopAnalogSineWaveGeneratorStep
    {
        public StopAnalogSineWaveGeneratorStep(StopAnalogSineGeneratorStepKind step, SequenceStepCollectionKind stepCollection) : base(step, stepCollection)
        {
        }
    }

    /// <summary>
    /// Enable step: it only passes its step kind and collection to the base class.
    /// </summary>
    internal class EnableGeneratorStep : BaseSequenceStep<EnableGeneratorStepKind>, IEnableGeneratorStep
    {
        public EnableGeneratorStep(EnableGeneratorStepKind step, SequenceStepCollectionKind stepCollection) : base(step, stepCollection)
        {
        }
    }
}
