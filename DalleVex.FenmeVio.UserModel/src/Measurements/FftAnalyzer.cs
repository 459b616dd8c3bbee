/*
 * Runs a single-shot FFT as a bench measurement. The constructor gives the activate, start and
 * generator callbacks to BenchModeMeasurementBase with the SINGLE_SHOT_FFT function. It keeps the
 * result collection it is given and builds an FftSettings from the analyzer settings, unit
 * references and setup context. Configuration members read and write through FftSettings. Result
 * members fetch graphs with GetResult and cast them, and the running and analyzing status comes
 * from the owner's delegates through InvokeServices. Settings is set in the constructor and nulled
 * by Dispose, so the forwarding members work only between those two points.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Single-shot FFT bench measurement; most properties simply pass through to FftSettings.
    /// </summary>
    public class FftAnalyzer : BenchModeMeasurementBase, IFftAnalyzer
    {
        /// <summary>
        /// The running and file-analysis states come from delegates supplied by the owner, so this
        /// class holds no state of its own for them.
        /// </summary>
        private readonly Func<bool> _isRunning;
        private readonly Func<bool> _isAnalyzingFiles;

        /// <summary>
        /// The result collection comes in from outside rather than being created here, so this
        /// analyzer reads the same collection its owner holds. The base receives only the callbacks
        /// and the function code.
        /// </summary>
        internal FftAnalyzer(SignalPathSetupContext setupContext, SignalAnalyzerSettingsKind settings,
            Action activateMeasurement, Action<bool> startMeasurement,
            Action startGenerator, ResultCollection resultCollection, Func<bool> isRunning, Func<bool> isAnalyzingFiles)
            : base(
                activateMeasurement,
                startMeasurement, startGenerator,  BenchTestFunction.SINGLE_SHOT_FFT)
        {
            _isRunning = isRunning;
            _isAnalyzingFiles = isAnalyzingFiles;
            Results = resultCollection;
            // Settings is the only object this class creates and later disposes; the delegates and
            // the result collection are only stored.
            Settings = new FftSettings(settings, setupContext.UnitReferences, setupContext);
        }

        public FftSettings Settings { get; private set; }

        /// <summary>
        /// The base class reaches the nested sweep settings through this override, while the public
        /// NestedSweep member below reads a separate FftSettings property.
        /// </summary>
        public override NestedSweepSettings NestedSweepSettings =>
            Settings.NestedSweepSettings;

        /// <summary>
        /// FFT analysis accepts file input as well as live acquisition.
        /// </summary>
        public override bool IsValidForFileInput => true;

        /// <summary>
        /// Getter-only auto-property, so Results can be assigned only in the constructor and stays
        /// the same collection for the object's life.
        /// </summary>
        public override ResultCollection Results { get; }

        /// <summary>
        /// The running-state check goes through InvokeServices, so the delegate is not called
        /// directly on the caller's thread.
        /// </summary>
        public override bool IsStarted =>
            InvokeServices.DoInvoke(() => _isRunning());

        /// <summary>
        /// Follows the same pattern as IsStarted, for the file-analysis state.
        /// </summary>
        public override bool IsAnalyzing =>
            InvokeServices.DoInvoke(() => _isAnalyzingFiles());
        
        /// <summary>
        /// Settings is null after disposal, so every forwarding property throws
        /// NullReferenceException if used afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Settings is released whatever the disposing argument is. With no disposed flag or
            // null check, a second Dispose call throws here.
            Settings.Dispose();
            Settings = null;
            // The base dispose runs after this class's own settings are released.
            base.Dispose(disposing);
        }

        public FFTLength FFTLength
        {
            get { return Settings.FFTLength; }
            set { Settings.FFTLength = value; }
        }

        /// <summary>
        /// Unlike most members here, the FFT length members forward to FftSettings properties
        /// instead of a setting object's Value.
        /// </summary>
        public int FFTLengthSamples
        {
            get { return Settings.FFTLengthSamples; }
            set { Settings.FFTLengthSamples = value; }
        }

        public int Averages
        {
            get { return Settings.AveragesSetting.Value; }
            set { Settings.AveragesSetting.Value = value; }
        }

        public TriggerType TriggerType
        {
            get { return Settings.TriggerTypeSetting.Value; }
            set { Settings.TriggerTypeSetting.Value = value; }
        }

        /// <summary>
        /// Returns the setting object itself, so callers work with the live setting rather than a
        /// copied number.
        /// </summary>
        public IDoubleSetting TriggerLevel => Settings.TriggerLevelSetting;

        public LevelSlopeType LevelTriggerSlope
        {
            get { return Settings.LevelSlopeSetting.Value; }
            set { Settings.LevelSlopeSetting.Value = value; }
        }

        public AcqLengthType AcquisitionType
        {
            get { return Settings.AcqLenTypeSetting.Value; }
            set { Settings.AcqLenTypeSetting.Value = value; }
        }

        public AveragingType AveragingType
        {
            get { return Settings.AveragingTypeSetting.Value; }
            set { Settings.AveragingTypeSetting.Value = value; }
        }

        public int AcquisitionSamples
        {
            get { return Settings.AcqLenSamplesSetting.Value; }
            set { Settings.AcqLenSamplesSetting.Value = value; }
        }

        public double AcquisitionSeconds
        {
            get { return Settings.AcqLenSecondsSetting.Value; }
            set { Settings.AcqLenSecondsSetting.Value = value; }
        }

        /// <summary>
        /// Stored as an int in settings; the cast maps it to and from the channel index enum.
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex)Settings.TriggerChannelSetting.Value; }
            set { Settings.TriggerChannelSetting.Value = (int)value; }
        }

        public TelviRixInputSelection TriggerInput
        {
            // The trigger input setting is read and written through InputValue, not Value.
            get { return Settings.TriggerInputSetting.InputValue; }
            set { Settings.TriggerInputSetting.InputValue = value; }
        }

        public double TriggerTimeout
        {
            // Trigger timeout and the delay members below also forward to plain FftSettings
            // properties.
            get { return Settings.TriggerTimeout; }
            set { Settings.TriggerTimeout = value; }
        }

        public WindowType WindowType
        {
            get { return Settings.WindowTypeSetting.Value; }
            set { Settings.WindowTypeSetting.Value = value; }
        }

        public double DelayTimeInSeconds
        {
            get { return Settings.DelayTimeInSeconds; }
            set { Settings.DelayTimeInSeconds = value; }
        }

        public bool UseDelayTimeInSeconds
        {
            get { return Settings.UseDelayTimeInSeconds; }
            set { Settings.UseDelayTimeInSeconds = value; }
        }

        public double DelayTimeInSamples
        {
            get { return Settings.DelayTimeInSamples; }
            set { Settings.DelayTimeInSamples = value; }
        }

        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get { return Settings.AnalogInputBandwidthSetting.Value; }
            set { Settings.AnalogInputBandwidthSetting.Value = value; }
        }

        public PdmSignalSource PdmSignalSource
        {
            get { return Settings.PdmSignalSourceSetting.Value; }
            set { Settings.PdmSignalSourceSetting.Value = value; }
        }

        /// <summary>
        /// Each result getter casts what GetResult returns. A result of another type throws
        /// InvalidCastException at the cast, while a null comes back as null.
        /// </summary>
        public ITimeDomainXYGraph Scope =>
            (ITimeDomainXYGraph)GetResult(MeasurementResultType.Scope);

        public IXYGraph FFTSpectrum =>
            (IXYGraph)GetResult(MeasurementResultType.FFTSpectrum);

        public IXYGraph AmplitudeSpectralDensity =>
            (IXYGraph)GetResult(MeasurementResultType.AmplitudeSpectralDensity);

        public IXYGraph PowerSpectralDensity =>
            (IXYGraph)GetResult(MeasurementResultType.PowerSpectralDensity);

        /// <summary>
        /// FFT has no inner sweep parameter.
        /// </summary>
        public override FenmeVio.UserModelServices.IEnumSetting InnerSweepParam => null;
        
        public INestedSweepSettings NestedSweep => Settings.NestedSweep;
        
        /// <summary>
        /// The save-to-file interface is FftSettings.RecordSettings itself, so changes made through
        /// it land in the FFT settings object.
        /// </summary>
        public ISaveAcquisitionToFileSettings SaveToFileSettings => Settings.RecordSettings;
    }
}
