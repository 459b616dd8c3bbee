using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indexer, Add and enumeration wrap results in new InputStep objects.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputStepCollection
		: IEnumerable
	{
		#region Internal
		internal API.IInputStepCollection Instance { get; private set; }
		internal InputStepCollection(API.IInputStepCollection instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		public int Count { get { return Instance.Count; } }
		public InputStep this[int index] { get { return new InputStep(Instance[index]); } }
		#endregion
		#region Methods
		public InputStep Add()
		{
			return new InputStep(Instance.Add());
		}
		#endregion
		#region Interface Implementations
		/// <summary>
		/// Items come through the indexer, so a COM client sees the same types from this and from
		/// the indexer.
		/// </summary>
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
		#endregion
	}
}
