/*
 * Multimeter interface: a read-only reading plus settable rate, mode, and separate ohm and volt
 * ranges.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDmm 
	{
		double Reading { get; }

		DcxDmmRate Rate { get; set; }

		DcxDmmMode Mode { get; set; }

		DcxOhmRange OhmsRange { get; set; }

		DcxVoltRange VoltsRange { get; set; }

	}
}
