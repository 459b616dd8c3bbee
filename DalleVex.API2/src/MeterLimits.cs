namespace DalleVex.API
{
	using System.CodeDom.Compiler;


	///<summary>Meter limits class.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MeterLimits
	{		
		internal readonly IMeterLimits Instance;

		internal MeterLimits( IMeterLimits instance )
		{
			Instance = instance;
		}

		///<summary>Determines whether to limit only the channel one.</summary>
		public bool TrackFirstChannel
		{
			get { return Instance.TrackFirstChannel; }
			set { Instance.TrackFirstChannel = value; }
		}

		public MeterLimit Upper
		{
			get { return new MeterLimit( Instance.Upper ); }
		}

		public MeterLimit Lower
		{
			get { return new MeterLimit( Instance.Lower ); }
		}

		///<summary>Clear all the meter limits.</summary>
		public void Clear()
		{
			Instance.Clear();
		}
	}
}
