/*
 * Exposes a continuous chirp sweep bench measurement as a user-model object. Settings come from a
 * ChirpBaseSettings built over the shared chirp state, and generator controls come from a
 * ContinuousSweepGenerator over that same state. Each result graph is fetched from the base class
 * by result type and cast to its interface. Added-mass and correction-curve measurement and the
 * running state are delegates supplied by the creator, so this class runs no measurement steps
 * itself. Dispose releases the settings and generator and clears the delegates, so members that
 * read them must not be called afterwards.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.Common;


namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class ContinuousSweepAnalyzer : BenchModeMeasurementBase, IContinuousSweep, IAcousticResponse
    {
        /// <summary>
        /// These delegates are supplied at construction, run whatever the creator passed in, and
        /// are set to null in Dispose.
        /// </summary>
        private Action _measureAddedMass;
        private Action _measureCorrectionCurve;
        private Func<bool> _isRunning;
        private IEnumKind_ReadOnly<APWarning> _warning;

        /// <summary>
        /// Settings and generator are both built from the same chirpSettings, so they edit one
        /// shared state. The results collection goes to the settings, which is why Results reads
        /// Settings.ResultList. startGeneratorSilently is optional and is passed straight to the
        /// base class.
        /// </summary>
        internal ContinuousSweepAnalyzer(SignalPathSetupContext setup, ChirpBaseSettingsKind chirpSettings,
            Action activateMeasurement, Action<bool> startMeasurement, Action startGenerator,
            Action measureAddedMass, Action measureCorrectionCurve, ResultCollection results,
            Func<bool> isRunning, BenchTestFunction function, Action startGeneratorSilently = null)
            : base(activateMeasurement, startMeasurement, startGenerator, function, startGeneratorSilently)
        {
            _measureAddedMass = measureAddedMass;
            _measureCorrectionCurve = measureCorrectionCurve;
            _isRunning = isRunning;
            Settings = new ChirpBaseSettings(chirpSettings, setup, results);
            ChirpGenerator = new ContinuousSweepGenerator(setup, chirpSettings);
            // Only the warning enum reference is kept here; HasWarnings and Warnings read its
            // current value each time they are asked.
            _warning = chirpSettings.AnalyzeWarning;
        }

        /// <summary>
        /// Measures Added Mass with the started measurement
        /// </summary>
        public void MeasureAddedMass()
        {
            // Calls the delegate directly; after Dispose the field is null, so this would throw
            // NullReferenceException.
            _measureAddedMass();
        }

        /// <summary>
        /// Measures the Correction Curve with the started measurement
        /// </summary>
        public void MeasureCorrectionCurve()
        {
            _measureCorrectionCurve();
        }

        /// <summary>
        /// The private setters exist so Dispose can clear these properties; they are assigned once,
        /// in the constructor.
        /// </summary>
        public ChirpBaseSettings Settings { get; private set; }
        public ContinuousSweepGenerator ChirpGenerator { get; private set; }

        public ImpedanceAnalysisSettings ImpedanceSettings
        {
            get { return Settings.ImpedanceSettings; }
        }

        public override NestedSweepSettings NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }

        /// <summary>
        /// This measurement never accepts file input.
        /// </summary>
        public override bool IsValidForFileInput
        {
            get { return false; }
        }

        public override ResultCollection Results
        {
            get { return Settings.ResultList; }
        }

        public IDoubleSetting AdditionalAcquisitionTime
        {
            get { return Settings.AdditionalAcquisitionTimeSetting; }
        }

        public IEnumSetting<ChirpCrosstalkType> CrosstalkSetting
        {
            get { return Settings.CrosstalkSetting; }
        }

        public ChirpCrosstalkType CrosstalkType
        {
            get { return Settings.CrosstalkSetting.Value; }
            // Writes through to the shared crosstalk setting, so CrosstalkSetting reads the new
            // value too.
            set { Settings.CrosstalkSetting.Value = value; }
        }

        public IDoubleSetting ChannelDelay
        {
            get
            {
                // Channel delay is taken from the generator, not from the settings object.
                return ChirpGenerator.ChannelDelay;
            }
        }

        public bool FrequencyCorrectionEnabled
        {
            get
            {
                return Settings.FreqCorrectSetting.Value;
            }
            set
            {
                Settings.FreqCorrectSetting.Value = value;
            }
        }

        public bool HasWarnings
        {
            get
            {
                // An enum value of -1 means no warning; any other value, including 0, counts as a
                // warning.
                return InvokeServices.DoInvoke(() => (int)_warning.Value != -1);
            }
        }

        public string Warnings
        {
            get
            {
                // Turns the warning enum value into display text through the resource service.
                // Nothing here checks for the no-warning value, so callers can consult HasWarnings
                // first.
                return InvokeServices.DoInvoke(() => ResourceService.GetString(_warning.Value));
            }
        }

        /// <summary>
        /// This explicit implementation for the acoustic-response interface returns the
        /// ImpulseResponseWithWindow result. The public ImpulseResponse property further down reads
        /// the plain ImpulseResponse result instead.
        /// </summary>
        IImpulseResponseWithWindowGraph IAcousticResponseResults.ImpulseResponse
        {
            get
            {
                // Each graph getter casts the base class result directly, so a result that does
                // not implement the requested interface throws InvalidCastException, while a null
                // result passes through as null.
                return (IImpulseResponseWithWindowGraph)GetResult(MeasurementResultType.ImpulseResponseWithWindow);
            }
        }

        public IXYGraph Level
        {
            get
            {
                return (IXYGraph)GetResult(MeasurementResultType.LevelVsFrequency);
            }
        }

        public IXYGraph Gain
        {
            get
            {
                return (IXYGraph)GetResult(MeasurementResultType.GainVsFrequency);
            }
        }

        public IXYGraph GroupDelay
        {
            get
            {
                return (IXYGraph)GetResult(MeasurementResultType.GroupDelayVsFrequency);
            }
        }

        public IXYGraph ThdLevel
        {
            get
            {
                return (IXYGraph)GetResult(MeasurementResultType.ThdLevelVsFrequency);
            }
        }

        public INormalizedDistortionRatioXYGraph ThdRatio
        {
            get
            {
                return (INormalizedDistortionRatioXYGraph)GetResult(MeasurementResultType.ThdRatioVsFrequency);
            }
        }

        public IHarmonicXYGraph DistortionProductLevel
        {
            get
            {
                return (IHarmonicXYGraph)GetResult(MeasurementResultType.DistortionProductLevelVsFrequency);
            }
        }

        public INormalizedHarmonicRatioXYGraph DistortionProductRatio
        {
            get
            {
                return (INormalizedHarmonicRatioXYGraph)GetResult(MeasurementResultType.DistortionProductRatioVsFrequency);
            }
        }

        public IXYGraph CrosstalkOneChannelUndriven
        {
            get
            {
                return (IXYGraph)GetResult(MeasurementResultType.CrosstalkOneChannelUndriven);
            }
        }

        public IXYGraph CrosstalkOneChannelDriven
        {
            get
            {
                return (IXYGraph)GetResult(MeasurementResultType.CrosstalkOneChannelDriven);
            }
        }

        public IPhaseXYGraph Phase
        {
            get
            {
                return (IPhaseXYGraph)GetResult(MeasurementResultType.PhaseVsFrequency);
            }
        }

        public IAcquiredWaveformGraph AcquiredWaveform
        {
            get
            {
                return
                    (IAcquiredWaveformGraph)GetResult(MeasurementResultType.AcquiredWaveform);
            }
        }

        public IRelativeLevelXYGraph RelativeLevel
        {
            get
            {
                return (IRelativeLevelXYGraph)GetResult(MeasurementResultType.RelativeLevelVsFrequency);
            }
        }

        /// <summary>
        /// Both Deviation members read the same DeviationMeter result and differ only in the
        /// interface they cast it to.
        /// </summary>
        IDeviationMeterWithSmoothingGraph IAcousticResponseResults.Deviation
        {
            get
            {
                return (IDeviationMeterWithSmoothingGraph)GetResult(MeasurementResultType.DeviationMeter);
            }
        }

        public IDeviationMeterGraph Deviation
        {
            get
            {
                return (IDeviationMeterGraph)GetResult(MeasurementResultType.DeviationMeter);
            }
        }

        public ITimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven
        {
            get
            {
                return (ITimeDomainWithSourceChannel)GetResult(MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven);
            }
        }

        public ITimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven
        {
            get
            {
                return (ITimeDomainXYGraph)GetResult(MeasurementResultType.AcquiredCrosstalkWaveformOneChannelUndriven);
            }
        }

        public IMeterGraph FrequencyShift
        {
            get { return (IMeterGraph)GetResult(MeasurementResultType.FrequencyShiftMeter); }
        }

        public IXYGraph ReferenceWaveform
        {
            get { return (IXYGraph)GetResult(MeasurementResultType.ReferenceWaveform); }
        }

        public IXYGraph CrossCorrelation
        {
            get { return (IXYGraph)GetResult(MeasurementResultType.CorrelationVsTime); }
        }

        public IXYGraph ThdNLevel
        {
            get { return (IXYGraph)GetResult(MeasurementResultType.ThdNLevelVsFrequency); }
        }

        public IThdNRatioXyGraph ThdNRatio
        {
            get { return (IThdNRatioXyGraph)GetResult(MeasurementResultType.ThdNRatioVsFrequency); }
        }

        public ITimeDomainWithWindowXYGraph EnergyTimeCurve
        {
            get { return (ITimeDomainWithWindowXYGraph)GetResult(MeasurementResultType.EnergyTimeCurve); }
        }

        public IImpulseResponseGraph ImpulseResponse
        {
            get { return (IImpulseResponseGraph)GetResult(MeasurementResultType.ImpulseResponse); }
        }

        public IXYDistortionGraph LevelAndDistortion
        {
            get { return (IXYDistortionGraph)GetResult(MeasurementResultType.LevelAndDistortion); }
        }

        public IMeterGraph Delay
        {
            get { return (IMeterGraph)GetResult(MeasurementResultType.DelayMeter); }
        }

        public IRubAndBuzzGraph RubAndBuzz
        {
            get { return (IRubAndBuzzGraph)GetResult(MeasurementResultType.RubAndBuzz); }
        }

        public IRubAndBuzzGraph RubAndBuzzPeakRatio
        {
            get { return (IRubAndBuzzGraph)GetResult(MeasurementResultType.RubAndBuzzPeakRatio); }
        }

        public IRubAndBuzzGraph RubAndBuzzCrestFactor
        {
            get { return (IRubAndBuzzGraph)GetResult(MeasurementResultType.RubAndBuzzCrestFactor); }
        }

        public IXYGraph RubAndBuzzLoudness
        {
            get { return (IXYGraph)GetResult(MeasurementResultType.RubAndBuzzLoudness); }
        }

        public ISoneTracRubAndBuzzGraph SoneTracRubAndBuzz
        {
            get { return (ISoneTracRubAndBuzzGraph)GetResult(MeasurementResultType.SoneTracRubAndBuzz); }
        }

        public ISoneTracResidualGraph SoneTracResidualWaveform
        {
            get { return (ISoneTracResidualGraph)GetResult(MeasurementResultType.SoneTracResidualWaveform); }
        }

        /// <summary>
        /// Reads and writes the shared UseAutoDelayCompensation setting, so changes show up in
        /// Settings at once.
        /// </summary>
        public bool AutoDelayCompensation
        {
            get
            {
                return Settings.UseAutoDelayCompensation.Value;
            }
            set
            {
                Settings.UseAutoDelayCompensation.Value = value;
            }
        }

        public bool MeasureThdN
        {
            get { return Settings.MeasureThdNSetting.Value; }
            set { Settings.MeasureThdNSetting.Value = value; }
        }

        /// <summary>
        /// Contains the Discard distribution that will be used during the timing cycle.
        /// </summary>
        public ITimingDistribution DiscardDistribution => Settings.Discard;

        /// <summary>
        /// Contains the Transition distribution that will be used during the timing cycle.
        /// </summary>
        public ITimingDistribution TransitionDistribution => Settings.Transition;

        /// <summary>
        /// Contains the Measure distribution that will be used during the timing cycle.
        /// </summary>
        public ITimingDistribution MeasureDistribution => Settings.Measure;

        public bool FastSweepAutoDuration
        {
            get { return Settings.AutoSweepTimeSetting.Value; }
            set { Settings.AutoSweepTimeSetting.Value = value; }
        }

        /// <summary>
        /// No inner sweep parameter is offered for this measurement.
        /// </summary>
        public override IEnumSetting InnerSweepParam
        {
            get { return null; }
        }

        public BoolSetting OpenLoopSetting
        {
            get { return Settings.OpenLoopSetting; }
        }

        public override bool IsStarted
        {
            get
            {
                // Running state comes from the creator's delegate, not from base class state.
                return InvokeServices.DoInvoke<bool>(() => _isRunning());
            }
        }

        public override bool IsAnalyzing
        {
            get
            {
                // This measurement always reports that it is not analyzing.
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Settings and generator are disposed before their references are cleared, and the
            // base class is disposed last. The null-conditional calls make a repeated Dispose skip
            // the already-cleared objects.
            Settings?.Dispose();
            Settings = null;
            ChirpGenerator?.Dispose();
            ChirpGenerator = null;
            _measureAddedMass = null;
            _measureCorrectionCurve = null;
            _isRunning = null;
            _warning = null;
            
            base.Dispose(disposing);
        }

        #region IChirp Members

        public IGenEqSettings EQSettings
        {
            get
            {
                // EQSettings is reached through the IContinuousSweepGenerator interface rather
                // than the concrete generator type.
                return ((IContinuousSweepGenerator)ChirpGenerator).EQSettings;
            }
        }

        public INestedSweepSettings NestedSweep
        {
            // Returns the same object as the NestedSweepSettings override, which comes from
            // Settings.
            get { return NestedSweepSettings; }
        }

        public IntSetting AveragesSetting
        {
            get
            {
                return Settings.AveragesSetting;
            }
        }

        public IDoubleSetting StartFrequency
        {
            get
            {
                return ChirpGenerator.StartFrequency;
            }
        }

        public IDoubleSetting StopFrequency
        {
            get
            {
                return ChirpGenerator.StopFrequency;
            }
        }

        public IDoubleSetting Duration
        {
            get
            {
                return ChirpGenerator.Duration;
            }
        }

        public IDoubleSetting PreMeasurementDelay
        {
            get
            {
                return ChirpGenerator.PreMeasurementDelay;
            }
        }

        public ITriggerSettings TriggerSettings
        {
            get
            {
                return Settings.TriggerSettings;
            }
        }

        public FenmeVio.UserModel.Generators.PilotTriggerSettings TriggerSettingsInternal
        {
            // Returns the same TriggerSettings object as the property above, typed as the concrete
            // pilot trigger class.
            get { return Settings.TriggerSettings; }
        }

        public bool OpenLoop
        {
            get
            {
                return Settings.IsOpenLoop;
            }
            set
            {
                // OpenLoop uses Settings.IsOpenLoop, while OpenLoopSetting exposes the underlying
                // setting object from the same Settings.
                Settings.IsOpenLoop = value;
            }
        }

        public void SerializeReportSettings(ReportSection section)
        {
            // Chirp settings are written to the section before nested sweep settings, so the
            // report entries appear in that order.
            Settings.SerializeReportSettings(section);
            NestedSweepSettings.SerializeReportSettings(section);
        }

        public IContinuousSweepPilotGenerator GeneratorWithPilot
        {
            get
            {
                // Returns the generator through its pilot-capable interface; the obsolete
                // Generator property below returns the same instance.
                return ChirpGenerator;
            }
        }

        #endregion

        #region IFastFrequencyResponse implementation

        public FastFrequencyResponseSweepType SweepType
        {
            get
            {
                return Settings.SweepType;
            }
            set
            {
                // The sweep type is stored in Settings, so it is shared with everything else built
                // on the same chirp state.
                Settings.SweepType = value;
            }
        }

        public IFrequencySweepParameters FastSweepGeneratorSettings
        {
            get { return ChirpGenerator.SweepParams; }
        }

        public int Averages
        {
            get { return AveragesSetting.Value; }
            // Goes through AveragesSetting, so Averages and AveragesSetting always show the same
            // value.
            set { AveragesSetting.Value = value; }
        }

        [Obsolete("Generator is obsolete and has been changed to GeneratorWithPilot")]
        public IContinuousSweepGenerator Generator
        {
            get
            {
                return ChirpGenerator;
            }
        }

        [Obsolete("This property is obsolete and has been moved to ITimeDomainWithWindowXYGraph.", false)]
        public bool TimeWindowAutoStart
        {
            // The getter always returns false and the setter ignores assignments; the Obsolete
            // attribute points callers to ITimeDomainWithWindowXYGraph.
            get { return false; }
            set { }
        }
        #endregion
    }
}
