/*
 * Durations for pilot, post-pilot silence, pre-sweep, sweep and additional post-sweep silence,
 * each a unit-aware setting, plus read-only warning text.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDurations 
	{
		IDoubleSetting Pilot { get; }

		IDoubleSetting PostPilotSilence { get; }

		IDoubleSetting PreSweep { get; }

		IDoubleSetting Sweep { get; }

		IDoubleSetting AdditionalPostSweepSilence { get; }

		string DurationWarning { get; }
	}
}
