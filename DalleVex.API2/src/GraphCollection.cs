using System;

namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>GraphWindowCollection</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GraphCollection : System.Collections.IEnumerable
	{
		internal readonly IGraphCollection Instance;
		
		internal GraphCollection(IGraphCollection instance)
		{ Instance = instance; }
		
		
		public int Count
		{ get { return Instance.Count; } }
		
		/// <remarks>
		///Returns <c>GraphWindow</c> object from its index in the collection.
		///</remarks>
		public Graph this[int index]
		{ get { return new Graph(Instance[index]); } }
		
		/// <remarks>
		///Returns GraphWindow object from its Result Name, this is the same thing displayed on the heading of the graph.
		///</remarks>
		public Graph this[string index]
		{ get { return new Graph(Instance[index]); } }
		
		/// <remarks>List of <c>ResultTypes</c> that exist in the collection</remarks>
		public MeasurementResultType[] ResultTypes
		{ get { return Instance.ResultTypes; } }
		
		/// <remarks>List of <c>ResultTypes</c> that exist in the collection</remarks>
		public string[] ResultTypeNames
		{ get { return Instance.ResultTypeNames; } }
		
		/// <summary>
		/// Checks to see if a certain result exists in the collection
		/// </summary>
		/// <param name="resultName">result name</param>
		/// <returns><c>True</c> if the result exists</returns>
		public bool Contains(string resultName)
		{ return Instance.Contains(resultName); }
		
		/// <summary>
		/// Adds a new graph to the collection. The input for the new graph comes from the current channel selection.
		/// Use <see cref='DalleVex.API.ResultCollection.SetupActiveChannels'/> to control this.
		/// </summary>
		/// <param name="resultType">measurement result type</param>
		/// <returns>A GraphWindow object</returns>
		public Graph Add(MeasurementResultType resultType)
		{ return new Graph(Instance.Add(resultType)); }
		
		/// <summary>
		/// Adds a new graph to the collection. The displayed channel can be selected.
		/// </summary>
		/// <param name="input">input channel selection</param>
		/// <param name="resultType">measurement result type</param>
		/// <returns>A GraphWindow object</returns>
		public Graph Add(TelviRixInputSelection input, MeasurementResultType resultType)
		{ return new Graph(Instance.Add(input, resultType)); }
		
		/// <summary>
		/// Adds a new graph to the collection. The input for the new graph comes from the current channel selection.
		/// Use <see cref='DalleVex.API.ResultCollection.SetupActiveChannels'/> to control this.
		/// </summary>
		/// <param name="resultTypeName">measurement result type name</param>
		/// <returns>A GraphWindow object</returns>
		public Graph Add(string resultTypeName)
		{ return new Graph(Instance.Add(resultTypeName)); }
		
		/// <summary>
		/// Deletes a graph window using its index in the collection.
		/// </summary>
		/// <param name="index">zero-based index</param>
		public void Delete(int index)
		{ Instance.Delete(index); }
		
		/// <summary>
		/// Deletes a graph window using its name,
		/// ie. the string displayed as the heading of the graph.
		/// </summary>
		public void Delete(string resultName)
		{ Instance.Delete(resultName); }
		
		/// <summary>
		/// Deletes multiple graph windows using their names,
		/// ie. the string displayed as the heading of the graph.
		/// </summary>
		public void Delete(string[] resultNames)
		{ Instance.Delete(resultNames); }
		
		/// <summary>
		/// Sorts the results based on the sorting options.
		/// </summary>
		/// <param name="sortType">Determines the order in which the results are sorted</param>
		public void Sort(ResultSortType sortType)
		{ Instance.Sort(sortType); }
		
		public System.Collections.IEnumerator GetEnumerator()
		{ for (int i = 0; i < Count; i++) yield return this[i]; }
	}
}
