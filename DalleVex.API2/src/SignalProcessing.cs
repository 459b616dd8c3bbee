namespace DalleVex.API
{
	using System.CodeDom.Compiler;

	/// <summary>
	/// Functions which process signal data
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SignalProcessing
	{
		internal readonly ISignalProcessing Instance;

		internal SignalProcessing(ISignalProcessing instance)
		{
			Instance = instance;
		}

		public SignalProcessingImpedanceThieleSmall ImpedanceThieleSmall
		{
			get
			{
				return new SignalProcessingImpedanceThieleSmall(Instance.ImpedanceThieleSmall);
			}
		}
	}
}
