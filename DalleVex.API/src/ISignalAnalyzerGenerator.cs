#region UsedNamespaces
using System.Windows.Forms;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISignalAnalyzerGenerator
    /// <summary>Provides access to the Analog Generator settings for certain Measurement objects.</summary>
	public interface ISignalAnalyzerGenerator : IBatchSquareWithArbGenerator
	{
        /// <summary>Sets whether the generator is on or not.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
		bool On { get; set; }
        /// <summary>Sets whether the waveform file can be repeated and how many times it can repeat.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
		bool LoopWaveform { get; set; }
        /// <summary>Repetition count / Number of times that the waveform plays.</summary>
        [TestExclude(ApiValueTests.TO_ALL)]
		int RepeatWaveformCount { get; set; }
        /// <summary>Sets the noise shape for the generator.</summary>
        NoiseShape NoiseShape { get; set; }
	}
	#endregion
}
