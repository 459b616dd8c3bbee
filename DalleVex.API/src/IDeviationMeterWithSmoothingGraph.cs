/*
 * Extends the deviation meter graph with one settable octave smoothing choice and nothing else.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDeviationMeterWithSmoothingGraph  : IDeviationMeterGraph, IMeterGraph, IGraph, ISequenceResultGraph, IDockableWindowBase
	{
		OctaveSmoothingType OctaveSmoothing { get; set; }

	}
}
