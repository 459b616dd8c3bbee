/*
 * Hands out the sink steps of an IA2dpSinkStepCollection, wrapping each step it returns in a new
 * A2dpSinkStep.
 */
namespace DalleVex.API3 {
	using System.Runtime.InteropServices;
	using DalleVex.API;
	
	/// <summary>
	/// COM-visible wrapper over IA2dpSinkStepCollection.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class A2dpSinkStepCollection : System.Collections.IEnumerable {
		internal IA2dpSinkStepCollection Instance { get; }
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
				// Builds a fresh wrapper on every read, so two reads of one index give distinct
				// objects that share the same underlying step.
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
