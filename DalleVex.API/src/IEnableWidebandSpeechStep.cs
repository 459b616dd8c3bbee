/*
 * Sequence step with two flags: Enabled for the step itself and WidebandSpeechEnabled as the value
 * it carries.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IEnableWidebandSpeechStep  : ISequenceStep
	{
		
		bool Enabled  { get; set; }
		
		bool WidebandSpeechEnabled  { get; set; }
		
	}
}
