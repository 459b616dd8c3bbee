using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Results
{
	// Container class for user model access to level and distortion statistical result object.
	internal class XYStatisticalLevelAndDistortionResult : XYStatisticalResult, IStatisticsXYLevelAndDistortionResult
	{
		public XYStatisticalLevelAndDistortionResult(ResultParameters resultParameters, XYStatisticalResultKind config)
			: base(resultParameters, config)
		{
		}

		/// <summary>
		/// Hides the base Traces; the cast throws InvalidCastException unless the base collection
		/// implements the level-and-distortion interface.
		/// </summary>
		public new IXYLevelAndDistortionDataTraceCollection Traces => (IXYLevelAndDistortionDataTraceCollection)base.Traces;
	}
}
