/*
 * Presents a bench-mode state object to the API layer. The constructor wraps the BenchModeKind,
 * its visibility variables and its fault-message variables in collection and setting objects, and
 * most public members forward reads, writes and events to those. The setup measurement, generator,
 * input ranges and regulation meters are all reached through the first signal path held by the
 * SignalPathManager; that path's first measurement is cast to SignalPathSetupMeasurement. Settled
 * meter readings check a configuration for duplicates, run it through the bench mode, and unpack
 * the interleaved readings into one result per input and meter. Dispose nulls the state reference
 * and disposes and nulls the owned objects, so members that use them can't be called afterwards.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using System;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Facade;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel.BenchMode
{
    public partial class BenchMode : MarshalByRefObject, IBenchMode, IDisposable, IRegulationMeters
    {
        /// <summary>
        /// Built from benchMode.SignalPaths. SetupContext, Setup, GetMeasurement and
        /// ActiveSignalPath all resolve through it.
        /// </summary>
        private SignalPathManager _signalPathMgr;
        /// <summary>
        /// State object that the forwarding members read; Dispose sets it to null.
        /// </summary>
        private FenmeVio.State.Statebase.Statevars.Concrete.BenchModeKind _benchMode;
        /// <summary>
        /// Fault-message state variables. A value of ResourceString.None means there is no fault
        /// text, as AtaFaultMessage shows.
        /// </summary>
        private readonly IEnumKind_ReadOnly<ResourceString> _ataFaultMessage;
        private readonly IEnumKind_ReadOnly<ResourceString> _torusInputFaultMessage;
        private readonly IEnumKind_ReadOnly<ResourceString> _torusOutputFaultMessage;
        private readonly IEnumKind_ReadOnly<ResourceString> _velesOutputFaultMessage;
        private readonly IEnumKind_ReadOnly<ResourceString> _velesInputFaultMessage;


        /// <summary>
        /// Wraps benchMode.IOSettingsVisible; SignalPathSettingsVisible reads and writes through
        /// it.
        /// </summary>
        public BoolSetting IoVisibleSetting { get; private set; }

        /// <summary>
        /// Wraps benchMode.GeneratorSettingsVisible; GeneratorAnalyzerSettingsVisible reads and
        /// writes through it.
        /// </summary>
        public BoolSetting GenAnalyzerVisibleSetting { get; private set; }
        
        public BenchModeMeasurementCollection MeasurementCollection { get; private set; }
        public BenchModeMeterCollection MeterCollection { get; private set; }
        public BenchModeMonitorCollection MonitorCollection { get; }

        public BenchModeAnalyzer AnalyzerSettings { get; private set; }

        internal BenchMode(FenmeVio.State.Statebase.Statevars.Concrete.BenchModeKind benchMode, IBoolKind_ReadWrite monitorsEnabled,
                           ScopeMonitorModel scopeModel, FftMonitorModel fftModel,
                           IEnumKind_ReadOnly<ResourceString> ataFaultMessage,
                           IEnumKind_ReadOnly<ResourceString> torusInputFaultMessage,
                           IEnumKind_ReadOnly<ResourceString> torusOutputFaultMessage,
                           IEnumKind_ReadOnly<ResourceString> velesOutFaultMessage,
                           IEnumKind_ReadOnly<ResourceString> velesInFaultMessage)
        {
            _benchMode = benchMode;

            MonitorCollection = new BenchModeMonitorCollection(benchMode, scopeModel, fftModel);
            // GetSignalPathNumChs is passed as a callback and reads through _signalPathMgr, which
            // is assigned only on the next line.
            MeterCollection = new BenchModeMeterCollection(benchMode, monitorsEnabled, GetSignalPathNumChs);
            _signalPathMgr = new SignalPathManager(benchMode.SignalPaths);
            AnalyzerSettings = new BenchModeAnalyzer(benchMode);

            // SignalPathSetup is a property, so its current value is evaluated and passed here.
            // That evaluation needs _signalPathMgr, created above, and resolves signal path 0's
            // first measurement.
            MeasurementCollection = new BenchModeMeasurementCollection(benchMode, SignalPathSetup);

            IoVisibleSetting = new BoolSetting(benchMode.IOSettingsVisible);
            GenAnalyzerVisibleSetting = new BoolSetting(benchMode.GeneratorSettingsVisible);
            _ataFaultMessage = ataFaultMessage;
            _torusInputFaultMessage = torusInputFaultMessage;
            _torusOutputFaultMessage = torusOutputFaultMessage;
            _velesOutputFaultMessage = velesOutFaultMessage;
            _velesInputFaultMessage = velesInFaultMessage;
        }

        /// <summary>
        /// Builds a new list on each read. It holds the two visibility variables, then the
        /// effective-connector and acoustic-input variables of each input setting, so two input
        /// settings give six entries. The inputs are taken from the active setup at the time of the
        /// read.
        /// </summary>
        public System.Collections.Generic.IEnumerable<System.ComponentModel.INotifyPropertyChanged> ObserveVariables
        {
            get
            {
                var pcs = new System.Collections.Generic.List<System.ComponentModel.INotifyPropertyChanged>()
                    {_benchMode.IOSettingsVisible, _benchMode.GeneratorSettingsVisible};
                foreach (var inputSettingKind in SetupContext.InputSettings)
                {
                    pcs.Add(inputSettingKind.EffectiveInputConnector);
                    pcs.Add(inputSettingKind.AcousticInputs);
                }
                return pcs;
            }
        }

        /// <summary>
        /// Callback for MeterCollection: the channel count of an input is its NumTraces value in
        /// the active setup context.
        /// </summary>
        private int GetSignalPathNumChs(int inputIndex)
        {
            return SetupContext.InputSettings[inputIndex].NumTraces.Value;
        }

        /// <summary>
        /// Resolved again on each access, so it follows whichever signal path the manager reports
        /// as active.
        /// </summary>
        public FenmeVio.State.Statebase.Statevars.Concrete.SignalPathSetupContext SetupContext
            => _signalPathMgr.ActiveSignalPath.SignalPathRecord.SignalPathSetup;

        /// <summary>
        /// Handlers attach straight to the fault-message variable's ValueChanged event.
        /// </summary>
        public event EventHandler AtaFaultMessageChanged
        {
            add => _ataFaultMessage.ValueChanged += value;
            remove => _ataFaultMessage.ValueChanged -= value;
        }

        /// <summary>
        /// ResourceString.None maps to an empty string; any other value is looked up through
        /// ResourceService.
        /// </summary>
        public string AtaFaultMessage
        {
            get
            {
                ResourceString fm = _ataFaultMessage.Value;
                return (fm != ResourceString.None) ? ResourceService.GetString(fm) : string.Empty;
            }
        }


        /// <summary>
        /// The same object as Setup, typed as the concrete measurement class.
        /// </summary>
        public SignalPathSetupMeasurement SignalPathSetup => (SignalPathSetupMeasurement)Setup;

        #region IBenchMode implementation

        /// <summary>
        /// Stored as the integer ActiveDisplayIndex: the getter casts it to the enum and the setter
        /// stores the enum's integer value. This property and ActiveDisplayIndex therefore share
        /// one variable.
        /// </summary>
        public BenchModeMeasurementType ActiveMeasurement
        {
            get => InvokeServices.DoInvoke(() => (BenchModeMeasurementType)_benchMode.ActiveDisplayIndex.Value);
            set => InvokeServices.DoInvoke(() => _benchMode.ActiveDisplayIndex.Value = (int)value);
        }

        /// <summary>
        /// Takes measurement proxy 0 of signal path 0 and casts the result of GetMeasurement(true).
        /// Any other measurement type at that slot makes the cast throw InvalidCastException.
        /// </summary>
        public IBenchModeSignalPathSettings Setup
        {
            get => InvokeServices.DoInvoke(() => (SignalPathSetupMeasurement)_signalPathMgr[0].GetMeasurementProxy(0).GetMeasurement(true));
        }

        public IAnalogInputRanges AnalogInputRanges => SignalPathSetup.AnalogInputRanges;


        /// <summary>
        /// Always index 0 of the manager, while SetupContext goes through the manager's
        /// ActiveSignalPath property.
        /// </summary>
        internal SignalPathProxy ActiveSignalPath => _signalPathMgr[0];

        /// <summary>
        /// Searches signal path 0's measurement items in order and returns the first whose type
        /// matches. No match throws InternalError.
        /// </summary>
        internal Measurements.BaseMeasurement GetMeasurement(MeasurementType t)
        {
            foreach (MeasurementContextItemProxy mit in _signalPathMgr[0].MeasurementCollection.MeasurementContextItems)
            {
                if (mit.MeasurementType == t)
                {
                    return mit.GetMeasurement(true);
                }
            }
            throw new InternalError(@"Invalid measurement, not in signal path");
        }

        public bool IsIdle => InvokeServices.DoInvoke(() => _benchMode.IsIdle);

        public bool IsRunning(BenchTestFunction function) => InvokeServices.DoInvoke(() => _benchMode.IsRunning(function));
        /// <summary>
        /// Handlers attach straight to the bench mode's own IsRunningChanged event.
        /// </summary>
        public event EventHandler IsRunningChanged
        {
            add { _benchMode.IsRunningChanged += value; }
            remove { _benchMode.IsRunningChanged -= value; }
        }

        public bool IsGeneratorSettingEnabled(GeneratorSettingType setting)
        {
            return InvokeServices.DoInvoke(() => _benchMode.IsGeneratorSettingEnabled(setting));
        }

        public bool SignalPathSettingsVisible
        {
            get => IoVisibleSetting.Value;
            set => IoVisibleSetting.Value = value;
        }

        public IBenchModeGenerator Generator => InvokeServices.DoInvoke(() => SignalPathSetup.SpsGenerator);

        public IBenchModeAnalyzer Analyzer => AnalyzerSettings;

        public IBenchModeMeasurementCollection Measurements => MeasurementCollection;

        public IBenchModeMeterCollection Meters => MeterCollection;

        public IBenchModeMonitorCollection Monitors => MonitorCollection;

        /// <summary>
        /// Returns an empty MeterSettlingConfig for the caller to fill and pass to
        /// GetSettledMeterReadings.
        /// </summary>
        public IMeterSettlingConfiguration CreateSettlingConfiguration()
        {
            return new MeterSettlingConfig();
        }

        /// <summary>
        /// Works in two phases. First the configuration is copied into a
        /// SettlingMeterInfoCollection keyed by channel index and meter type. Then, only when the
        /// bench mode is idle, one settled reading is taken and split into one SettledResult per
        /// input and meter type. Any path that leaves no results, including a bench mode that is
        /// not idle, throws SettledMeter_NoResults.
        /// </summary>
        public ISettledResultCollection GetSettledMeterReadings(IMeterSettlingConfiguration config)
        {
            return InvokeServices.DoInvoke(() =>
            {
                var info = new SettlingMeterInfoCollection();
                for (int ii = 0; ii < config.Count; ii++)
                {
                    int ch = config.GetInput(ii).ToIndex();
                    var meterType = config.GetMeterType(ii);
                    // Two entries with the same channel index and meter type are rejected with
                    // Meter_AlreadyIncluded rather than merged.
                    if (info.Contains(ch, meterType))
                    {
                        throw ApiExtensions.MakeException(APError.Meter_AlreadyIncluded);
                    }
                    info.Add(ch, meterType);
                }

                var ret = new System.Collections.Generic.List<ISettledResult>();
                if (_benchMode.IsIdle)
                {
                    OutputDomain od = SetupContext.OutputDomain.Value;
                    // Progress reports are dropped through an empty callback.
                    var progress = new Action(DoNotReportProgress);
                    var sevs = _benchMode.MakeSettledReading(info, progress, true);
                    foreach (Om.RealTime.TimeDomainFilters.SettledValues sev in sevs)
                    {
                        InputDomain input = SetupContext.InputSettings[sev.InputIndex].InputDomain.Value;
                        // The meter types for this input in the info collection's order; ii is a
                        // meter's slot within each channel's group of readings.
                        SettlingMeterType[] meterTypes = info.MetersByInput(sev.InputIndex);
                        for (int ii = 0; ii < meterTypes.Length; ++ii)
                        {
                            var meterType = meterTypes[ii];
                            // The channel count comes from the reading's channel count and the
                            // meter type, so it can differ between meter types of one input.
                            int numChs = Om.RealTime.TimeDomainSettlingParams.GetMeterChannelCount(sev.NumChs, meterType);
                            var readings = new double[numChs];
                            var settlingStates = new SettlerState[numChs];
                            for (int jj = 0; jj < numChs; ++jj)
                            {
                                // Readings are interleaved by channel, with one slot per meter
                                // type of the input. With two meter types, channel 1 of the second
                                // meter (jj = 1, ii = 1) reads element 2*1+1 = 3, after ch0/m0,
                                // ch0/m1 and ch1/m0.
                                int ch = meterTypes.Length * jj;
                                readings[jj] = sev.Readings[ch + ii];
                                settlingStates[jj] = sev.State[ch + ii];
                            }
                            AxisDataType axis = meterType.LookupDataAxis();
                            // The unit depends on the meter's data axis, its channel count, the
                            // input's domain, and the output domain read before the loop.
                            Unit unit = SetupContext.GetAxisDataBaseUnit(axis, numChs, input, od);
                            ret.Add(new SettledResult(sev.InputIndex, meterType, settlingStates, readings,
                                                      unit, SetupContext.UnitReferences.Value));
                        }
                    }
                }

                if (ret.Count == 0)
                {
                    throw ApiExtensions.MakeException(APError.SettledMeter_NoResults);
                }
                return new SettledResultCollection(ret);
            });
        }

        /// <summary>
        /// Places every given meter type on InputA and passes the result to the configuration
        /// overload. MeterSettlingConfig.Add drops repeats, so a type listed twice is measured
        /// once.
        /// </summary>
        public ISettledResultCollection GetSettledMeterReadings(params SettlingMeterType[] meterTypes)
        {
            return InvokeServices.DoInvoke(() =>
            {
                var config = new MeterSettlingConfig();
                foreach (var meterType in meterTypes)
                {
                    config.Add(TelviRixInputSelection.InputA, meterType);
                }
                return GetSettledMeterReadings(config);
            });
        }

        private static void DoNotReportProgress()
        {
        }

        public bool GeneratorAnalyzerSettingsVisible
        {
            get => GenAnalyzerVisibleSetting.Value;
            set => GenAnalyzerVisibleSetting.Value = value;
        }

        /// <summary>
        /// SetupContext is resolved separately on add and on remove. Both reach the same
        /// GeneratorType variable only while the active setup is unchanged.
        /// </summary>
        public event EventHandler GeneratorTypeChanged
        {
            add
            {
                SetupContext.Generator.GeneratorType.ValueChanged += value;
            }
            remove
            {
                SetupContext.Generator.GeneratorType.ValueChanged -= value;
            }
        }

        /// <summary>
        /// Clears _benchMode first, then disposes and nulls the meter collection, the signal path
        /// manager, both visibility settings, the analyzer and the measurement collection.
        /// </summary>
        public void Dispose()
        {
            _benchMode = null;
            MeterCollection.Dispose();
            MeterCollection = null;
            _signalPathMgr.Dispose();
            _signalPathMgr = null;
            IoVisibleSetting?.Dispose();
            IoVisibleSetting = null;
            GenAnalyzerVisibleSetting?.Dispose();
            GenAnalyzerVisibleSetting = null;
            AnalyzerSettings.Dispose();
            AnalyzerSettings = null;
            MeasurementCollection.Dispose();
            MeasurementCollection = null;
        }

        #endregion

        #region IRegulationMeters implementation

        /// <summary>
        /// Both regulation meters come from the setup measurement, selected by input index.
        /// </summary>
        public IInternalMeter LevelMeterForRegulation(int inputIndex) => SignalPathSetup.LevelMeterForRegulation(inputIndex);

        public IInternalMeter FreqMeterForRegulation(int inputIndex) => SignalPathSetup.FreqMeterForRegulation(inputIndex);

        #endregion IRegulationMeters implementation

        /// <summary>
        /// Reads and writes the same variable as ActiveMeasurement, but directly as an integer and
        /// not through InvokeServices.DoInvoke.
        /// </summary>
        public int ActiveDisplayIndex
        {
            get => _benchMode.ActiveDisplayIndex.Value;
            set => _benchMode.ActiveDisplayIndex.Value = value;
        }

        /// <summary>
        /// Handlers attach to that variable's ValueChanged event, so they fire for changes made
        /// through either property.
        /// </summary>
        public event EventHandler ActiveDisplayIndexChanged
        {
            add => _benchMode.ActiveDisplayIndex.ValueChanged += value;
            remove => _benchMode.ActiveDisplayIndex.ValueChanged -= value;
        }

        public string GetFunctionOptionRequirement(BenchTestFunction func)
        {
            return _benchMode.GetFunctionOptionRequirement(func);
        }
    }
}
