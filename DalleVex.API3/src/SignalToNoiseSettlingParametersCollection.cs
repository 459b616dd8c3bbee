using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a SignalToNoiseRatio Settling Parameters Collection used in a SignalToNoiseRatio measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Settling
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Settling
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SignalToNoiseSettlingParametersCollection
	{
		/// <summary>
		/// Noise and Signal are separate settling parameter sets, one per part of the ratio; each
		/// read returns a new wrapper over the wrapped set.
		/// </summary>
		public SettlingParameters Noise { get { return new SettlingParameters(Instance.Noise); } }
		
		public SettlingParameters Signal { get { return new SettlingParameters(Instance.Signal); } }

		/// <summary>
		/// Fixed at construction; both properties read from it.
		/// </summary>
		internal DalleVex.API.ISignalToNoiseSettlingParametersCollection Instance { get; }
		internal SignalToNoiseSettlingParametersCollection(DalleVex.API.ISignalToNoiseSettlingParametersCollection instance) { Instance = instance; }
	}
}
