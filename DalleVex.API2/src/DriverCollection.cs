namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DriverCollection
	{
		internal readonly IDriverCollection Instance;

		internal DriverCollection(IDriverCollection instance)
		{
			this.Instance = instance;
		}

		public int Count
		{
			get { return Instance.Count;}
			set { Instance.Count = value; }
		}

		public DriverSettings this
			[int index]
		{
			get { return new DriverSettings(Instance[index]);}
		}

		public DriverSettings this
			[string index]
		{
			get { return new DriverSettings(Instance[index]);}
		}

		public DriverSettings Add(string name)
		{
			return new DriverSettings(Instance.Add(name));
		}

		public void Remove(string driverName)
		{
			Instance.Remove(driverName);
		}

		public void Remove(int driverIndex)
		{
			Instance.Remove(driverIndex);
		}
	}
}
