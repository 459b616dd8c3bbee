/*
 * Forwards each member of one A2DP source step to the wrapped IA2dpSourceStep and keeps no state
 * itself; the shared step members use the instance's ISequenceStep view.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IA2dpSourceStep.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class A2dpSourceStep {
		internal IA2dpSourceStep Instance { get; }
		internal A2dpSourceStep(IA2dpSourceStep instance) {
			Instance = instance;
		}
		public bool Enabled {
			get {
				return Instance.Enabled;
			}
			set {
				Instance.Enabled = value;
			}
		}
		/// <summary>
		/// Settable as well as readable; the value reaches the instance unchanged, so any effect of
		/// setting it rests with that instance.
		/// </summary>
		public bool StreamingStarted {
			get {
				return Instance.StreamingStarted;
			}
			set {
				Instance.StreamingStarted = value;
			}
		}
		public string Name {
			get {
				return ((ISequenceStep)(Instance)).Name;
			}
			set {
				((ISequenceStep)(Instance)).Name = value;
			}
		}
		public SequenceStepType StepType {
			get {
				// The cast maps by numeric value into the SequenceStepType that this namespace
				// resolves to.
				return (SequenceStepType)((ISequenceStep)(Instance)).StepType;
			}
		}
		public bool CanDelete {
			get {
				return ((ISequenceStep)(Instance)).CanDelete;
			}
		}
		public int StepIndex {
			get {
				return ((ISequenceStep)(Instance)).StepIndex;
			}
		}
		public void Delete() {
			((ISequenceStep)(Instance)).Delete();
		}
		public bool CopyToClipboard() {
			return ((ISequenceStep)(Instance)).CopyToClipboard();
		}
		public void MoveTo(int index) {
			((ISequenceStep)(Instance)).MoveTo(index);
		}
	}
}
