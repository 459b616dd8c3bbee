namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class DoubleSetting
	{
		internal readonly IDoubleSetting Instance;

		internal DoubleSetting(IDoubleSetting instance)
		{
			this.Instance = instance;
		}

		public double Value
		{
			get { return Instance.Value;}
			set { Instance.Value = value; }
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
			get { return ((ISetting)Instance).Text;}
			set { ((ISetting)Instance).Text = value; }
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
