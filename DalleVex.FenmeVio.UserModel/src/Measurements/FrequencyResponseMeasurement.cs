/*
 * Builds a frequency-response measurement on the chirp base measurement. It recasts the base
 * context record as a FrequencyResponseContext and exposes four result graphs, each looked up by
 * result type in ResultCollection.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class FrequencyResponseMeasurement : ChirpBaseMeasurement, IFrequencyResponseMeasurement
	{
        internal FrequencyResponseMeasurement(FrequencyResponseContext context)
            : base(context)
		{
        }
        public static MeasurementType MeasurementType => MeasurementType.FrequencyResponse;

        /// <summary>
        /// args[0] must be a FrequencyResponseContext. Any other type makes the cast throw
        /// InvalidCastException, and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static FrequencyResponseMeasurement Create(params object[] args)
        {
            return new FrequencyResponseMeasurement((FrequencyResponseContext)args[0]);
        }

        public new FrequencyResponseContext ContextRecord => (FrequencyResponseContext) base.ContextRecord;

        /// <summary>
        /// Each graph property indexes ResultCollection again on every access and casts the entry
        /// to the interface type.
        /// </summary>
        public IXYGraph Level => (IXYGraph)ResultCollection[MeasurementResultType.LevelVsFrequency];
        public IXYGraph Gain => (IXYGraph)ResultCollection[MeasurementResultType.GainVsFrequency];
        public IRelativeLevelXYGraph RelativeLevel => (IRelativeLevelXYGraph)ResultCollection[MeasurementResultType.RelativeLevelVsFrequency];
        public IDeviationMeterGraph Deviation => (IDeviationMeterGraph)ResultCollection[MeasurementResultType.DeviationMeter];
	}
}
