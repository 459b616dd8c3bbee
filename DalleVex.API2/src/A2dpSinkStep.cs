namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	/// <summary>
	/// Sequence step that sends an AVRCP command to the A2DP sink, after a delay.
	/// </summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class A2dpSinkStep {
		internal readonly IA2dpSinkStep Instance;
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
				return Instance.Command;
			}
			set {
				Instance.Command = value;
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
				return ((ISequenceStep)(Instance)).StepType;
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
