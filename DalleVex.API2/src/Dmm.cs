namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed class Dmm
	{
		internal readonly IDmm Instance;

		internal Dmm(IDmm instance)
		{
			this.Instance = instance;
		}

		public double Reading
		{
			get { return Instance.Reading;}
		}

		public DcxDmmRate Rate
		{
			get { return Instance.Rate;}
			set { Instance.Rate = value; }
		}

		public DcxDmmMode Mode
		{
			get { return Instance.Mode;}
			set { Instance.Mode = value; }
		}

		public DcxOhmRange OhmsRange
		{
			get { return Instance.OhmsRange;}
			set { Instance.OhmsRange = value; }
		}

		public DcxVoltRange VoltsRange
		{
			get { return Instance.VoltsRange;}
			set { Instance.VoltsRange = value; }
		}
	}
}
