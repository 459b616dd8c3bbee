namespace DalleVex.API
{
	using System.CodeDom.Compiler;
	using System.Collections;

	using DalleVex.API;


	///<summary>Collection of MeterDataFromXyTrace classes.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterDataFromXyTraceCollection: IEnumerable
	{		
		internal readonly IMeterDataFromXyTraceCollection Instance;

		internal MeterDataFromXyTraceCollection( IMeterDataFromXyTraceCollection instance )
		{
			Instance = instance;
		}
		///<summary>Retrieves a meter derived form an X-Y graph by index.</summary>
		public MeterDataFromXyTrace this[int index]
		{
			get { return new MeterDataFromXyTrace( Instance[index] ); }
		}

		///<summary>Adds a new derived result to the meter.</summary>
		public MeterDataFromXyTrace Add()
		{
			return new MeterDataFromXyTrace( Instance.Add() );
		}

		public int Count
		{
			get { return ((IDerivedDataTraceCollection)Instance).Count; }
		}

		///<summary>Removes a calculated value by index.</summary>
		public void Remove( int index )
		{
			((IDerivedDataTraceCollection)Instance).Remove( index );
		}

		///<summary>
		///Gets the enumerator that can iterate through this MeterDataFromXyTraceCollection.
		///</summary>
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
}
