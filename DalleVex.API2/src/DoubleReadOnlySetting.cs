namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DoubleReadOnlySetting
	{
		internal readonly IDoubleReadOnlySetting Instance;

		internal DoubleReadOnlySetting(IDoubleReadOnlySetting instance)
		{
			this.Instance = instance;
		}

		public double Value
		{
			get { return Instance.Value;}
		}

		public string[] ValuesWithReferenceValue
		{
			get { return Instance.ValuesWithReferenceValue;}
		}

		public double GetValue(string Unit)
		{
			return Instance.GetValue(Unit);
		}

		public string GetText(string Unit)
		{
			return Instance.GetText(Unit);
		}

		public string TextWithoutUnit
		{
			get { return ((IUnitSettings)Instance).TextWithoutUnit;}
		}

		public string TextWithReferenceValue
		{
			get { return ((IUnitSettings)Instance).TextWithReferenceValue;}
		}

		public string Unit
		{
			get { return ((IUnitSettings)Instance).Unit;}
			set { ((IUnitSettings)Instance).Unit = value; }
		}

		public string[] UnitList
		{
			get { return ((IUnitSettings)Instance).UnitList;}
		}

		public bool IsLogUnit
		{
			get { return ((IUnitSettings)Instance).IsLogUnit;}
		}

		public string Text
		{
			get { return ((IReadOnlySetting)Instance).Text;}
		}

		public string[] Values
		{
			get { return ((IBaseSetting)Instance).Values;}
		}

		public bool Active
		{
			get { return ((IBaseSetting)Instance).Active;}
		}

		public bool IsEnabled
		{
			get { return ((IBaseSetting)Instance).IsEnabled;}
		}
	}
}
