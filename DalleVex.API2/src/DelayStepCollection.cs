using System;
using System.Collections;

namespace DalleVex.API
{
 	/// <summary>
 	/// Collection interface for 'Delay' steps.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DelayStepCollection : IEnumerable
 	{
  		internal readonly IDelayStepCollection Instance;
  		internal DelayStepCollection( IDelayStepCollection instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns the number of steps in this collection.
  		/// </summary>
  		public Int32 Count 
  		{
    			get { return Instance.Count; }
  		}
  		/// <summary>
  		/// Returns a step reference by its index.
  		/// </summary>
  		public DelayStep this[Int32 index] 
  		{
    			get { return new DelayStep(Instance[index]); }
  		}
  		/// <summary>
  		/// Creates a new 'Delay' step and adds it to the collection.
  		/// </summary>
  		public DelayStep Add() 
  		{
    			return new DelayStep(Instance.Add());
  		}
  		/// <summary>
  		/// Returns a collection enumerator.
  		/// </summary>
  		public IEnumerator GetEnumerator() 
  		{
    			for (int i = 0; i < Count; i++)
    				yield return this[i];
  		}
	}
}
