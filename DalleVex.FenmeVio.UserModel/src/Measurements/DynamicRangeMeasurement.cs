/*
 * Builds the dynamic range measurement from one DynamicRangeContext, which feeds both its
 * generator and its settling collection with Noise and Signal entries. Callers obtain it through
 * the static Create factory. The base class reaches the two children through the BaseGenerator and
 * SettlingParameters overrides. Results are read from the shared ResultCollection by result type,
 * and Dispose releases both children once before deferring to the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using DalleVex.Om.Common;
using SettlingParametersType = DalleVex.Om.SettlingParametersType;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DynamicRangeMeasurement : BatchMeasurement, IDynamicRangeMeasurement
    {
        private DynamicRangeSettlingParametersCollection _settling;
        private bool disposed;

        internal DynamicRangeMeasurement(DynamicRangeContext context) : base(context)
        {
            InternalGenerator = new DynamicRangeGenerator(context);
            _settling = new DynamicRangeSettlingParametersCollection(context);
        }

        public static MeasurementType MeasurementType => MeasurementType.DynamicRange;

        /// <summary>
        /// args[0] must be a DynamicRangeContext; an empty array throws IndexOutOfRangeException
        /// and any other type throws InvalidCastException.
        /// </summary>
        public static DynamicRangeMeasurement Create(params object[] args)
        {
            return new DynamicRangeMeasurement((DynamicRangeContext)args[0]);
        }

        public new DynamicRangeContext ContextRecord =>
            (DynamicRangeContext)base.ContextRecord;

        public DynamicRangeGenerator InternalGenerator { get; private set; }

        public IDynamicRangeGenerator Generator => InternalGenerator;

        public IMeterGraph DynamicRange =>
            (IMeterGraph)ResultCollection[MeasurementResultType.DynamicRangeMeter];
        
        public IDynamicRangeSettlingParametersCollection Settling => _settling;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The disposed flag makes a second Dispose(true) skip the children, which are
                // already null, while still passing through to the base.
                if (!disposed)
                {
                    InternalGenerator.Dispose();
                    InternalGenerator = null;
                    _settling.Dispose();
                    _settling = null;
                }

                disposed = true;
            }

            base.Dispose(disposing);
        }

        public override GenericBaseGenerator BaseGenerator => InternalGenerator;

        public override SettlingParametersCollection SettlingParameters => _settling;

        /// <summary>
        /// No waveform file settings belong to this measurement, so the base sees null here.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings => null;
        
        private class DynamicRangeSettlingParametersCollection : SettlingParametersCollection,
            IDynamicRangeSettlingParametersCollection
        {
            public DynamicRangeSettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {
            }

            public ISettlingParameters Noise => this[SettlingParametersType.NOISE];

            public ISettlingParameters Signal => this[SettlingParametersType.SIGNAL];
        }
    }
}
