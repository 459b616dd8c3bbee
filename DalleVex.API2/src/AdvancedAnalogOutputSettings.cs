namespace DalleVex.API
{
	///<summary>Advanced analog output configuration on analyzers like TelviRix581 and TelviRix582.</summary>
	///<remarks>These settings are accessible also with the DeviceModel.AnalogOutputConfiguration property and TelviRix Track Ch1 checkbox on TelviRix582.</remarks>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed  class AdvancedAnalogOutputSettings
	{
		internal readonly IAdvancedAnalogOutputSettings Instance;
		///<summary>Constructor</summary>
		internal AdvancedAnalogOutputSettings(IAdvancedAnalogOutputSettings instance)
		{
			Instance = instance;
		}

		///<summary>Indicates whether output layout is linked between analyzers in a LAN configuration (TelviRix582 supports Master-Master and Master-Slave)</summary>
		///<remarks>Matching settings on all analyzers is required for the configuration to be effective.</remarks>
		public bool ConfigTrackCh1
		{
			set
			{
				Instance.ConfigTrackCh1 = value;
			}
			get
			{
				return Instance.ConfigTrackCh1;
			}
		}

		///<summary>Get analog output configuration for output channel</summary>
		///<param name="ch">Output channel</param>
		///<returns>Analog output configuration</returns>
		public AnalogBalancedOutputConfigurationType GetConfiguration(OutputChannelIndex ch)
		{
			return Instance.GetConfiguration(ch);
		}

		///<summary>Set analog output configuration for output channel</summary>
		///<param name="ch">Output channel</param>
		///<param name="config">Output configuration</param>
		public void SetConfiguration(OutputChannelIndex ch, AnalogBalancedOutputConfigurationType config)
		{
			Instance.SetConfiguration(ch, config);
		}

		///<summary>Check if analog balanced P channel is inverted</summary>
		///<param name="ch">Output channel</param>
		///<returns>True if P channel is inverted</returns>
		public bool GetChannelInvert(OutputChannelIndex ch)
		{
			return Instance.GetChannelInvert(ch);
		}

		///<summary>Invert analog balanced P channel</summary>
		///<param name="ch">Output channel</param>
		///<param name="invert">True if P channel is inverted</param>
		public void SetChannelInvert(OutputChannelIndex ch, bool invert)
		{
			Instance.SetChannelInvert(ch, invert);
		}
	}
}  
