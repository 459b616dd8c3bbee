using System;
using System.Collections;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// COM-visible wrapper around the trace collection; it holds no cached list, so Count and the
	/// indexer always reflect the wrapped collection.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYLevelAndDistortionDataTraceCollection : IEnumerable
	{

		#region Internal Members...
		/// <summary>
		/// Member field: the actual API instance that this class wraps (externally accessible from other classes to have access to all underlying members in a controlled way for internal use only)
		/// </summary>
		internal IXYLevelAndDistortionDataTraceCollection Instance { get; private set; }

		/// <summary>
		/// Default constructor: to be called by the internal API exports to push raw API Instance into this class
		/// </summary>
		/// <remarks>
		/// The compiler generates a default private constructor if this is not set. However, Doxygen generates a public default constructor if it doesn't find this constructor declared
		/// Note that this method is only expected to be called from this folder through the API3 bridging and not by users.
		/// </remarks>
		internal XYLevelAndDistortionDataTraceCollection(IXYLevelAndDistortionDataTraceCollection instance)
		{
			Instance = instance;
		}
		#endregion Internal Members...
		public XYLevelAndDistortionDataTrace this[Int32 index]
		{
			// Each index access builds a new wrapper, so two reads of the same index return
			// different objects that share one underlying trace.
			get { return new XYLevelAndDistortionDataTrace((IXYLevelAndDistortionDataTrace)Instance[index]); }
		}
		public XYLevelAndDistortionDataTrace Add()
		{
			// Add returns a fresh wrapper around the trace created by the wrapped collection.
			return new XYLevelAndDistortionDataTrace(Instance.Add());
		}
		public Int32 Count
		{
			// Count and Remove come through IDerivedDataTraceCollection, so the wrapped collection
			// must implement it or the cast throws.
			get { return ((IDerivedDataTraceCollection)Instance).Count; }
		}
		public void Remove(Int32 index)
		{
			((IDerivedDataTraceCollection)Instance).Remove(index);
		}
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Enumeration yields XYLevelAndDistortionDataTrace wrappers, as the indexer does.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
