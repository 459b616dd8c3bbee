using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// The reference type used in a Transfer Function measurement.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionReferenceType
	{
		/// <summary>
		/// Internal Analog Generator. The settings used are defined by the <see cref="TransferFunctionGeneratorStimulus"/>'s TransferFunctionGeneratorType.
		/// </summary>
		Generator,
		/// <summary>
		/// A Signal Analyzer input channel used for reference measurements.
		/// </summary>
		InputChannel,
		/// <summary>
		/// The reference signal is defined by a reference file.
		/// </summary>
		File,
	}
}
