/*
 * Batch delay measurement that takes acquisition, file-saving and WAV settings from its base
 * interfaces and gives a delay meter, correlation graph and acquired waveform.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDutDelayMeasurement  : IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings, IDutDelaySettings
	{
		IDelayGenerator Generator { get; }

		IAnalogInputRanges AnalogInputRanges { get; }

		IMeterGraph Delay { get; }

		IXYGraph Correlation { get; }

		IAcquiredWaveformGraph AcquiredWaveform { get; }

	}
}
