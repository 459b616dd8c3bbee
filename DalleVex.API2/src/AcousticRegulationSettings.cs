namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class AcousticRegulationSettings {
		internal readonly IAcousticRegulationSettings Instance;
		internal AcousticRegulationSettings(IAcousticRegulationSettings instance) {
			Instance = instance;
		}
		public void RegulateAndSetOutputLevel() {
			Instance.RegulateAndSetOutputLevel();
		}
		public RegulationTargetChannel TargetChannelType {
			get {
				return ((IRegulationSettings)(Instance)).TargetChannelType;
			}
			set {
				((IRegulationSettings)(Instance)).TargetChannelType = value;
			}
		}
		public RegulationTargetValueType TargetValueType {
			get {
				return ((IRegulationSettings)(Instance)).TargetValueType;
			}
			set {
				((IRegulationSettings)(Instance)).TargetValueType = value;
			}
		}
		public RegulationTarget TargetType {
			get {
				return ((ITargetChannelRegulationSettings)(Instance)).TargetType;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).TargetType = value;
			}
		}
		public DoubleSetting TargetValue {
			get {
				return new DoubleSetting(((ITargetChannelRegulationSettings)(Instance)).TargetValue);
			}
		}
		public RegulationSource AdjustSource {
			get {
				return ((ITargetChannelRegulationSettings)(Instance)).AdjustSource;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).AdjustSource = value;
			}
		}
		public DoubleSetting StartValue {
			get {
				return new DoubleSetting(((ITargetChannelRegulationSettings)(Instance)).StartValue);
			}
		}
		public DoubleSetting StopValue {
			get {
				return new DoubleSetting(((ITargetChannelRegulationSettings)(Instance)).StopValue);
			}
		}
		public InputChannelIndex TargetChannel {
			get {
				return ((ITargetChannelRegulationSettings)(Instance)).TargetChannel;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).TargetChannel = value;
			}
		}
		public int InitialSteps {
			get {
				return ((ITargetChannelRegulationSettings)(Instance)).InitialSteps;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).InitialSteps = value;
			}
		}
		public TelviRixInputSelection RegulationInput {
			get {
				return ((ITargetChannelRegulationSettings)(Instance)).RegulationInput;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).RegulationInput = value;
			}
		}
	}
}
