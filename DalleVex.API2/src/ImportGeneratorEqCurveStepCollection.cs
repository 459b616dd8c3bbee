using DalleVex.API;

using System.CodeDom.Compiler;

namespace DalleVex.API {
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ImportGeneratorEqCurveStepCollection : System.Collections.IEnumerable {
        internal readonly DalleVex.API.IImportGeneratorEqCurveStepCollection Instance;
        
        internal ImportGeneratorEqCurveStepCollection(DalleVex.API.IImportGeneratorEqCurveStepCollection instance) {
            this.Instance = instance;
        }
        
        public int Count {
            get {
                return this.Instance.Count;
            }
        }
        
        public DalleVex.API.ImportGeneratorEqCurveStep this[int index] {
            get {
                return new DalleVex.API.ImportGeneratorEqCurveStep(this.Instance[index]);
            }
        }
        
        public DalleVex.API.ImportGeneratorEqCurveStep Add() {
            return new DalleVex.API.ImportGeneratorEqCurveStep(this.Instance.Add());
        }
        
        public System.Collections.IEnumerator GetEnumerator() {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
