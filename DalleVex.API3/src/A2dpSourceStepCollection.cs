/*
 * Hands out the source steps of an IA2dpSourceStepCollection as A2dpSourceStep wrappers that are
 * created only when a step is requested.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IA2dpSourceStepCollection.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class A2dpSourceStepCollection : System.Collections.IEnumerable {
		internal IA2dpSourceStepCollection Instance { get; }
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
			// Count is read again on each pass, so steps added during a loop are also yielded;
			// each item is built lazily through the indexer.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
