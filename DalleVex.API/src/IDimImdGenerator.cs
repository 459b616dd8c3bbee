/*
 * Generator whose sine and square frequencies are read-only, while its waveform and On state can
 * be set.
 */
using System;
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDimImdGenerator  : IGenerator
	{
		/// <summary>
		/// Obsolete with error set to true, so any use of AnalogLevels fails to compile; the
		/// message points to Levels, inherited from IGenerator.
		/// </summary>
		[System.Obsolete( "The property is obsolete.  Use Levels instead", true )]
		[DalleVex.API.Attributes.ObsoleteInVersionAttribute( "4.0" )]
		IGeneratorLevels AnalogLevels { get; }

		double SineFrequency { get; }

		double SquareFrequency { get; }

		bool On { get; set; }

		DimWaveform Waveform { get; set; }

	}
}
