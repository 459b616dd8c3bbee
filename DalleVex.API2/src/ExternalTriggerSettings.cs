namespace DalleVex.API
{
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class ExternalTriggerSettings
	{
		internal readonly IExternalTriggerSettings Instance;

		internal ExternalTriggerSettings(IExternalTriggerSettings instance)
		{
			Instance = instance;
		}

		/// <summary>
		/// A property specifies the output trigger source.
		/// </summary>
		public TriggerSource OutputTriggerSource
		{
			get { return Instance.OutputTriggerSource; }
			set { Instance.OutputTriggerSource = value; }
		}

		/// <summary>
		/// A property specifies the logic level setting of the output trigger source.
		/// </summary>
		public DoubleSetting OutputTriggerLogicLevel
		{
			get { return new DoubleSetting(Instance.OutputTriggerLogicLevel); }
		}

		/// <summary>
		/// A property indicates the level setting of input trigger.
		/// </summary>
		public DoubleSetting InputTriggerThreshold
		{
			get { return new DoubleSetting(Instance.InputTriggerThreshold); }
		}

		/// <summary>
		/// A property indicates which edge of the input trigger to use for synchronization.
		/// </summary>
		public TriggerEdge InputTriggerEdge
		{
			get { return Instance.InputTriggerEdge; }
			set { Instance.InputTriggerEdge = value; }
		}
	}
}
