/*
 * Forwards every property and method of one A2DP sink sequence step to a wrapped IA2dpSinkStep and
 * keeps no state of its own. Step-specific values go straight to the instance, while naming,
 * ordering, deletion and clipboard copy go through its ISequenceStep view.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IA2dpSinkStep.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class A2dpSinkStep {
		internal IA2dpSinkStep Instance { get; }
		/// <summary>
		/// Internal, so only code in this assembly, such as the collection's indexer and Add, can
		/// wrap an instance; no null check is made here.
		/// </summary>
		internal A2dpSinkStep(IA2dpSinkStep instance) {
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
		public BluetoothAvrcpCommand Command {
			get {
				// Both casts convert by underlying numeric value, not by member name, so the two
				// enums must keep matching numbers.
				return (BluetoothAvrcpCommand)Instance.Command;
			}
			set {
				Instance.Command = (DalleVex.API.BluetoothAvrcpCommand)value;
			}
		}
		public double Delay {
			get {
				return Instance.Delay;
			}
			set {
				Instance.Delay = value;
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
