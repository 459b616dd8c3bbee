/*
 * Defines the one-channel-undriven crosstalk frequency sweep, adding a factory, a typed context
 * record and an XY crosstalk graph to the shared sweep base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class CrosstalkFrequencySweepOneChannelUndrivenMeasurement : CrosstalkFrequencySweepBaseMeasurement, ICrosstalkFrequencySweepOneChannelUndrivenMeasurement
	{
		internal CrosstalkFrequencySweepOneChannelUndrivenMeasurement ( CrosstalkFrequencySweepOneChannelUndrivenContext context ) : base ( context )
		{
		}

		/// <summary>
		/// The cast and index require args[0] to be a
		/// CrosstalkFrequencySweepOneChannelUndrivenContext.
		/// </summary>
		public static BaseMeasurement Create ( object [ ] args ) => new CrosstalkFrequencySweepOneChannelUndrivenMeasurement ( (CrosstalkFrequencySweepOneChannelUndrivenContext)args [ 0 ] );
		/// <summary>
		/// Channel information and measurement type
		/// </summary>
		public new CrosstalkFrequencySweepOneChannelUndrivenContext ContextRecord => (CrosstalkFrequencySweepOneChannelUndrivenContext) base.ContextRecord;

		/// <summary>
		/// A graph of the crosstalk vs the stimulus frequency
		/// </summary>
		public IXYGraph Crosstalk => (IXYGraph)this.GetGraphObject ( MeasurementResultType.CrosstalkVsFrequency );

	}
}
