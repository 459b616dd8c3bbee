/*
 * Wraps the underlying instance's derived-result source in a new Graph.
 */
namespace DalleVex.API
{
	public sealed partial class SmoothResult
	{
		public Graph Source => new Graph(((IDerivedResult)this.Instance).Source);
	}
}
