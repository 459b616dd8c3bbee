using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
	/// <summary>
	/// COM-visible wrapper over IGlobalVMaxSettings; limits are set per connector type and
	/// forwarded unchanged.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class GlobalVMaxSettings {
		internal IGlobalVMaxSettings Instance { get; }
		internal GlobalVMaxSettings(IGlobalVMaxSettings instance) => Instance = instance;

		public void EnableVmax(VmaxConnectorType connectorType, bool enabled, bool clipValues) => Instance.EnableVmax(connectorType, enabled, clipValues);
		public bool IsVmaxEnabled(VmaxConnectorType connectorType) => Instance.IsVmaxEnabled(connectorType);
		public void SetVmax(VmaxConnectorType connectorType, double level, string unit, bool clipValues) => Instance.SetVmax(connectorType, level, unit, clipValues);
		public double GetVmax(VmaxConnectorType connectorType, string unit) => Instance.GetVmax(connectorType, unit);
	}
}
