/*
 * Sequence step whose sole added member is the Enabled flag.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEnableVBiasStep  : ISequenceStep
	{
		bool Enabled { get; set; }

	}
}
