namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class FftResults
	{
		internal readonly IFftResults Instance;

		internal FftResults(IFftResults instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Gets time domain graph object.
		/// </summary>
		public TimeDomainXYGraph Scope
		{
			get { return new TimeDomainXYGraph(Instance.Scope); }
		}

		/// <summary>
		/// Gets FFT Spectrum graph object.
		/// </summary>
		public XYGraph FFTSpectrum
		{
			get { return new XYGraph(Instance.FFTSpectrum); }
		}
		
		/// <summary>
		/// Gets Amplitude Spectral Density graph object.
		/// </summary>
		public XYGraph AmplitudeSpectralDensity
		{
			get { return new XYGraph(Instance.AmplitudeSpectralDensity); }
		}
		
		/// <summary>
		/// Gets Power Spectral Density graph object.
		/// </summary>
		public XYGraph PowerSpectralDensity
		{
			get { return new XYGraph(Instance.PowerSpectralDensity); }
		}
	}
}
