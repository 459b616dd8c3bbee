namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DimSettlingParametersCollection
	{
		internal readonly IDimSettlingParametersCollection Instance;

		internal DimSettlingParametersCollection(IDimSettlingParametersCollection instance)
		{
			this.Instance = instance;
		}

		public SettlingParameters DimSettlingParameters
		{
			get { return new SettlingParameters(Instance.DimSettlingParameters);}
		}
	}
}
