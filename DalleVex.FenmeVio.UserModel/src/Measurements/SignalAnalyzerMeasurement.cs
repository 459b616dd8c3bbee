/*
 * Exposes a batch signal analyzer (FFT) measurement that owns a generator with no custom
 * properties and an FftSettings object, both built from one SignalAnalyzerContext. FFT length,
 * averaging, trigger, window, delay, bandwidth and PDM source properties read and write through
 * FftSettings. Scope, FFT spectrum and spectral density results are fetched as graphs by result
 * type. The generator supplies BaseGenerator, Generator, InternalGenerator and the waveform file
 * settings. Report serialization adds the FFT settings after the base settings. Dispose runs its
 * full sequence, base included, only the first time.
 */
using System.Runtime.InteropServices;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    [ComVisible(true)]
    public class SignalAnalyzerMeasurement : BatchMeasurement, ISignalAnalyzerMeasurement
    {
        #region Fields
        /// <summary>
        /// Private field exposed as BaseGenerator, Generator and InternalGenerator; null after
        /// Dispose.
        /// </summary>
        private SignalAnalyzerGenerator generator;
        
        public FftSettings AnalyzerSettings { get; private set; }
        #endregion

        internal SignalAnalyzerMeasurement(SignalAnalyzerContext context)
            : base(context)
        {
            // Null is passed for the custom generator properties, so the generator is built
            // without any.
            generator = new SignalAnalyzerGenerator(this, context.Generator, context.SetupContext, null, context.UnitReferences);
            // FftSettings takes the same settings, unit references and setup context as the
            // generator.
            AnalyzerSettings = new FftSettings(context.Settings, context.UnitReferences, context.SetupContext);
        }

        /// <summary>
        /// The measurement type of this measurement.
        /// </summary>
        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SignalAnalyzer; }
        }

		/// <summary>
		/// Creates a new instance of a SignalAnalyzerMeasurement object from the context in the args list.
		/// </summary>
		public static SignalAnalyzerMeasurement Create(params object[] args)
        {
            // args[0] must be a SignalAnalyzerContext; a missing element or another type throws.
            return new SignalAnalyzerMeasurement((SignalAnalyzerContext)args[0]);
        }

        private bool disposed;

        protected override void Dispose(bool disposing)
        {
            // After the first call, later calls do nothing at all, including the call to
            // base.Dispose.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        generator.Dispose();
                        generator = null;
                        AnalyzerSettings.Dispose();
                        AnalyzerSettings = null;
                    }
                    // Set inside the try, after the children are released, and only if nothing
                    // before it throws.
                    disposed = true;
                }
                finally
                {
                    // The finally block makes base.Dispose run on the first call even if a child
                    // Dispose throws.
                    base.Dispose(disposing);
                }
            }
        }

        public SignalAnalyzerContext ContextRecord
        {
            // A hard cast, so a base context of another type throws InvalidCastException.
            get { return (SignalAnalyzerContext)base.ContextRecord; }
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return generator; }
        }

        #region Generator

        public ISignalAnalyzerGenerator Generator
        {
            get { return generator; }
        }

        public SignalAnalyzerGenerator InternalGenerator
        {
            get { return generator; }
        }
        #endregion

        #region Settings

        public FFTLength FFTLength
        {
            // FFTLength and FFTLengthSamples are plain FftSettings properties, while most others
            // go through a setting's Value.
            get { return AnalyzerSettings.FFTLength; }

            set { AnalyzerSettings.FFTLength = value; }
        }

        public int FFTLengthSamples
        {
            get { return AnalyzerSettings.FFTLengthSamples; }

            set { AnalyzerSettings.FFTLengthSamples = value; }
        }

        public int Averages
        {
            get { return AnalyzerSettings.AveragesSetting.Value; }

            set { AnalyzerSettings.AveragesSetting.Value = value; }
        }

        public TriggerType TriggerType
        {
            get { return AnalyzerSettings.TriggerTypeSetting.Value; }

            set { AnalyzerSettings.TriggerTypeSetting.Value = value; }
        }

        public IDoubleSetting TriggerLevel
        {
            // Returns the TriggerLevelSetting object itself, so the level is edited through
            // IDoubleSetting.
            get { return AnalyzerSettings.TriggerLevelSetting; }
        }

        public LevelSlopeType LevelTriggerSlope
        {
            // The slope maps to LevelSlopeSetting in FftSettings.
            get { return AnalyzerSettings.LevelSlopeSetting.Value; }

            set { AnalyzerSettings.LevelSlopeSetting.Value = value; }
        }

        public AcqLengthType AcquisitionType
        {
            get { return AnalyzerSettings.AcqLenTypeSetting.Value; }

            set { AnalyzerSettings.AcqLenTypeSetting.Value = value; }
        }

        public AveragingType AveragingType
        {
            get { return AnalyzerSettings.AveragingTypeSetting.Value; }
            set { AnalyzerSettings.AveragingTypeSetting.Value = value; }
        }

        public int AcquisitionSamples
        {
            get { return AnalyzerSettings.AcqLenSamplesSetting.Value; }

            set { AnalyzerSettings.AcqLenSamplesSetting.Value = value; }
        }

        public double AcquisitionSeconds
        {
            get { return AnalyzerSettings.AcqLenSecondsSetting.Value; }

            set { AnalyzerSettings.AcqLenSecondsSetting.Value = value; }
        }

        public InputChannelIndex TriggerChannel
        {
            // The setting holds an int. An InputChannelIndex whose numeric value is 2 is stored as
            // 2 and cast back to the same member on read.
            get { return (InputChannelIndex)AnalyzerSettings.TriggerChannelSetting.Value; }

            set { AnalyzerSettings.TriggerChannelSetting.Value = (int)value; }
        }

        public TelviRixInputSelection TriggerInput
        {
            // The trigger input uses the setting's InputValue rather than Value.
            get { return AnalyzerSettings.TriggerInputSetting.InputValue; }

            set { AnalyzerSettings.TriggerInputSetting.InputValue = value; }
        }

        public double TriggerTimeout
        {
            get { return AnalyzerSettings.TriggerTimeout; }
            set { AnalyzerSettings.TriggerTimeout = value; }
        }

        #endregion

        #region Graphs
        public ITimeDomainXYGraph Scope
        {
            // Each graph property fetches one result type through GetGraphObject and casts it to
            // the matching graph interface.
            get { return (ITimeDomainXYGraph)GetGraphObject(MeasurementResultType.Scope); }
        }

        public IXYGraph FFTSpectrum
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.FFTSpectrum); }
        }

        public IXYGraph AmplitudeSpectralDensity
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.AmplitudeSpectralDensity); }
        }

        public IXYGraph PowerSpectralDensity
        {
            get { return (IXYGraph)GetGraphObject(MeasurementResultType.PowerSpectralDensity); }
        }
        #endregion

        public WindowType WindowType
        {
            get { return AnalyzerSettings.WindowTypeSetting.Value; }

            set { AnalyzerSettings.WindowTypeSetting.Value = value; }
        }

        public double DelayTimeInSeconds
        {
            get
            {
                return AnalyzerSettings.DelayTimeSetting.Value;
            }
            set
            {
                AnalyzerSettings.DelayTimeSetting.Value = value;
            }
        }

        public double DelayTimeInSamples
        {
            get
            {
                // Delay in samples is kept in DelayFramesSetting as a double.
                return AnalyzerSettings.DelayFramesSetting.Value;
            }
            set
            {
                AnalyzerSettings.DelayFramesSetting.Value = value;
            }
        }

        public bool UseDelayTimeInSeconds
        {
            get
            {
                return AnalyzerSettings.UseDelayTimeSetting.Value;
            }
            set
            {
                AnalyzerSettings.UseDelayTimeSetting.Value = value;
            }
        }

        public SignalAnalyzerBandwidthType AnalogInputBandwidth
        {
            get
            {
                return AnalyzerSettings.AnalogInputBandwidthSetting.Value;
            }
            set
            {
                AnalyzerSettings.AnalogInputBandwidthSetting.Value = value;
            }
        }

        public PdmSignalSource PdmSignalSource
        {
            get
            {
                return AnalyzerSettings.PdmSignalSourceSetting.Value;
            }
            set
            {
                AnalyzerSettings.PdmSignalSourceSetting.Value = value;
            }
        }

        public INestedSweepSettings NestedSweep
        {
            get { return AnalyzerSettings.NestedSweep; }
        }

        public ISaveAcquisitionToFileSettings SaveToFileSettings
        {
            // The save-to-file settings come from FftSettings.RecordSettings.
            get { return AnalyzerSettings.RecordSettings; }
        }

        #region Generator
        public SquarewaveGeneratorType GeneratorType
        {
            get
            {
                // The generator type is read from the context's generator setting inside
                // InvokeServices.DoInvoke, not from the generator field.
                return InvokeServices.DoInvoke <SquarewaveGeneratorType>(delegate
                {
                    return this.ContextRecord.Generator.GeneratorType.Value;
                });
            }
        }
		#endregion

        public override NestedSweepSettings NestedSweepSettings
        {
            get { return AnalyzerSettings.NestedSweepSettings; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            // There are no settling parameters for this measurement.
            get { return null; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return generator.InternalWaveformSettings; }
        }

        /// <summary>
        /// Only the base settings and the FFT settings are written, since this generator carries no
        /// custom properties.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            AnalyzerSettings.SerializeReportSettings(section);
        }
    }
}
