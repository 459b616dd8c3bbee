/*
 * Sweep parameters that add an IsoRSpacingType spacing choice.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFrequencySweepParameters : ISweepParameters
	{
        IsoRSpacingType IsoSpacing { get; set; }
	}
}
