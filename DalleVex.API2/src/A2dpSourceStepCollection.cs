namespace DalleVex.API {
	using System.CodeDom.Compiler;
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class A2dpSourceStepCollection : System.Collections.IEnumerable {
		internal readonly IA2dpSourceStepCollection Instance;
		internal A2dpSourceStepCollection(IA2dpSourceStepCollection instance) {
			Instance = instance;
		}
		public int Count {
			get {
				return Instance.Count;
			}
		}
		public A2dpSourceStep this[int index] {
			get {
				return new A2dpSourceStep(Instance[index]);
			}
		}
		public A2dpSourceStep Add() {
			return new A2dpSourceStep(Instance.Add());
		}
		public System.Collections.IEnumerator GetEnumerator() {
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
