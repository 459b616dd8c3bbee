namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <c>VmaxSettings</c> object to prevent changing underlying instance.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class GlobalVMaxSettings
	{
		internal readonly IGlobalVMaxSettings Instance;
		
		internal GlobalVMaxSettings(IGlobalVMaxSettings instance)
		{ Instance = instance; }
		
		
		public void EnableVmax(VmaxConnectorType connectorType, bool enabled, bool clipValues)
		{ Instance.EnableVmax(connectorType, enabled, clipValues); }
		
		public bool IsVmaxEnabled(VmaxConnectorType connectorType)
		{ return Instance.IsVmaxEnabled(connectorType); }
		
		public void SetVmax(VmaxConnectorType connectorType, double level, string unit, bool clipValues)
		{ Instance.SetVmax(connectorType, level, unit, clipValues); }
		
		public double GetVmax(VmaxConnectorType connectorType, string unit)
		{ return Instance.GetVmax(connectorType, unit); }
	}
}
