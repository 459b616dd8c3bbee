#region UsedNamespaces
using System.CodeDom.Compiler;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
	#region Interface - ISignalAnalyzerMeasurement
    /// <summary>
    /// Interface that represents a measurement which uses the spectrum and spectrum waveform displays.
    /// </summary>
    public interface ISignalAnalyzerMeasurement : IBatchMeasurementWithAppend, IFftResults, IFftSettings, ITriggeredAcquisitionSettings
	{
        /// <summary>An interface that provides a collection of AnalogInputRange settings.</summary>
		IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>An interface to the Signal Analyzer Generator.</summary>
		ISignalAnalyzerGenerator Generator { get; }
	}
	#endregion
}
