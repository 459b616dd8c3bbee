namespace DalleVex.API
{
	using System.CodeDom.Compiler;


	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class MicInputSettings
	{		
		internal readonly IMicInputSettings Instance;

		internal MicInputSettings( IMicInputSettings instance )
		{
			Instance = instance;
		}

		///<summary>Gets or sets the analyzer input test mode setting.</summary>
		public bool TestMode
		{
			get { return Instance.TestMode; }
			set { Instance.TestMode = value; }
		}

		///<summary>Gets the microphone power fault status.</summary>
		public MicInputFaultStatus GetMicInputFaultStatus
		{
			get { return Instance.GetMicInputFaultStatus; }
		}

		public TedsCalibration TedsCalibration
		{
			get { return new TedsCalibration( Instance.TedsCalibration ); }
		}

		public TedsSysCheck TedsSysCheck
		{
			get { return new TedsSysCheck( Instance.TedsSysCheck ); }
		}

		public MicInputConnectorType GetConnector( int ch )
		{
			return Instance.GetConnector( ch );
		}

		public void SetConnector( int ch, MicInputConnectorType connector )
		{
			Instance.SetConnector( ch, connector );
		}

		public MicPowerUnbalanced GetUnbalancedMicPower( int ch )
		{
			return Instance.GetUnbalancedMicPower( ch );
		}

		public void SetUnbalancedMicPower( int ch, MicPowerUnbalanced micPower )
		{
			Instance.SetUnbalancedMicPower( ch, micPower );
		}

		public MicPowerBalanced GetBalancedMicPower( int ch )
		{
			return Instance.GetBalancedMicPower( ch );
		}

		public void SetBalancedMicPower( int ch, MicPowerBalanced micPower )
		{
			Instance.SetBalancedMicPower( ch, micPower );
		}

		public MicCcpLevel GetCcpLevel( int ch )
		{
			return Instance.GetCcpLevel( ch );
		}

		public void SetCcpLevel( int ch, MicCcpLevel level )
		{
			Instance.SetCcpLevel( ch, level );
		}

		public double GetDcvLevel( int ch )
		{
			return Instance.GetDcvLevel( ch );
		}

		public void SetDcvLevel( int ch, double dcLevel )
		{
			Instance.SetDcvLevel( ch, dcLevel );
		}

		public bool GetMicPowerOn( int ch )
		{
			return Instance.GetMicPowerOn( ch );
		}

		public void SetMicPowerOn( int ch, bool powerOn )
		{
			Instance.SetMicPowerOn( ch, powerOn );
		}

		///<summary>Number of selected input channels.</summary>
		public int ChannelCount
		{
			get { return ((IAnalogInputChannelSettings)Instance).ChannelCount; }
			set { ((IAnalogInputChannelSettings)Instance).ChannelCount = value; }
		}

		///<summary>The selected channel when number of channels is set to single channel.</summary>
		public SingleInputChannelIndex SingleInputChannel
		{
			get { return ((IAnalogInputChannelSettings)Instance).SingleInputChannel; }
			set { ((IAnalogInputChannelSettings)Instance).SingleInputChannel = value; }
		}

		public bool GetDcCoupled( InputChannelIndex ch )
		{
			return ((IAnalogInputChannelSettings)Instance).GetDcCoupled( ch );
		}

		public void SetDcCoupled( InputChannelIndex ch, bool dcCoupled )
		{
			((IAnalogInputChannelSettings)Instance).SetDcCoupled( ch, dcCoupled );
		}

		public bool GetDcCoupled( int ch )
		{
			return ((IAnalogInputChannelSettings)Instance).GetDcCoupled( ch );
		}

		public void SetDcCoupled( int ch, bool dcCoupled )
		{
			((IAnalogInputChannelSettings)Instance).SetDcCoupled( ch, dcCoupled );
		}
	}
}
