/*
 * CMRR IEC measurement, run as a batch measurement with a split-sine generator and CMRR settling
 * parameters, both created from the context. Results are three meter graphs looked up by result
 * type in the inherited ResultCollection: overall, pin 2 and pin 3. The static MeasurementType and
 * Create members let a factory build the measurement from an argument array whose first element is
 * the context. Waveform file settings are not used and return null.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using static DalleVex.Common.InvokeServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class CmrrIecMeasurement : BatchMeasurement, ICmrrIecMeasurement
    {
        private CmrrIecGenerator generator;
        private CmrrSettlingParametersCollection settling;

        internal CmrrIecMeasurement(CmrrMeasurementContextBase context) : base(context)
        {
            generator = new CmrrIecGenerator(context.SetupContext, context.Generator);
            settling = new CmrrSettlingParametersCollection(context);
        }

        protected override void Dispose(bool disposing)
        {
            // Generator and settling are released only on explicit disposal; the base is called in
            // both cases.
            if (disposing)
            {
                generator.Dispose();
                generator = null;
                settling.Dispose();
                settling = null;
            }
            base.Dispose(disposing);
        }

        public static MeasurementType MeasurementType { get { return MeasurementType.CmrrIecMeasurement; } }
        public static CmrrIecMeasurement Create(params object[] args)
        {
            // Only args[0] is used. It must be a CmrrIecMeasurementContext, or the cast throws
            // InvalidCastException.
            return new CmrrIecMeasurement((CmrrIecMeasurementContext) args[0]);
        }

        /// <summary>
        /// Hides the base ContextRecord with the concrete context type; the cast throws if the
        /// stored record is of another type.
        /// </summary>
        public new CmrrIecMeasurementContext ContextRecord
        {
            get
            {
                return (CmrrIecMeasurementContext) base.ContextRecord;
            }
        }

        internal BatchSplitSineGenerator InternalGenerator { get { return generator; } }
        public ICmrrIecGenerator Generator { get { return generator; } }
        /// <summary>
        /// Each cast assumes the collection entry for that result type is an IMeterGraph.
        /// </summary>
        public IMeterGraph Cmrr { get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.CmrrIecMeter]; } }
        public IMeterGraph CmrrPin2 { get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.CmrrPin2Meter]; } }
        public IMeterGraph CmrrPin3 { get { return (IMeterGraph)this.ResultCollection[MeasurementResultType.CmrrPin3Meter]; } }
        public ICmrrSettlingParametersCollection Settling { get { return settling; } }
        public override GenericBaseGenerator BaseGenerator { get { return generator; } }
        public override SettlingParametersCollection SettlingParameters { get { return settling; } }
        protected override WaveformFileSettings WaveformFileSettings => null;

        /// <summary>
        /// Adds only the ICmrrIecGenerator interface on top of BatchSplitSineGenerator, so one
        /// generator object serves the internal, public and base-generator views.
        /// </summary>
        private class CmrrIecGenerator : BatchSplitSineGenerator, ICmrrIecGenerator
        {
            public CmrrIecGenerator(SignalPathSetupContext setup, SquareGeneratorKind gen) : base(setup, gen) { }
        }
    }
}
