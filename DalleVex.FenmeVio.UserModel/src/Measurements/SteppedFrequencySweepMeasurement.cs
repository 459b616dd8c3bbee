/*
 * Wraps a stepped frequency sweep context as a measurement built on the shared stepped-frequency
 * base. It adds a phase-reference input channel setting, typed settling parameters and a set of
 * graph properties keyed by result type. The constructor registers the phase-reference setting for
 * the report, then builds the settling collection from the same context. Each graph property looks
 * up its result on every read rather than caching it: most go through GetGraphObject, while the
 * two distortion-product graphs read ResultCollection directly. Dispose releases the two objects
 * the constructor created, guarded by a flag so that a second call skips the cleanup, and always
 * forwards to the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class SteppedFrequencySweepMeasurement : SteppedFrequencySweepBaseMeasurement, ISteppedFrequencySweepMeasurement
    {
        /// <summary>
        /// Settling and SettlingParameters both return this one instance.
        /// </summary>
        private SteppedFrequencySweepSettlingParametersCollection settling;
        private bool disposed;

        public InputChannelSetting PhaseRefChannelSetting { get; private set; }

        internal SteppedFrequencySweepMeasurement(SteppedFrequencySweepContext context)
            : base(context)
        {
            // Wraps the context's phase-reference state variable and uses the setup context's
            // input-variable lookup. Its Value is an integer, which PhaseReferenceChannel converts
            // to and from InputChannelIndex.
            PhaseRefChannelSetting = new InputChannelSetting(
                context.PhaseRefChannel,
                context.SetupContext.GetInputVars,
                0);
            AddSettingToReport(ReportLabel.PhaseRefChannel, PhaseRefChannelSetting);

            this.settling = new SteppedFrequencySweepSettlingParametersCollection(context);
        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SteppedFrequencySweep; }
        }

        /// <summary>
        /// args[0] must be a SteppedFrequencySweepContext; an empty array throws
        /// IndexOutOfRangeException and any other type throws InvalidCastException.
        /// </summary>
        public static SteppedFrequencySweepMeasurement Create(params object[] args)
        {
            return new SteppedFrequencySweepMeasurement((SteppedFrequencySweepContext)args[0]);
        }

        public IXYGraph Level { get { return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsFrequency); } }
        public IXYGraph RmsLevelAcPlusDc { get { return (IXYGraph)GetGraphObject(MeasurementResultType.RmsLevelAcPlusDcVsFrequency); } }
        public IXYGraph ThdNRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNRatioVsFrequency); } }
        public IXYGraph ThdNLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNLevelVsFrequency); } }
        public IDeviationMeterGraph Deviation { get { return (IDeviationMeterGraph)GetGraphObject(MeasurementResultType.DeviationMeter); } }
        public IRelativeLevelXYGraph RelativeLevel { get { return (IRelativeLevelXYGraph)GetGraphObject(MeasurementResultType.RelativeLevelVsFrequency); } }
        public IXYGraph Phase { get { return (IXYGraph)GetGraphObject(MeasurementResultType.PhaseVsFrequency); } }
        public IXYGraph Gain { get { return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsFrequency); } }
        public IXYGraph ThdRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdRatioVsFrequency); } }
        public IXYGraph ThdLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdLevelVsFrequency); } }
        public IXYGraph PeakLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsFrequency); } }
        public IXYGraph AvergeJitterLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelVsFrequency); } }
        /// <summary>
        /// These two read straight from ResultCollection by result type; the cast throws
        /// InvalidCastException if the stored result does not implement IHarmonicXYGraph.
        /// </summary>
        public IHarmonicXYGraph DistortionProductLevel { get { return (IHarmonicXYGraph) ResultCollection[MeasurementResultType.DistortionProductLevelVsFrequency]; } }
        public IHarmonicXYGraph DistortionProductRatio { get { return (IHarmonicXYGraph) ResultCollection[MeasurementResultType.DistortionProductRatioVsFrequency]; } }
        public IXYGraph Sinad { get { return (IXYGraph)GetGraphObject(MeasurementResultType.SinadRatioVsFrequency); } }
        public IXYGraph NoiseLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.NoiseLevelVsFrequency); } }
        public IXYGraph NoiseRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.NoiseRatioVsFrequency); } }



        public ISteppedFrequencySweepSettlingParametersCollection Settling { get { return this.settling; } }

        /// <summary>
        /// Converts by enum cast in both directions, so a stored 1 reads as the InputChannelIndex
        /// whose underlying value is 1; an integer with no named member still casts without error.
        /// </summary>
        public InputChannelIndex PhaseReferenceChannel
        {
            get { return (InputChannelIndex)PhaseRefChannelSetting.Value; }
            set { PhaseRefChannelSetting.Value = (int)value; }
        }

        /// <summary>
        /// Hides the base property with the concrete context type; the cast throws if the base
        /// holds a different context type.
        /// </summary>
        public new SteppedFrequencySweepContext ContextRecord { get { return (SteppedFrequencySweepContext)base.ContextRecord; } }

        public override SettlingParametersCollection SettlingParameters { get { return this.settling; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Skipping on a repeat call avoids disposing the fields set to null here; the flag
                // is only set when disposing is true.
                if (!this.disposed)
                {
                    PhaseRefChannelSetting.Dispose();
                    PhaseRefChannelSetting = null;

                    this.settling.Dispose();
                    this.settling = null;
                }
                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps four named settling entries (level, AC+DC RMS level, THD+N and phase) onto the base
        /// collection's indexer.
        /// </summary>
        private class SteppedFrequencySweepSettlingParametersCollection : SettlingParametersCollection, ISteppedFrequencySweepSettlingParametersCollection
        {
            public SteppedFrequencySweepSettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {
            }

            public ISettlingParameters Level
            {
                get { return this[SettlingParametersType.Level]; }
            }

            public ISettlingParameters RmsLevelAcPlusDc
            {
                get { return this[SettlingParametersType.RmsLevelAcPlusDc]; }
            }

            public ISettlingParameters ThdN
            {
                get { return this[SettlingParametersType.ThdN]; }
            }

            public ISettlingParameters Phase
            {
                get { return this[SettlingParametersType.Phase]; }
            }
        }
    }
}
