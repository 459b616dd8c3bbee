/*
 * Adds the basic sweep parameters of an internal generator to the sweep-point contract.
 */
namespace DalleVex.FenmeVio.UserModel.Generators
{
    using DalleVex.API;

    public interface IInternalSweepGenerator : ISweepPoints
    {
        BasicSweepParameters InternalSweepParams { get; }
    }
}
