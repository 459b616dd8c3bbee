namespace DalleVex.API
{
	/// <summary>
	/// A change to the program state, made by a Create...Change method (such as IProgramStep.CreateCommandChange) and applied together with others through an IStateChangeCollection.
	/// </summary>
	public interface IStateChange
	{
	}
}
