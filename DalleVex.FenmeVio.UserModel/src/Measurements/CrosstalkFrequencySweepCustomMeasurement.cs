/*
 * Defines the custom variant of the crosstalk frequency sweep, which adds only a factory, a typed
 * context record and a crosstalk graph to the shared sweep base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class CrosstalkFrequencySweepCustomMeasurement : CrosstalkFrequencySweepBaseMeasurement, ICrosstalkFrequencySweepCustomMeasurement
	{
		internal CrosstalkFrequencySweepCustomMeasurement ( CrosstalkFrequencySweepCustomContext context ) : base ( context )
		{
		}

		/// <summary>
		/// args[0] must be a CrosstalkFrequencySweepCustomContext; an empty array or another type
		/// makes the cast or index throw.
		/// </summary>
		public static BaseMeasurement Create ( object [ ] args ) => new CrosstalkFrequencySweepCustomMeasurement ( (CrosstalkFrequencySweepCustomContext) args [ 0 ] );
		/// <summary>
		/// Channel information and measurement type
		/// </summary>
		public new CrosstalkFrequencySweepCustomContext ContextRecord => (CrosstalkFrequencySweepCustomContext) base.ContextRecord;

		/// <summary>
		/// The graph is found by the crosstalk-versus-frequency result type and exposed as a plain
		/// XY graph.
		/// </summary>
		public IXYGraph Crosstalk => (IXYGraph)this.GetGraphObject ( MeasurementResultType.CrosstalkVsFrequency);
    }
}
