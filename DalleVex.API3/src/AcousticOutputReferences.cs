/*
 * Forwards the output reference settings of an IAcousticOutputReferences to COM callers. The two
 * scalar properties read and write straight through. The regulation block is handed out as a new
 * AcousticRegulationSettings wrapper on each read, always over the same inner object.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IAcousticOutputReferences.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class AcousticOutputReferences {
		internal IAcousticOutputReferences Instance { get; }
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
