/*
 * Wraps a single settling-parameter set named DimSettlingParameters.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDimSettlingParametersCollection 
	{
		ISettlingParameters DimSettlingParameters  { get; }
		
	}
}
