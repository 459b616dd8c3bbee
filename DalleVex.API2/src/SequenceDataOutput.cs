using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class SequenceDataOutput 
	{
		internal readonly ISequenceDataOutput Instance;
	
		internal SequenceDataOutput(ISequenceDataOutput instance)
		{
			Instance = instance;
		}
		
		public bool WriteMeterReadingsToCsvFile
		{
			get { return Instance.WriteMeterReadingsToCsvFile; }
			set { Instance.WriteMeterReadingsToCsvFile = value; }
		}
		public string MeterReadingsFileName
		{
			get { return Instance.MeterReadingsFileName; }
			set { Instance.MeterReadingsFileName = value; }
		}
	}
}
