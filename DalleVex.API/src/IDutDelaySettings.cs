/*
 * Holds the acquisition length, in seconds, as a settable double.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDutDelaySettings
	{
		double AcquisitionSeconds { get; set; }

	}
}
