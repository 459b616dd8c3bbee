namespace DalleVex.API
{
	using System.CodeDom.Compiler;
	using System.Collections;


	///<summary>Represents a collection of steps in a measurement step.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeasurementStepCollection: IEnumerable
	{		
		internal readonly IMeasurementStepCollection Instance;

		internal MeasurementStepCollection( IMeasurementStepCollection instance )
		{
			Instance = instance;
		}

		///<summary>The number of measurement steps in the collection.</summary>
		public int Count
		{
			get { return Instance.Count; }
		}

		///<summary>Retrieves a measurement step in this collection by index.</summary>
		public MeasurementStep this[int index]
		{
			get { return new MeasurementStep( Instance[index] ); }
		}

		///<summary>
		///Gets the enumerator that can iterate through this MeasurementStepCollection.
		///</summary>
		public IEnumerator GetEnumerator()
		{
			for( int i = 0; i < Count; i++ )
				yield return this[i];
		}
	}
}
