using System.CodeDom.Compiler;
namespace DalleVex.API
{
	[GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class JitterGeneratorSettings
	{
		internal readonly IJitterGeneratorSettings Instance;
		internal JitterGeneratorSettings(IJitterGeneratorSettings instance)
		{
			Instance = instance;
		}
		public DoubleSetting Frequency
		{
			get { return new DoubleSetting(Instance.Frequency); }
		}
		public bool Enabled
		{
			get { return Instance.Enabled; }
			set { Instance.Enabled = value; }
		}
		public JitterApplication ApplyTo
		{
			get { return Instance.ApplyTo; }
			set { Instance.ApplyTo = value; }
		}
		public DoubleSetting PeakLevelSec
		{
			get { return new DoubleSetting(Instance.PeakLevelSec); }
		}
		public DoubleSetting PeakLevelUi
		{
			get { return new DoubleSetting(Instance.PeakLevelUi); }
		}
		public JitterSource Waveform
		{
			get { return Instance.Waveform; }
			set { Instance.Waveform = value; }
		}
		public JitterGeneratorOutputSignal PeakLevelUnit
		{
			get { return Instance.PeakLevelUnit; }
			set { Instance.PeakLevelUnit = value; }
		}
		public EqSettings OutputEq
		{
			get { return new EqSettings(Instance.OutputEq); }
		}
		public RefSyncUI DefineUIBy
		{
			get { return Instance.DefineUIBy; }
			set { Instance.DefineUIBy = value; }
		}
		public double GetPeakLevelUI(RefSyncUI refSync, string unit)
		{
			return Instance.GetPeakLevelUI(refSync, unit);
		}
	}
}
