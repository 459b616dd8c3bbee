#region UsedNamespaces
using System.CodeDom.Compiler;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
	#region Interface - ISignalAcquisitionMeasurement
    /// <summary>
    /// Interface that represents a measurement which acquires an n-cycle waveform.
    /// </summary>
	public interface ISignalAcquisitionMeasurement : IBatchMeasurementWithAppend, IAcquisitionSettings, ITriggeredAcquisitionSettings
	{
        /// <summary>An interface that provides a collection of AnalogInputRange settings.</summary>
		IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>An interface to access the settings for the Analog Generator object.</summary>
		ISignalAnalyzerGenerator Generator { get; }
        /// <summary>An interface to the Acquired Waveform object.</summary>
		IAcquiredWaveformGraph AcquiredWaveform { get; }
        /// <summary>An interface to the Custom Processing Properties object for the measurement.</summary>
		ICustomProcessingProperties Properties { get; }
        /// <summary>An interface to the Custom Processing Properties for the generator.</summary>
		ICustomProcessingProperties GeneratorProperties { get; }
	}
	#endregion
}
