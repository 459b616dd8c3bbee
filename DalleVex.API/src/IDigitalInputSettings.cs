/*
 * Extends the common digital input settings with balanced and unbalanced termination flags, an
 * integer bit depth and the jitter input signal type.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDigitalInputSettings  : ICommonDigitalInputSettings
	{
		bool UnbalancedInputTermination { get; set; }
		
		bool BalancedInputTermination { get; set; }
		
		int BitDepth { get; set; }
		
		MeasureJitterInputSignal MeasureInputSignalType { get; set; }
		
	}
}
