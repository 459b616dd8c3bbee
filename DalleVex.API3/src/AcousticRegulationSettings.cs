/*
 * Lets COM callers drive output-level regulation through a wrapped IAcousticRegulationSettings,
 * whose settings are split across IRegulationSettings and ITargetChannelRegulationSettings. Each
 * member casts the instance to the interface that declares it and forwards the call. Nothing is
 * cached, so every read reflects the inner object at that moment.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IAcousticRegulationSettings.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AcousticRegulationSettings {
		internal IAcousticRegulationSettings Instance { get; }
		internal AcousticRegulationSettings(IAcousticRegulationSettings instance) {
			Instance = instance;
		}
		public void RegulateAndSetOutputLevel() {
			Instance.RegulateAndSetOutputLevel();
		}
		/// <summary>
		/// The interface cast throws InvalidCastException at run time if the wrapped object lacks
		/// IRegulationSettings. The enum cast in each direction keeps the numeric value, so the
		/// API3 and DalleVex.API members must match by value.
		/// </summary>
		public RegulationTargetChannel TargetChannelType {
			get {
				return (RegulationTargetChannel)((IRegulationSettings)(Instance)).TargetChannelType;
			}
			set {
				((IRegulationSettings)(Instance)).TargetChannelType = (DalleVex.API.RegulationTargetChannel)value;
			}
		}
		public RegulationTargetValueType TargetValueType {
			get {
				return (RegulationTargetValueType)((IRegulationSettings)(Instance)).TargetValueType;
			}
			set {
				((IRegulationSettings)(Instance)).TargetValueType = (DalleVex.API.RegulationTargetValueType)value;
			}
		}
		/// <summary>
		/// From here to the end, members go through ITargetChannelRegulationSettings, with the same
		/// cast behaviour as the two members above.
		/// </summary>
		public RegulationTarget TargetType {
			get {
				return (RegulationTarget)((ITargetChannelRegulationSettings)(Instance)).TargetType;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).TargetType = (DalleVex.API.RegulationTarget)value;
			}
		}
		/// <summary>
		/// TargetValue, StartValue and StopValue have no setter at this level. Each read wraps the
		/// current inner setting in a new DoubleSetting.
		/// </summary>
		public DoubleSetting TargetValue {
			get {
				return new DoubleSetting(((ITargetChannelRegulationSettings)(Instance)).TargetValue);
			}
		}
		public RegulationSource AdjustSource {
			get {
				return (RegulationSource)((ITargetChannelRegulationSettings)(Instance)).AdjustSource;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).AdjustSource = (DalleVex.API.RegulationSource)value;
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
				return (InputChannelIndex)((ITargetChannelRegulationSettings)(Instance)).TargetChannel;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).TargetChannel = (DalleVex.API.InputChannelIndex)value;
			}
		}
		/// <summary>
		/// The value is passed through as given. This layer does no range check, so zero or
		/// negative counts reach the inner object unchanged.
		/// </summary>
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
				return (TelviRixInputSelection)((ITargetChannelRegulationSettings)(Instance)).RegulationInput;
			}
			set {
				((ITargetChannelRegulationSettings)(Instance)).RegulationInput = (DalleVex.API.TelviRixInputSelection)value;
			}
		}
	}
}
