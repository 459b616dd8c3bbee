namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DigitalOutputReferences
	{
		internal readonly IDigitalOutputReferences Instance;

		internal DigitalOutputReferences(IDigitalOutputReferences instance)
		{
			this.Instance = instance;
		}

		public DoubleSetting dBrG
		{
			get { return new DoubleSetting(Instance.dBrG);}
		}
	}
}
