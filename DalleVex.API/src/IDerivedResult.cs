/*
 * A derived result whose Source property returns the graph behind it.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;
using Microsoft.Win32;

namespace DalleVex.API
{
	public interface IDerivedResult 
	{
		IGraph Source  { get; }

	}
}
