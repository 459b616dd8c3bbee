/*
 * Exposes XY data traces of the wrapped DalleVex.API, and the collection holding them, to COM
 * clients. XYDataTrace forwards its members to an IXYDataTrace and uses the IDerivedDataTrace view
 * for Name and Delete. XYDataTraceCollection forwards to an IXYDataTraceCollection, uses the
 * IDerivedDataTraceCollection view for Count and Remove, and wraps every trace it hands out in a
 * new XYDataTrace.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using APAPI = DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYDataTrace {

		internal APAPI.IXYDataTrace Instance { get; }

		internal XYDataTrace(APAPI.IXYDataTrace instance) {
			Instance = instance;
		}

		public XYDataSetType DataSetType {
			// Enum values cross to and from the API's XYDataSetType by integer cast, with no range
			// check here.
			get { return (XYDataSetType)Instance.DataSetType; }
			set { Instance.DataSetType = (DalleVex.API.XYDataSetType)value; }
		}
		
		public int SourceDataSet {
			get { return Instance.SourceDataSet; }
			set { Instance.SourceDataSet = value; }
		}
		
		public SourceDataType SourceDataSetType {
			get { return (SourceDataType)Instance.SourceDataSetType; }
			set { Instance.SourceDataSetType = (DalleVex.API.SourceDataType)value; }
		}
		
		public bool AllChannels {
			get { return Instance.AllChannels; }
			set { Instance.AllChannels = value; }
		}
		
		/// <summary>
		/// Both SelectChannel overloads reach the same wrapped method; this one casts the enum
		/// index, and the int overload passes the number through.
		/// </summary>
		public void SelectChannel(InputChannelIndex ch, bool selected) {
			Instance.SelectChannel((DalleVex.API.InputChannelIndex)ch, selected);
		}
		
		public void SelectChannel(int ch, bool selected) {
			Instance.SelectChannel(ch, selected);
		}
		
		public bool IsChannelSelected(InputChannelIndex ch) {
			return Instance.IsChannelSelected((DalleVex.API.InputChannelIndex)ch);
		}
		
		public bool IsChannelSelected(int ch) {
			return Instance.IsChannelSelected(ch);
		}
		
		public string Name {
			get { return ((APAPI.IDerivedDataTrace)Instance).Name; }
			set { ((APAPI.IDerivedDataTrace)Instance).Name = value; }
		}
		
		public void Delete() {
			((APAPI.IDerivedDataTrace)Instance).Delete();
		}
    }

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class XYDataTraceCollection : IEnumerable {

		internal APAPI.IXYDataTraceCollection Instance { get; }

		internal XYDataTraceCollection(APAPI.IXYDataTraceCollection instance) {
			Instance = instance;
		}

		/// <summary>
		/// Builds a new wrapper on every access, so reading one index twice yields two distinct
		/// objects.
		/// </summary>
		public XYDataTrace this[int index] {
			get { return new XYDataTrace(Instance[index]); }
		}

		public XYDataTrace Add() {
			return new XYDataTrace(Instance.Add());
		}
		
		public int Count {
			get { return ((APAPI.IDerivedDataTraceCollection)Instance).Count; }
		}
		
		public void Remove(int index) {
			((APAPI.IDerivedDataTraceCollection)Instance).Remove(index);
		}
		
		/// <summary>
		/// Enumeration hands back XYDataTrace wrappers, built the same way as by the indexer.
		/// </summary>
		public IEnumerator GetEnumerator() {
			// Count is re-read before each step rather than captured once. Because the method is
			// an iterator, no wrapper is built until MoveNext reaches that index.
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
