namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>HarmonicTraceInfo</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HarmonicTraceInfo
	{
		internal readonly IHarmonicTraceInfo Instance;
		
		internal HarmonicTraceInfo(IHarmonicTraceInfo instance)
		{ Instance = instance; }
		
		
		/// <remarks>Selected harmonic result, FFT or THD Harmonic Spectrum</remarks>
		public DistortionHarmonicIndex Harmonic
		{ get { return Instance.Harmonic; } }
		
		/// <remarks>Data type of selected trace information</remarks>
		public SourceDataType DataType
		{ get { return ((ITraceInfo)Instance).DataType; } }
		
		/// <remarks>Data index of trace shown</remarks>
		public int DataIndex
		{ get { return ((ITraceInfo)Instance).DataIndex; } }
		
		/// <remarks>Input channel of trace shown</remarks>
		public CursorChannelIndex Channel
		{ get { return ((ITraceInfo)Instance).Channel; } }
	}
}
