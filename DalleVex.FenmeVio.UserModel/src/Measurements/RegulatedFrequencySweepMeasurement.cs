using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om;
using DalleVex.Om.Common;
using System;
using System.Reactive;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// A sweeped measurement of the characteristics of a device under test in which the measured data is regulated to a target value
    /// </summary>
    public class RegulatedFrequencySweepMeasurement : BatchMeasurement, IRegulatedFrequencySweepMeasurement
    {
        // API - Implementation for the regulation source channel
        public IRegulatedFrequencySweepRegulationSettings RegulationSettings => InternalRegulationSettings;
        // API - Implementation for the graph representing the measured output channel
        public IXYGraph Level { get { return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsFrequency); } }
        // API - Implementation for the graph representing the measured output channel
        public IXYGraph RmsLevelAcPlusDc { get { return (IXYGraph)GetGraphObject(MeasurementResultType.RmsLevelAcPlusDcVsFrequency); } }
        // API - Implementation for the graph representing the measured total harmonic distortion The resultant graph is for the same channel as the measured channel above
        public IXYGraph ThdNLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNLevelVsFrequency); } }
        // API - Implementation for the graph representing the measured total harmonic distortion The resultant graph is for the same channel as the measured channel above
        public IXYGraph ThdNRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNRatioVsFrequency); } }
        // API - Implementation for the graph representing the generator drive level
        public IXYGraph GeneratorLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.GeneratorLevelVsFrequency); } }
        // API - Implementation for property Settling
        public IRegulatedFrequencySweepSettlingParametersCollection Settling { get { return _settling; } }
        // API - Settling parameters of the regulated frequency sweep
        private class MOLSweepSettlingParametersCollection : SettlingParametersCollection, IRegulatedFrequencySweepSettlingParametersCollection
        {
            /// <summary>
            /// Maps the three settling entries to their typed keys; THD+N uses the accumulate
            /// settling type.
            /// </summary>
            public MOLSweepSettlingParametersCollection(ISettlingInfo settling) : base(settling) { }
            #region IRegulatedFrequencySweepSettlingParametersCollection Members
            public ISettlingParameters Level { get { return this[SettlingParametersType.Level]; } }
            public ISettlingParameters RmsLevelAcPlusDc { get { return this[SettlingParametersType.RmsLevelAcPlusDc]; } }
            public ISettlingParameters ThdN { get { return this[SettlingParametersType.ThdN_Accumulate]; } }
            #endregion
        }
        // API-related properties
        [Obsolete("This property is obsolete", true)]
        public IDoubleSetting GeneratorTolerance { get { return null; } }
        /// <summary>
        /// Marked obsolete as an error, so any compiled reference fails; the getter only returns
        /// null.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public IDoubleSetting MeasuredLevelTolerance { get { return null; } }

        // The settings the regulation settings replaced (4.4) point at them as the 4.4 upgrade
        // moved them: the generator maximum to the start value, the THD+N or level target to the
        // target value, the mode to the target type, the channels to the target channel.
        [Obsolete("This property is obsolete. Use RegulationSettings.StartValue or RegulationSettings.StopValue instead.", true)]
        public IDoubleSetting MaximumGeneratorAmplitude => InternalRegulationSettings.StartValue;

        [Obsolete("This property is obsolete. Use RegulationSettings.TargetValue instead.", true)]
        public IDoubleSetting TargetThdN => InternalRegulationSettings.TargetValue;

        [Obsolete("This property is obsolete. Use RegulationSettings.TargetValue instead.", true)]
        public IDoubleSetting TargetLevel => InternalRegulationSettings.TargetValue;

        [Obsolete("This property is obsolete. Use RegulationSettings.TargetType instead.", true)]
        public RegulatedFrequencySweepMode Mode
        {
            get { return InternalRegulationSettings.TargetType == RegulationTarget.RmsLevel ? RegulatedFrequencySweepMode.RegulateLevel : RegulatedFrequencySweepMode.RegulateDistortion; }
            set { InternalRegulationSettings.TargetType = value == RegulatedFrequencySweepMode.RegulateLevel ? RegulationTarget.RmsLevel : RegulationTarget.ThdNRatio; }
        }

        [Obsolete("This property is obsolete. Use RegulationSettings.TargetChannel instead.")]
        public InputChannelIndex MeasuredThdNChannel
        {
            get { return InternalRegulationSettings.TargetChannel; }
            set { InternalRegulationSettings.TargetChannel = value; }
        }

        [Obsolete("This property is obsolete. Use RegulationSettings.TargetChannel and RegulationSettings.MeasureAllChannels instead.")]
        public MeasuredInputChannelIndex MeasuredLevelChannel
        {
            get { return InternalRegulationSettings.MeasureAllChannels ? MeasuredInputChannelIndex.All : (MeasuredInputChannelIndex)InternalRegulationSettings.TargetChannel; }
            set
            {
                InternalRegulationSettings.MeasureAllChannels = value == MeasuredInputChannelIndex.All;
                if (value != MeasuredInputChannelIndex.All)
                    InternalRegulationSettings.TargetChannel = (InputChannelIndex)value;
            }
        }

        // API - Implementation of the BaseGenerator abstract property
        public override GenericBaseGenerator BaseGenerator => _generator;
        // API - Implementation for the Generator property
        public IRegulatedFrequencySweepGenerator Generator { get { return _generator; } }
        // The internal generator corresponding to the Generator property
        public RegulatedFrequencySweepGenerator InternalGenerator { get { return _generator; } }
        // API - Implementation of the Settling abstract property
        public override SettlingParametersCollection SettlingParameters => _settling;
        // Setting holding the number of sweep steps
        internal IIntSetting NumberOfStepsSetting { get { return _generator.NumberOfPointsSetting; } }
        // API - Backing property
        private RegulatedFrequencySweepGenerator _generator;
        /// <summary>
        /// The generator, settling collection and regulation settings are all owned here and
        /// released together in Dispose.
        /// </summary>
        private MOLSweepSettlingParametersCollection _settling;
        private bool _disposed;
        /// <summary>
        /// Clean up all resources
        /// </summary>
        /// <param name="disposing">Whether called from explicit Dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Guarded, so repeated calls do nothing, including the base dispose.
            if (!_disposed)
            {
                try
                {
                    // The finally block makes the base dispose run even if releasing a child
                    // throws; in that case _disposed stays false.
                    if (disposing)
                    {
                        _generator.Dispose();
                        InternalRegulationSettings.Dispose();
                        _settling.Dispose();
                        _generator = null;
                        InternalRegulationSettings = null;
                        _settling = null;
                    }
                    _disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
        /// <summary>
        /// Narrows the base context record to the concrete type; this is only valid because the
        /// constructor takes that context type.
        /// </summary>
        public RegulatedFrequencySweepContext ContextRecord { get { return (RegulatedFrequencySweepContext)base.ContextRecord; } }
        public RegulatedFrequencySweepRegulationSettings InternalRegulationSettings { get; private set; }
        // Constructor
        internal RegulatedFrequencySweepMeasurement(RegulatedFrequencySweepContext context)
            : base(context)
        {
            // Created first..., 
            _generator = new RegulatedFrequencySweepGenerator(context.Generator, context.Settings.SweepParams, context.Settings.RegulationSettings, context.SetupContext);

            // No regulation callback is supplied here, so the base receives a null delegate and
            // results stay at their default.
            InternalRegulationSettings = new RegulatedFrequencySweepRegulationSettings(context.Settings.RegulationSettings, context.Settings.MeasureAllChannels,
                context.SetupContext, null);

            // The context itself serves as the settling information source.
            _settling = new MOLSweepSettlingParametersCollection(context);
        }

        public override void SerializeReportSettings(Reports.ReportSection section)
        {
            // Regulation settings are written after the base settings in the report section.
            base.SerializeReportSettings(section);
            InternalRegulationSettings.SerializeReportSettings(section);
        }
        /// <summary>
        /// Return the measurement class (late boundness helo).
        /// </summary>
        public static MeasurementType MeasurementType { get { return MeasurementType.RegulatedFrequencySweep; } }
        /// <summary>
        /// Create instance in RFS(not going through the interface)
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static RegulatedFrequencySweepMeasurement Create(params object[] args) { return new RegulatedFrequencySweepMeasurement((RegulatedFrequencySweepContext)args[0]); }
        /// <summary>
        /// This measurement has no waveform file settings
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }
    }
}
