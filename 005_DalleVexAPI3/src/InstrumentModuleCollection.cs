using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	/// <summary>
	/// The indexer wraps each module in a new InstrumentModule, while enumeration returns the inner
	/// collection's raw items.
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
		/// Enumerates the wrapped collection directly, so its items are not InstrumentModule
		/// wrappers.
		/// </summary>
		public IEnumerator GetEnumerator() { return ((IEnumerable)Instance).GetEnumerator(); }
		#endregion
	}
}
