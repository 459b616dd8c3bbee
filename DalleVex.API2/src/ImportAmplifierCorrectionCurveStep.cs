using EnumAttributes;

using DalleVex.API;

using System.CodeDom.Compiler;

namespace DalleVex.API {
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportAmplifierCorrectionCurveStep {
        internal readonly DalleVex.API.IImportAmplifierCorrectionCurveStep Instance;
        
        internal ImportAmplifierCorrectionCurveStep(DalleVex.API.IImportAmplifierCorrectionCurveStep instance) {
            this.Instance = instance;
        }
        
        public bool Enabled {
            get {
                return this.Instance.Enabled;
            }
            set {
                this.Instance.Enabled = value;
            }
        }
        
        public string Filename {
            get {
                return this.Instance.Filename;
            }
            set {
                this.Instance.Filename = value;
            }
        }
        
        public string Name {
            get {
                return ((ISequenceStep)(this.Instance)).Name;
            }
            set {
                ((ISequenceStep)(this.Instance)).Name = value;
            }
        }
        
        public SequenceStepType StepType {
            get {
                return ((ISequenceStep)(this.Instance)).StepType;
            }
        }
        
        public bool CanDelete {
            get {
                return ((ISequenceStep)(this.Instance)).CanDelete;
            }
        }
        
        public int StepIndex {
            get {
                return ((ISequenceStep)(this.Instance)).StepIndex;
            }
        }
        
        public void Delete() {
            ((ISequenceStep)(this.Instance)).Delete();
        }
        
        public bool CopyToClipboard() {
            return ((ISequenceStep)(this.Instance)).CopyToClipboard();
        }
        
        public void MoveTo(int index) {
            ((ISequenceStep)(this.Instance)).MoveTo(index);
        }
    }
}
