/*
 * Gives a SoneTracResult the ISoneTracResidualGraph type, adding no members or logic of its own.
 */
namespace DalleVex.FenmeVio.UserModel.Results
{
	using DalleVex.API;
	using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
	using DalleVex.FenmeVio.UserModel;

	internal class SoneTracResidualResult : SoneTracResult, ISoneTracResidualGraph
	{
		/// <summary>
		/// Passes both arguments unchanged to the base constructor.
		/// </summary>
		internal SoneTracResidualResult(ResultParameters resultParameters, SoneTracResultKind config) : base(resultParameters, config)
		{
		}
	}
}
