/*
 * Keeps two separate settling-parameter sets, one for noise and one for signal.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDynamicRangeSettlingParametersCollection 
	{
		ISettlingParameters Noise  { get; }
		
		ISettlingParameters Signal  { get; }
		
	}
}
