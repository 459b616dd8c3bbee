namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class A2dpSourceStep {
		internal readonly IA2dpSourceStep Instance;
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
