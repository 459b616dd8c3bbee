namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticOutputReferences {
		internal readonly IAcousticOutputReferences Instance;
		internal AcousticOutputReferences(IAcousticOutputReferences instance) {
			Instance = instance;
		}
		public double VoltageRatio {
			get {
				return Instance.VoltageRatio;
			}
			set {
				Instance.VoltageRatio = value;
			}
		}
		public double ReferenceFrequency {
			get {
				return Instance.ReferenceFrequency;
			}
			set {
				Instance.ReferenceFrequency = value;
			}
		}
		public AcousticRegulationSettings OutputLevelRegulation {
			get {
				return new AcousticRegulationSettings(Instance.OutputLevelRegulation);
			}
		}
	}
}
