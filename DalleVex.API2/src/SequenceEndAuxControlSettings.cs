using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceEndAuxControlSettings 
	{
		internal readonly ISequenceEndAuxControlSettings Instance;
	
		internal SequenceEndAuxControlSettings(ISequenceEndAuxControlSettings instance)
		{
			Instance = instance;
		}
		
		public AuxControl AuxControlOutSettingsForAllMeasurementsPassed
		{
			get { return new AuxControl(Instance.AuxControlOutSettingsForAllMeasurementsPassed); }
		}
		public AuxControl AuxControlOutSettingsForAnyMeasurementFailed
		{
			get { return new AuxControl(Instance.AuxControlOutSettingsForAnyMeasurementFailed); }
		}
		public AuxControl AuxControlOutSettingsForSequenceCancelled
		{
			get { return new AuxControl(Instance.AuxControlOutSettingsForSequenceCancelled); }
		}
	}
}
