/*
 * Exposes sine burst timing settings by forwarding reads and writes to the wrapped
 * ISineBurstGeneratorSettings, with no checks or caching in between.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// This class represents the SineBurst generator settings in SwAnalyzer.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class SineBurstGeneratorSettings
	{
		/// <summary>
		/// Cycle counts and second values are both exposed below; the wrapper does not tie them to
		/// LengthType, so any choice between them is made by the underlying settings.
		/// </summary>
		public SineBurstLengthType LengthType { get { return (SineBurstLengthType)Instance.LengthType; } set { Instance.LengthType = (DalleVex.API.SineBurstLengthType)value; } }
		
		/// <summary>
		/// Plain int pass-through, so negative or zero counts are not rejected here.
		/// </summary>
		public int HighTimeCycles { get { return Instance.HighTimeCycles; } set { Instance.HighTimeCycles = value; } }
		
		public int IntervalCycles { get { return Instance.IntervalCycles; } set { Instance.IntervalCycles = value; } }
		
		public double HighTimeSeconds { get { return Instance.HighTimeSeconds; } set { Instance.HighTimeSeconds = value; } }
		
		public double IntervalSeconds { get { return Instance.IntervalSeconds; } set { Instance.IntervalSeconds = value; } }
		
		/// <summary>
		/// LowHighRatio is wrapped in a new DoubleSetting on each read rather than set directly.
		/// </summary>
		public DoubleSetting LowHighRatio { get { return new DoubleSetting(Instance.LowHighRatio); } }

		internal DalleVex.API.ISineBurstGeneratorSettings Instance { get; }
		internal SineBurstGeneratorSettings(DalleVex.API.ISineBurstGeneratorSettings instance) { Instance = instance; }
	}
}
