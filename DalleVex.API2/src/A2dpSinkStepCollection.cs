namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class A2dpSinkStepCollection : System.Collections.IEnumerable {
		internal readonly IA2dpSinkStepCollection Instance;
		internal A2dpSinkStepCollection(IA2dpSinkStepCollection instance) {
			Instance = instance;
		}
		public int Count {
			get {
				return Instance.Count;
			}
		}
		public A2dpSinkStep this[int index] {
			get {
				return new A2dpSinkStep(Instance[index]);
			}
		}
		public A2dpSinkStep Add() {
			return new A2dpSinkStep(Instance.Add());
		}
		public System.Collections.IEnumerator GetEnumerator() {
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
