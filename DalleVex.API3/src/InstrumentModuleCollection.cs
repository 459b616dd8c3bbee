using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// The indexer wraps each module in a new InstrumentModule, and enumeration goes through the
	/// indexer.
	/// </summary>
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InstrumentModuleCollection
		: IEnumerable
	{
		#region Internal
		internal API.IInstrumentModuleCollection Instance { get; private set; }
		internal InstrumentModuleCollection(API.IInstrumentModuleCollection instance)
		{
			Instance = instance;
		}
		#endregion
		public int Count { get { return Instance.Count; } }
		public InstrumentModule this[int index] { get { return new InstrumentModule(Instance[index]); } }
		#region IEnumerable implementation
		/// <summary>
		/// Enumerates through the indexer, so its items are InstrumentModule wrappers.
		/// </summary>
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
		#endregion
	}
}
