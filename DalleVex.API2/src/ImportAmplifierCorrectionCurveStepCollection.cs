using DalleVex.API;

using System.CodeDom.Compiler;

namespace DalleVex.API {
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportAmplifierCorrectionCurveStepCollection : System.Collections.IEnumerable {
        internal readonly DalleVex.API.IImportAmplifierCorrectionCurveStepCollection Instance;
        
        internal ImportAmplifierCorrectionCurveStepCollection(DalleVex.API.IImportAmplifierCorrectionCurveStepCollection instance) {
            this.Instance = instance;
        }
        
        public int Count {
            get {
                return this.Instance.Count;
            }
        }
        
        public DalleVex.API.ImportAmplifierCorrectionCurveStep this[int index] {
            get {
                return new DalleVex.API.ImportAmplifierCorrectionCurveStep(this.Instance[index]);
            }
        }
        
        public DalleVex.API.ImportAmplifierCorrectionCurveStep Add() {
            return new DalleVex.API.ImportAmplifierCorrectionCurveStep(this.Instance.Add());
        }
        
        public System.Collections.IEnumerator GetEnumerator() {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
