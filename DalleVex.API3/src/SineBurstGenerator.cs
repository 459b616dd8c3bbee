using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// This class represents the SineBurst Generator in SwAnalyzer.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SineBurstGenerator
	{
		/// <summary>
		/// Exposes the burst settings through a second wrapper level; each read creates a new
		/// settings wrapper.
		/// </summary>
		public SineBurstGeneratorSettings SineBurst { get { return new SineBurstGeneratorSettings(Instance.SineBurst); } }

		/// <summary>
		/// Set once in the constructor.
		/// </summary>
		internal DalleVex.API.ISineBurstGenerator Instance { get; }
		internal SineBurstGenerator(DalleVex.API.ISineBurstGenerator instance) { Instance = instance; }
	}
}
