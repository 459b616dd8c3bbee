/*
 * Sequence step that exports a chosen result's data with its own result, data type, index and
 * audio type, plus the shared WAV save settings.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IExportWavFileStep  : ISequenceStep, ISaveDataToWavFileSettings
	{
		bool Enabled { get; set; }

		string ResultName { get; set; }

		string[] ResultNames  { get; }

		SourceDataType DataType { get; set; }

		int DataIndex { get; set; }

		FileAudioType SavedAcquisitionAudioType { get; set; }

	}
}
