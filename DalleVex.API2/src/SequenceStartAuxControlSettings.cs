using System;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceStartAuxControlSettings
	{
		internal readonly ISequenceStartAuxControlSettings Instance;
		internal SequenceStartAuxControlSettings(ISequenceStartAuxControlSettings instance) { Instance = instance; }
		public Boolean StartSequenceOnAuxControlIn
		{
			get { return Instance.StartSequenceOnAuxControlIn; }
			set { Instance.StartSequenceOnAuxControlIn = value; }
		}
		public AuxControl AuxControlInSettingsForSequenceStart
		{
			get { return new AuxControl(Instance.AuxControlInSettingsForSequenceStart); }
		}
		public AuxControl AuxControlOutSettingsForSequenceStart
		{
			get { return new AuxControl(Instance.AuxControlOutSettingsForSequenceStart); }
		}
	}
}
