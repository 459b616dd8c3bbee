/*
 * Defines the one-channel-driven crosstalk frequency sweep, which on top of the shared sweep base
 * creates its own result object for the crosstalk-versus-frequency curve and exposes that graph
 * through a crosstalk-specific interface.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
	public class CrosstalkFrequencySweepOneChannelDrivenMeasurement : CrosstalkFrequencySweepBaseMeasurement, ICrosstalkFrequencySweepOneChannelDrivenMeasurement
	{
		internal CrosstalkFrequencySweepOneChannelDrivenMeasurement(CrosstalkFrequencySweepOneChannelDrivenContext context) : base( context )
		{
        }

		public static BaseMeasurement Create ( object [ ] args ) => new CrosstalkFrequencySweepOneChannelDrivenMeasurement ( (CrosstalkFrequencySweepOneChannelDrivenContext)args [ 0 ] );
		/// <summary>
		/// Channel information and measurement type
		/// </summary>
		public new CrosstalkFrequencySweepOneChannelDrivenContext ContextRecord => (CrosstalkFrequencySweepOneChannelDrivenContext) base.ContextRecord;


		/// <summary>
		/// Intercepts only the crosstalk-versus-frequency result, building a CrosstalkOneResult and
		/// casting its kind to CrossTalkOneKind; any other result type is created by the base
		/// class.
		/// </summary>
		internal override ResultBase CreateResult ( ResultKindBase resultKind, ResultParameters resultParams )
		{
			if ( resultKind.ResultType.Equals ( MeasurementResultType.CrosstalkVsFrequency ) )
			{
				return new CrosstalkOneResult ( resultParams, (CrossTalkOneKind) resultKind );
			}

			return base.CreateResult ( resultKind, resultParams );
		}

		/// <summary>
		/// Unlike the custom and undriven variants, the graph is cast to ICrosstalkXYGraph rather
		/// than IXYGraph.
		/// </summary>
		public ICrosstalkXYGraph Crosstalk => (ICrosstalkXYGraph) this.GetGraphObject ( MeasurementResultType.CrosstalkVsFrequency) ;
    }
}
