using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents a Sinad Settling Parameters Collection used in a Sinad measurement.
	///
	/// To get an instance of this class, use DalleVex.API3.Sequence.Measurements[index].Settling
	/// where 'index' represents the Measurement index number, or call DalleVex.API3.Measurement.Settling
	/// if a measurement is already being run.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SinadSettlingParametersCollection
	{
		/// <summary>
		/// The only settling set exposed for this measurement, wrapped anew on each read.
		/// </summary>
		public SettlingParameters Sinad { get { return new SettlingParameters(Instance.Sinad); } }

		/// <summary>
		/// Fixed at construction; Sinad reads from it.
		/// </summary>
		internal DalleVex.API.ISinadSettlingParametersCollection Instance { get; }
		internal SinadSettlingParametersCollection(DalleVex.API.ISinadSettlingParametersCollection instance) { Instance = instance; }
	}
}
