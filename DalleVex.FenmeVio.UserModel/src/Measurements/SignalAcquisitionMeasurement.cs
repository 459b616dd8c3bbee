/*
 * Exposes a batch signal acquisition measurement built from a generator and an AcquisitionSettings
 * object, both created from the same SignalAcquisitionContext. Almost every setting property is a
 * direct read or write on AnalyzerSettings. The generator is exposed as BaseGenerator, Generator
 * and InternalGenerator, and it also supplies the waveform file settings. Custom processing
 * properties fall back to an empty set when none exist. Report serialization writes the base
 * settings, then any generator properties, then the acquisition settings into one section. Dispose
 * releases the generator and the settings before the base.
 */
using System.Runtime.InteropServices;
using System.Linq;

using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    [ComVisible(true)]
    public class SignalAcquisitionMeasurement : BatchMeasurement, ISignalAcquisitionMeasurement
    {
        #region Fields
        /// <summary>
        /// Public read, private write; the same object is returned by BaseGenerator and Generator,
        /// and it is null after Dispose.
        /// </summary>
        public SignalAnalyzerGenerator InternalGenerator { get; private set; }

        public AcquisitionSettings AnalyzerSettings { get; private set; }
        #endregion

        internal SignalAcquisitionMeasurement(SignalAcquisitionContext context)
            : base(context)
        {
            // The generator gets this measurement, the context's generator and setup context, the
            // custom generator properties from the settings, and the unit references.
            InternalGenerator = new SignalAnalyzerGenerator(this, context.Generator, context.SetupContext, context.Settings.CustomGeneratorProperties, context.UnitReferences);
            // The acquisition settings share the same settings, unit references and setup context
            // as the generator.
            AnalyzerSettings = new AcquisitionSettings(context.Settings, context.UnitReferences, context.SetupContext);
        }

        /// <summary>
        /// The measurement type of this measurement.
        /// </summary>
        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SignalAcquisition; }
        }

		/// <summary>
		/// Creates a new instance of a SignalAcquisitionMeasurement object from the context in the args list.
		/// </summary>
		public static SignalAcquisitionMeasurement Create(params object[] args)
        {
            // args[0] must be a SignalAcquisitionContext; a missing element or another type
            // throws.
            return new SignalAcquisitionMeasurement((SignalAcquisitionContext)args[0]);
        }

        protected override void Dispose(bool disposing)
        {
            // The finally block makes base.Dispose run even if one of the child Dispose calls
            // throws.
            try
            {
                if (disposing)
                {
                    // After this block both InternalGenerator and AnalyzerSettings are null, so
                    // every property below that reads through them can only be used before
                    // disposal.
                    InternalGenerator.Dispose();
                    InternalGenerator = null;

                    AnalyzerSettings.Dispose();
                    AnalyzerSettings = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        public SignalAcquisitionContext ContextRecord
        {
            // A hard cast, so a base context of another type throws InvalidCastException.
            get { return (SignalAcquisitionContext)base.ContextRecord; }
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }
        #region Generator
        public ISignalAnalyzerGenerator Generator
        {
            get { return InternalGenerator; }
        }
        #endregion

        #region Settings

        public TriggerType TriggerType
        {
            // TriggerType and the acquisition length properties get and set the Value of the
            // matching setting in AnalyzerSettings.
            get { return AnalyzerSettings.TriggerTypeSetting.Value; }

            set { AnalyzerSettings.TriggerTypeSetting.Value = value; }
        }

        public AcqLengthType AcquisitionType
        {
            get { return AnalyzerSettings.AcqLenTypeSetting.Value; }

            set
            {
                AnalyzerSettings.AcqLenTypeSetting.Value = value;
            }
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
            // The setting stores an int, so the enum is converted both ways. For example, an
            // InputChannelIndex whose numeric value is 1 is stored as 1 and read back as that same
            // member.
            get { return (InputChannelIndex)AnalyzerSettings.TriggerChannelSetting.Value; }

            set { AnalyzerSettings.TriggerChannelSetting.Value = (int)value; }
        }

        public TelviRixInputSelection TriggerInput
        {
            // The trigger input goes through the setting's InputValue, not Value.
            get { return AnalyzerSettings.TriggerInputSetting.InputValue; }

            set { AnalyzerSettings.TriggerInputSetting.InputValue = value; }
        }

        public IDoubleSetting TriggerLevel
        {
            // Returns the setting object itself, so the level is changed through IDoubleSetting.
            get { return AnalyzerSettings.TriggerLevel; }
        }

        public LevelSlopeType LevelTriggerSlope
        {
            // The slope and timeout are plain AnalyzerSettings properties, not .Value on a
            // setting.
            get { return AnalyzerSettings.LevelTriggerSlope; }

            set { AnalyzerSettings.LevelTriggerSlope = value; }
        }

        public double TriggerTimeout
        {
            get { return AnalyzerSettings.TriggerTimeout; }
            set { AnalyzerSettings.TriggerTimeout = value; }
        }

        #endregion

        #region Graphs

        public IAcquiredWaveformGraph AcquiredWaveform
        {
            // Fetches the AcquiredWaveform result through GetGraphObject and casts it to the graph
            // interface.
            get { return (IAcquiredWaveformGraph)GetGraphObject(MeasurementResultType.AcquiredWaveform); }
        }
        #endregion

        public ICustomProcessingProperties Properties
        {
            get
            {
                // When AnalyzerSettings has no properties, callers get
                // CustomProcessingProperties.Empty instead of null.
                var result = AnalyzerSettings.Properties;
                return result ?? CustomProcessingProperties.Empty;
            }
        }

        #region Generator
        public ICustomProcessingProperties GeneratorProperties
        {
            get
            {
                // Same fallback for the generator's custom properties, which come from
                // context.Settings.CustomGeneratorProperties.
                var result = InternalGenerator.GeneratorProperties;
                return result ?? CustomProcessingProperties.Empty;
            }
        }
		#endregion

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
                // Delay in samples is stored in DelayFramesSetting as a double.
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

        public int Averages
        {
            get
            {
                return AnalyzerSettings.AveragesSetting.Value;
            }
            set
            {
                AnalyzerSettings.AveragesSetting.Value = value;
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
            get { return AnalyzerSettings.SaveToFileSettings; }
        }

        #region Generator
        public SquarewaveGeneratorType GeneratorType
        {
            get
            {
                // Reads the generator type from the context's generator setting inside
                // InvokeServices.DoInvoke, not from InternalGenerator.
                return InvokeServices.DoInvoke <SquarewaveGeneratorType>(delegate
                {
                    return this.ContextRecord.Generator.GeneratorType.Value;
                });
            }
        }
		#endregion

        public override NestedSweepSettings NestedSweepSettings
        {
            // Both NestedSweep and this override read from AnalyzerSettings.
            get { return AnalyzerSettings.NestedSweepSettings; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            // There are no settling parameters for this measurement.
            get { return null; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return InternalGenerator.InternalWaveformSettings; }
        }

        /// <summary>
        /// The base settings come first, then the generator's custom properties only when they are
        /// present, then the acquisition settings, all into the same section.
        /// </summary>
        public override void SerializeReportSettings(ReportSection section)
        {
            base.SerializeReportSettings(section);
            if (InternalGenerator.GeneratorProperties != null)
            {
                InternalGenerator.GeneratorProperties.SerializeReportSettings(section);
            }
            AnalyzerSettings.SerializeReportSettings(section);
        }
    }
}
