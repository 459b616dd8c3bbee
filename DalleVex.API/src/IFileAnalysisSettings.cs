/*
 * WAV file analysis settings: a sample-rate mode, a fixed rate value and the list of files.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFileAnalysisSettings
	{
		FileAnalysisSampleRateMode SampleRateMode { get; set; }

		double FixedSampleRate { get; set; }

		string[] WavFiles { get; set; }

	}
}
