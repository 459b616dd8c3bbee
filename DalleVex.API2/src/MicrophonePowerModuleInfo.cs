namespace DalleVex.API
{
	using System.CodeDom.Compiler;


	///<summary>System microphone power module information interface.</summary>
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MicrophonePowerModuleInfo
	{		
		internal readonly IMicrophonePowerModuleInfo Instance;

		internal MicrophonePowerModuleInfo( IMicrophonePowerModuleInfo instance )
		{
			Instance = instance;
		}

		public string SerialNumber
		{
			get { return Instance.SerialNumber; }
		}

		public int ChannelCount
		{
			get { return Instance.ChannelCount; }
		}

		public int GetId( int channel )
		{
			return Instance.GetId( channel );
		}

		public void Identify()
		{
			Instance.Identify();
		}
	}
}
