using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// Interface to a derived data curve within a graph.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DerivedDataTrace
 	{
  		internal readonly IDerivedDataTrace Instance;
  		internal DerivedDataTrace( IDerivedDataTrace instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Name of the curve.
  		/// </summary>
  		public String Name 
  		{
    			get { return Instance.Name; }
    			set { Instance.Name = value; }
  		}
  		/// <summary>
  		/// Deletes this derived data curve from the graph.
  		/// </summary>
  		public void Delete() 
  		{
    			Instance.Delete();
  		}
	}
}
