/*
 * Wraps an IGraphCollection for COM clients and makes it enumerable. Lookups and Add calls return
 * new Graph wrappers around the source objects, and result types are converted through
 * MeasurementResultTypeExtensions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GraphCollection : IEnumerable {
		internal IGraphCollection Instance { get; }
		internal GraphCollection(IGraphCollection instance) => Instance = instance;

		public int Count => Instance.Count;
		/// <summary>
		/// Each index access wraps the source item in a new Graph, so repeated reads of one index
		/// are not reference-equal.
		/// </summary>
		public Graph this[int index] => new Graph(Instance[index]);
		public Graph this[string index] => new Graph(Instance[index]);
		/// <summary>
		/// A new array is built on each read, and its order follows the source's ResultTypes.
		/// </summary>
		public MeasurementResultTypeEnum[] ResultTypes { get { var r = new List<MeasurementResultTypeEnum>(); foreach (var i in Instance.ResultTypes) r.Add(MeasurementResultTypeExtensions.ToEnum(i)); return r.ToArray(); } }
		public string[] ResultTypeNames => Instance.ResultTypeNames;
		public bool Contains(string resultName) => Instance.Contains(resultName);
		public Graph Add(MeasurementResultTypeEnum resultType) => new Graph(Instance.Add(MeasurementResultTypeExtensions.ToMeasurementResultType(resultType)));
		public Graph Add(TelviRixInputSelection input, MeasurementResultTypeEnum resultType) => new Graph(Instance.Add((DalleVex.API.TelviRixInputSelection)input, MeasurementResultTypeExtensions.ToMeasurementResultType(resultType)));
		public Graph Add(string resultTypeName) => new Graph(Instance.Add(resultTypeName));
		public void Delete(int index) => Instance.Delete(index);
		public void Delete(string resultName) => Instance.Delete(resultName);
		/// <summary>
		/// The array is passed by reference for COM callers and handed unchanged to
		/// Instance.Delete.
		/// </summary>
		public void Delete([In] ref string[] resultNames) => Instance.Delete(resultNames);
		/// <summary>
		/// The sort type is cast by number to the source enum.
		/// </summary>
		public void Sort(ResultSortType sortType) => Instance.Sort((DalleVex.API.ResultSortType)sortType);
		/// <summary>
		/// Enumeration yields Graph wrappers, as the indexers do.
		/// </summary>
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}
}
