namespace DalleVex.API
{
 	/// <summary>
 	/// Settling parameter collection for DC Level measurements.
 	/// </summary>
 	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
 	public sealed class DCLevelSettlingParametersCollection
 	{
  		internal readonly IDCLevelSettlingParametersCollection Instance;
  		internal DCLevelSettlingParametersCollection( IDCLevelSettlingParametersCollection instance ) 
  		{
   			Instance = instance;
  		}
  
  		/// <summary>
		/// Returns the settling parameters for the DC Level graph.
  		/// </summary>
  		public SettlingParameters DCLevel 
  		{
    			get { return new SettlingParameters(Instance.DCLevel); }
  		}
	}
}
