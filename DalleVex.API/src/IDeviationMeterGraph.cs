/*
 * Meter graph that exposes its minimum and maximum frequency as unit-aware IDoubleSetting objects.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDeviationMeterGraph  : IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase
	{
		IDoubleSetting MinFrequency  { get; }

		IDoubleSetting MaxFrequency  { get; }

	}
}
