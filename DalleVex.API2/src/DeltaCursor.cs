using System;

namespace DalleVex.API
{
 	/// <summary>
 	/// A cursor which tracks values in an XY graph.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DeltaCursor
 	{
  		internal readonly IDeltaCursor Instance;
  		internal DeltaCursor( IDeltaCursor instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns or sets the visibility of the cursor in the graph.
  		/// </summary>
  		public Boolean Visible 
  		{
    			get { return Instance.Visible; }
    			set { Instance.Visible = value; }
  		}
  		/// <summary>
  		/// Returns the X value at the cursor's location.
  		/// </summary>
  		public Double XValue 
  		{
    			get { return Instance.XValue; }
  		}
  		/// <summary>
  		/// Returns the X value at the cursor's location as text.
  		/// </summary>
  		public String XText 
  		{
    			get { return Instance.XText; }
  		}
  		/// <summary>
  		/// Returns the Y value at the cursor's location.
  		/// </summary>
  		public Double YValue 
  		{
    			get { return Instance.YValue; }
  		}
  		/// <summary>
  		/// Returns the Y value at the cursor's location as text.
  		/// </summary>
  		public String YText 
  		{
    			get { return Instance.YText; }
  		}
	}
}
