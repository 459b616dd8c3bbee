using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceAuxControlInputSettings 
	{
		internal readonly ISequenceAuxControlInputSettings Instance;
	
		internal SequenceAuxControlInputSettings(ISequenceAuxControlInputSettings instance)
		{
			Instance = instance;
		}
		
		public bool AuxControlInForOkPassEnabled
		{
			get { return Instance.AuxControlInForOkPassEnabled; }
			set { Instance.AuxControlInForOkPassEnabled = value; }
		}
		public AuxControl AuxControlInForOkPassButton
		{
			get { return new AuxControl(Instance.AuxControlInForOkPassButton); }
		}
		public bool AuxControlInForCancelAbortEnabled
		{
			get { return Instance.AuxControlInForCancelAbortEnabled; }
			set { Instance.AuxControlInForCancelAbortEnabled = value; }
		}
		public AuxControl AuxControlInForCancelAbortButton
		{
			get { return new AuxControl(Instance.AuxControlInForCancelAbortButton); }
		}
		public bool AuxControlInForRetryEnabled
		{
			get { return Instance.AuxControlInForRetryEnabled; }
			set { Instance.AuxControlInForRetryEnabled = value; }
		}
		public AuxControl AuxControlInForRetryButton
		{
			get { return new AuxControl(Instance.AuxControlInForRetryButton); }
		}
		public bool AuxControlInForFailIgnoreEnabled
		{
			get { return Instance.AuxControlInForFailIgnoreEnabled; }
			set { Instance.AuxControlInForFailIgnoreEnabled = value; }
		}
		public AuxControl AuxControlInForFailIgnoreButton
		{
			get { return new AuxControl(Instance.AuxControlInForFailIgnoreButton); }
		}
	}
}
