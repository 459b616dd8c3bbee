/*
 * Adds one flag to the fast response settings for also measuring THD+N.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFastFrequencyThdNSettings  : IFastFrequencyResponseSettings
	{
		bool MeasureThdN { get; set; }
	}
}
