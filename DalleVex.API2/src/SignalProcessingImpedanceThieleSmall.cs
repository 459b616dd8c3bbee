namespace DalleVex.API
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Functions which can compute Thiele-Small parameters from measured data.
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalProcessingImpedanceThieleSmall
	{
		internal readonly ISignalProcessingImpedanceThieleSmall Instance;

		internal SignalProcessingImpedanceThieleSmall(ISignalProcessingImpedanceThieleSmall instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// Compute loudspeaker parameters from impedance sweep data.
		/// </summary>
		/// <param name="reImf">Electrical resistance array (aligned with other arrays) in Ohms.</param>
		/// <param name="imImp">Electrical reactance array (aligned with other arrays) in Ohms.</param>
		/// <param name="frImp">Frequency array (aligned with other arrays) in Hz.</param>
		/// <param name="fFtMin">Minimum frequency of Thiele-Small fit [Hz]. The fit focuses on the amplitude of resonance in the impedance magnitude.</param>
		/// <param name="fFitMax">Maximum frequency of Thiele-Small fit [Hz].</param>
		/// <param name="model">Fitting model type.</param>
		/// <param name="dcResistance">DC resistance in Ohms (0 if not known).</param>
		public SignalProcessingImpedanceThieleSmallResults ComputeFreeAir(double[] reImf, double[] imImp, double[] frImp, double fFtMin, double fFitMax, ThieleSmallModelFit model, double dcResistance)
		{
			return new SignalProcessingImpedanceThieleSmallResults(Instance.ComputeFreeAir(reImf, imImp, frImp, fFtMin, fFitMax, model, dcResistance));
		}
	}
}
