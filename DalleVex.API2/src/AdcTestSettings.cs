namespace DalleVex.API
{
	///<summary>Execution options for ADC Test step</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
	public sealed  class AdcTestSettings
	{
		internal readonly IAdcTestSettings Instance;
		///<summary>Constructor</summary>
		internal AdcTestSettings(IAdcTestSettings instance)
		{
			Instance = instance;
		}

		///<summary>Specifies whether Bias Voltage should be enabled during the ADC test</summary>
		public bool VBiasEnabled
		{
			set
			{
				Instance.VBiasEnabled = value;
			}
			get
			{
				return Instance.VBiasEnabled;
			}
		}
		///<summary>Specifies Bias Voltage during the ADC test</summary>
		public double VBias
		{
			set
			{
				Instance.VBias = value;
			}
			get
			{
				return Instance.VBias;
			}
		}
		///<summary>Unit for the Bias voltage</summary>
		public string Unit
		{
			get
			{
				return Instance.Unit;
			}
		}

		///<summary>Specifies whether the ADC Test step should automatically select the bias voltage: V bias = 0 during the first half and V bias = V ref /2 for the second half</summary>
		public bool VBiasAutoOn
		{
			set
			{
				Instance.VBiasAutoOn = value;
			}
			get
			{
				return Instance.VBiasAutoOn;
			}
		}

		///<summary>Specifies whether an exception will be thrown if the Analog-to-Digital (ADC) pin voltage exceeds defined maximum or minimum voltages</summary>
		public bool PinVoltageProtection
		{
			set
			{
				Instance.PinVoltageProtection = value;
			}
			get
			{
				return Instance.PinVoltageProtection;
			}
		}
		///<summary>Maximum allowed Analog-to-Digital (ADC) pin voltage. If the ADC pin Voltage protection is engaged and the ADC pin voltages exceed the maximum allowed value, then step faults</summary>
		public double PinVoltageMaximum
		{
			set
			{
				Instance.PinVoltageMaximum = value;
			}
			get
			{
				return Instance.PinVoltageMaximum;
			}
		}
		///<summary>Minimum allowed Analog-to-Digital (ADC) pin voltage. If the ADC pin Voltage protection is engaged and the ADC pin voltages exceed the minimum allowed value, then step faults</summary>
		public double PinVoltageMinimum
		{
			set
			{
				Instance.PinVoltageMinimum = value;
			}
			get
			{
				return Instance.PinVoltageMinimum;
			}
		}
	}
}  
