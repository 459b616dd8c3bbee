/*
 * Holds a single settling-parameter set, named Frequency.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFrequencySettlingParametersCollection
	{
		ISettlingParameters Frequency  { get; }
		
	}
}
