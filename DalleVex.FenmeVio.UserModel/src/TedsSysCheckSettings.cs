/*
 * Runs the TEDS system check for one input channel through SysCheck2. SetReferenceValuesWithResult
 * and PerformSysCheckWithResult resolve the TEDS module from the current connection settings. Each
 * then hands SysCheck2 a SysCheckLevelMeasurer that reads settled frequency and level from the
 * setup's analog input. Both run inside a blocking action whose captured exception is rethrown
 * afterwards. After a successful check, the TEDS sensitivity is pushed through the shared
 * TedsCalibrationSettings when any input is acoustic. MaybeThrowSysCheckException turns result
 * codes into exceptions, and TedsSysCheckResults exposes the pass flag and reference or measured
 * values by field name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Core;
using DalleVex.Common;
using DalleVex.TEDS;
using System.Linq;

using DalleVex.Om.StatebaseServices;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
    public class TedsSysCheckSettings : MarshalByRefObject, ITedsSysCheck, ITedsConnectionSettings
    {
        /// <summary>
        /// Each Run first waits up to 10 seconds for the measured frequency to match the generator
        /// frequency, then takes one level reading and converts it to dBr.
        /// </summary>
        private class SysCheckLevelMeasurer : ISysCheckLevelMeasurer
        {
            private readonly SignalPathSetupContext _setup;
            private readonly int _measuredChannel;
            private readonly MeasurementProgressEventHandler _progress;
            public SysCheckLevelMeasurer(SignalPathSetupContext setup, int measuredChannel, MeasurementProgressEventHandler progress)
            {
                _setup = setup;
                _measuredChannel = measuredChannel;
                _progress = progress;
            }
            /// <summary>
            /// The loop always takes at least one frequency reading and stops on a match or once
            /// more than 10 s have passed. Progress is based on elapsed time, not on the percent
            /// that the reading reports. For example, 2500 ms gives 100 * 2500 / 10000 = 25%.
            /// </summary>
            public SysCheck2.SysCheckResultCode Run(double genFreq, out double measuredFreq, out double measuredLevel)
            {
                int inputIndex = _setup.AnalogInputIndex.Value;
                Stopwatch sw = new Stopwatch();
                sw.Start();
                bool freqOK;
                do
                {
                    double[] tempFreqs = _setup.GetSettledFrequencyReadings(inputIndex, (double percent, string message) =>
                    {
                        // Allow up to 10 seconds since it is possible the signal is very low
                        _progress(100.0 * sw.ElapsedMilliseconds / 10000.0, ResourceService.ToResourceString(StatusMessage.MeasuringInputConnectivity));
                    }, false);
                    // Only the channel set by MeasuredChannelSetting is compared; the readings of
                    // the other channels are ignored.
                    measuredFreq = tempFreqs[_measuredChannel];
                    // The 0.03 tolerance applies in whatever sense NumUtil.FuzzyIsSame gives it.
                    freqOK = NumUtil.FuzzyIsSame(measuredFreq, genFreq, 0.03);
                } while (!freqOK && sw.ElapsedMilliseconds <= 10000);
                // The loop exits only on a match or a timeout, so this branch is the timeout case.
                // No level is read, and measuredLevel is set to NaN to satisfy the out parameter.
                if (!freqOK && sw.ElapsedMilliseconds > 10000)
                {
                    measuredLevel = double.NaN;
                    return SysCheck2.SysCheckResultCode.FrequencyMismatch;
                }
                // Now get the level
                double[] tempLevels = _setup.GetSettledLevelReadings(inputIndex, (double p, string m) =>
                {
                    // During the level reading, progress is reported as a fixed 75%.
                    _progress(75.0, ResourceService.ToResourceString(StatusMessage.MeasuringInputConnectivity));
                });

                // Convert the level to level, taking sensitivity into account if not voltage input
                var connectorSettings = _setup.InputSettings[_setup.AnalogInputIndex.Value];
                measuredLevel = tempLevels[_measuredChannel];
                // For acoustic inputs, the reading is multiplied by the channel's sensitivity
                // before conversion, and the product is treated as volts. For example, a reading
                // of 2.0 with sensitivity 0.05 becomes 0.1 V.
                if (connectorSettings.AcousticInputs.Value)
                {
                    measuredLevel = measuredLevel * connectorSettings.Channels[_measuredChannel].Sensitivity.Sensitivity.Value;
                }
                // The conversion from V to dBr uses the measurement context's unit references, so
                // the result depends on the dBr reference set there.
                measuredLevel = UnitServices.ConvertTo(((MeasurementContextKind)_setup).UnitReferences.Value, measuredLevel, Unit.V, Unit.dBr);

                // A conversion that yields NaN is reported as a voltage mismatch, not as success.
                if (double.IsNaN(measuredLevel))
                {
                    return SysCheck2.SysCheckResultCode.VoltageMismatch;
                }
                return SysCheck2.SysCheckResultCode.Success;
            }
        }

        private readonly SignalPathSetupContext _setup;
        /// <summary>
        /// This shared calibration instance receives the sensitivity after a successful check, and
        /// its own input-index callback decides which input is written.
        /// </summary>
        private readonly TedsCalibrationSettings _tedsSettings;
        public EnumSetting<TedsInterfaceType> TedsInterfaceSetting { get; private set; }
        public EnumSetting<TransducerTedsChannel> TedsSourceChannelSetting { get; private set; }
        public IntSetting TedsMicChannelSetting { get; private set; }
        public InputChannelSetting MeasuredChannelSetting { get; private set; }
        public EnumSetting<TedsSysCheckAcceptanceLevel> AcceptanceLevelSetting { get; private set; }

        internal TedsSysCheckSettings(SignalPathSetupContext setup, TedsCalibrationSettings tedsSettings)
        {
            _setup = setup;
            _tedsSettings = tedsSettings;
            TedsInterfaceSetting = new EnumSetting<TedsInterfaceType>(setup.TedsInterface);
            TedsSourceChannelSetting = new EnumSetting<TransducerTedsChannel>(setup.TedsSourceChannel);
            TedsMicChannelSetting = new MinMaxIntSetting(setup.TedsMicChannel, setup.TedsMicChannel.Min,
                setup.TedsMicChannel.Max);
            // The value of this setting is the channel index that the level measurer reads. It is
            // bound to the setup's SysCheckMicChannel variable on the analog input.
            MeasuredChannelSetting = new InputChannelSetting(
                setup.SysCheckMicChannel, setup.GetInputVars, setup.AnalogInputIndex, SpecialInputChannel.NotSpecial);
            AcceptanceLevelSetting = new EnumSetting<TedsSysCheckAcceptanceLevel>(setup.SysCheckAcceptanceLevel);
        }

        #region ITedsConnectionSettings implementation
        public TedsInterfaceType Interface
        {
            get => TedsInterfaceSetting.Value;
            set => TedsInterfaceSetting.Value = value;
        }

        public TransducerTedsChannel Source
        {
            get => TedsSourceChannelSetting.Value;
            set => TedsSourceChannelSetting.Value = value;
        }

        public int MicrophoneId
        {
            get => TedsMicChannelSetting.Value;
            set => TedsMicChannelSetting.Value = value;
        }
        #endregion                                  // ITedsConnectionSettings implementation

        public InputChannelIndex MeasuredChannel
        {
            // The setting stores a plain int, and this property casts it to and from
            // InputChannelIndex.
            get => (InputChannelIndex)MeasuredChannelSetting.Value;
            set => MeasuredChannelSetting.Value = (int)value;
        }

        public TedsSysCheckAcceptanceLevel AcceptanceLevel
        {
            get => AcceptanceLevelSetting.Value;
            set => AcceptanceLevelSetting.Value = value;
        }

        #region ITedsSysCheck specific
        /// <summary>
        /// The blocking-action delegate assigns ret, and ret is read only after Start returns. The
        /// method returns null unless the delegate has assigned it by then.
        /// </summary>
        public SysCheckResult SetReferenceValuesWithResult()
        {
            SysCheckResult ret = null;
            InvokeServices.DoInvoke(() =>
            {
                ITedsDataModule teds = TedsManager.GetModule(Interface, Source, MicrophoneId);

                using (var sysCheckBlockingAction = BlockingActionFactory.CreateBlockingAction(progress =>
                {
                    var sysCheckLevelMeasurer = new SysCheckLevelMeasurer(_setup, MeasuredChannelSetting.Value, progress);
                    ret = SysCheck2.MakeSysCheckReference(teds, sysCheckLevelMeasurer);
               },                                   // blocking action
                    true))
                {
                    sysCheckBlockingAction.Start();
                    // An exception raised inside the action is rethrown here, so it reaches
                    // DoInvoke instead of being lost.
                    if (sysCheckBlockingAction.Exception != null)
                    {
                        throw sysCheckBlockingAction.Exception;
                    }
                }
            });
            return ret;
        }

        public void SetReferenceValues()
        {
            // References are required here: MissingValues throws because errorOnMissingRefs is
            // true.
            MaybeThrowSysCheckException(SetReferenceValuesWithResult().Code, true);
        }

        /// <summary>
        /// Success and BadTEDSHeader return quietly. MissingValues returns quietly only when
        /// errorOnMissingRefs is false. Every other code, including unknown ones, throws, either
        /// with SysCheck2 message text or as an APError. Both callers in this class pass true.
        /// </summary>
        public static void MaybeThrowSysCheckException(SysCheck2.SysCheckResultCode code, bool errorOnMissingRefs)
        {
            switch (code)
            {
                case SysCheck2.SysCheckResultCode.Success:          // Fall through...
                case SysCheck2.SysCheckResultCode.BadTEDSHeader:
                    // Allow these silently...
                    break;
                case SysCheck2.SysCheckResultCode.Exception:
                    throw new Exception(SysCheck2.SysCheckMicNotFound);
                case SysCheck2.SysCheckResultCode.ErrorReadingTEDS:     // Fall through...
                case SysCheck2.SysCheckResultCode.Failure:
                    throw new Exception(SysCheck2.SysCheckCommandError);
                case SysCheck2.SysCheckResultCode.MissingValues:
                    if (errorOnMissingRefs)
                    {
                        // The text "Refs" is formatted into the missing-value message.
                        throw new Exception(string.Format(SysCheck2.SysCheckMissingValueError, "Refs"));
                    }
                    break;
                case SysCheck2.SysCheckResultCode.FrequencyMismatch:
                    throw ApiExtensions.MakeException(APError.TedsSysCheckFreqMismatch);
                case SysCheck2.SysCheckResultCode.VoltageMismatch:
                    throw ApiExtensions.MakeException(APError.TedsSysCheckVoltageMismatch);
                case SysCheck2.SysCheckResultCode.BadDataFormat:            // Fall through...
                default:
                    throw ApiExtensions.MakeException(APError.TedsSysCheckFailed);
            }
        }

        public SysCheckResult PerformSysCheckWithResult()
        {
            return InvokeServices.DoInvoke(() =>
            {
                // ret starts as an empty result so that ret.Code can be read after the action,
                // even if the delegate never assigns it.
                SysCheckResult ret = new SysCheckResult();
                ITedsDataModule teds = TedsManager.GetModule(Interface, Source, MicrophoneId);
                using (var sysCheckBlockingAction = BlockingActionFactory.CreateBlockingAction(progress =>
                {
                    var sysCheckLevelMeasurer = new SysCheckLevelMeasurer(_setup, MeasuredChannelSetting.Value, progress);
                    ret = SysCheck2.RunSysCheck(teds, AcceptanceLevel, sysCheckLevelMeasurer);
                },                                   // blocking action
                    true))
                {
                    sysCheckBlockingAction.Start();
                    if (sysCheckBlockingAction.Exception != null)
                    {
                        throw sysCheckBlockingAction.Exception;
                    }

                    // Sensitivity is applied only on Success; any other code leaves the statebase
                    // unchanged.
                    if (ret.Code == SysCheck2.SysCheckResultCode.Success)
                    {
                        // Promote values for the ones the user model is interesting
                        var tabularData = ret.AcquireResult;
                        // The acquire result from the check is reduced with the same code that
                        // Read uses. A missing serial number or sensitivity therefore throws at
                        // this point.
                        var calletr = TedsCalibrationSettings.CreateTedsDataObject(tabularData);

                        // The test looks at every input in the setup, not only the measured one.
                        // If any input has acoustic inputs enabled, the sensitivity is applied.
                        bool isVoltageInput = !_setup.InputSettings.Any(i => i.AcousticInputs.Value);
                        if (!isVoltageInput)
                        {
                            // The sensitivity goes to MeasuredChannel on the input chosen by the
                            // calibration settings' index callback.
                            _tedsSettings.ApplyToSensitivity(calletr, MeasuredChannel);
                        }
                    }
                }
                return ret;
            });
        }

        /// <summary>
        /// Passed is true only for Success. BadTEDSHeader gives Passed false without an exception.
        /// No values are attached, so both value getters on the result return NaN.
        /// </summary>
        public ITedsSysCheckResults PerformSysCheck()
        {
            SysCheckResult result = PerformSysCheckWithResult();
            MaybeThrowSysCheckException(result.Code, true);
            return new TedsSysCheckResults(result.Code == SysCheck2.SysCheckResultCode.Success, null);
        }

        public ITedsSysCheckReferenceValues GetReferenceValues()
        {
            return InvokeServices.DoInvoke(() =>
            {
                ITedsDataModule teds = TedsManager.GetModule(Interface, Source, MicrophoneId);
                // Passing true asks SysCheckRunner for reference values only. Passed is always
                // false on this object.
                return new TedsSysCheckResults(false, SysCheckRunner.ReadSysCheckValues(teds, true));
            });
        }

        public void Dispose()
        {
            TedsInterfaceSetting?.Dispose();
            TedsInterfaceSetting = null;

            TedsSourceChannelSetting?.Dispose();
            TedsSourceChannelSetting = null;

            TedsMicChannelSetting?.Dispose();
            TedsMicChannelSetting = null;

            MeasuredChannelSetting?.Dispose();
            MeasuredChannelSetting = null;

            AcceptanceLevelSetting?.Dispose();
            AcceptanceLevelSetting = null;
        }

        /// <summary>
        /// One immutable object serves as both the check result and the reference-value view. When
        /// _values is null, every lookup returns NaN.
        /// </summary>
        private class TedsSysCheckResults : MarshalByRefObject, ITedsSysCheckResults, ITedsSysCheckReferenceValues
        {
            private readonly IEnumerable<SysCheckValue> _values;

            public TedsSysCheckResults(bool passed, IEnumerable<SysCheckValue> values)
            {
                Passed = passed;
                _values = values;
            }

            /// <summary>
            /// Gets a list of available values for <see cref="ITedsSysCheckReferenceValues.GetReferenceValue" />,
            ///  <see cref="ITedsSysCheckResults.GetReferenceValue" /> or/and
            /// <see cref="ITedsSysCheckResults.GetMeasuredValue" /> methods.
            /// </summary>
            public string[] FieldNames
            {
                // Lists the names of all SysCheckField values, whether or not _values holds an
                // entry for them.
                get
                {
                    var fieldNames = new List<string>();
                    foreach (var f in CachedEnum<SysCheckField>.Values)
                    {
                        fieldNames.Add(f.GetFieldName());
                    }

                    return fieldNames.ToArray();
                }
            }

            /// <summary>
            /// Returns the first entry whose reference flag matches, whose field name equals
            /// fieldName ignoring case, and whose text parses as a number. Entries that do not
            /// parse, such as an empty string, are skipped, and the search moves on. Unlike
            /// CreateTedsDataObject, this parse uses the current culture.
            /// </summary>
            private double ParseValue(string fieldName, bool isReference)
            {
                if (_values == null)
                {
                    return double.NaN;
                }

                foreach (var value in _values)
                {
                    string sValue = value.Value;
                    double dValue;
                    if ((value.IsReference == isReference) &&
                        value.ValueType.GetFieldName().Equals(fieldName, StringComparison.InvariantCultureIgnoreCase) &&
                        double.TryParse(sValue, out dValue))
                    {
                        return dValue;
                    }
                }
                return double.NaN;
            }

            /// <summary>The reference value for the specified <paramref name="fieldName" /> or NaN if the reference value is not
            /// available.
            /// </summary>
            /// <param name="fieldName">A valid value from <see cref="ITedsSysCheckReferenceValues.FieldNames" />.</param>
            public double GetReferenceValue(String fieldName)
            {
                return InvokeServices.DoInvoke(() => _values == null ? double.NaN : ParseValue(fieldName, true));
            }

            /// <summary>The measured value for the specified <paramref name="fieldName" /> or NaN if the measured value is not
            /// available.
            /// </summary>
            /// <param name="fieldName">A valid value from <see cref="ITedsSysCheckReferenceValues.FieldNames" />.</param>
            public double GetMeasuredValue(String fieldName)
            {
                return InvokeServices.DoInvoke(() => _values == null ? double.NaN : ParseValue(fieldName, false));
            }

            /// <summary>Whether the last sys check passed.
            /// </summary>
            public bool Passed { get; }
        }
        #endregion
    }
}
