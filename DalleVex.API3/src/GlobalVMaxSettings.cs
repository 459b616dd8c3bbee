/*
 * Lets COM clients switch Vmax limits on and off and set their values per connector type through a
 * held IGlobalVMaxSettings. The connector type is cast by number to the DalleVex.API enum.
 */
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

		/// <summary>
		/// clipValues is passed along with enabled, and what clipping means is decided by the
		/// instance.
		/// </summary>
		public void EnableVmax(VmaxConnectorType connectorType, bool enabled, bool clipValues) => Instance.EnableVmax((DalleVex.API.VmaxConnectorType)connectorType, enabled, clipValues);
		public bool IsVmaxEnabled(VmaxConnectorType connectorType) => Instance.IsVmaxEnabled((DalleVex.API.VmaxConnectorType)connectorType);
		/// <summary>
		/// The level travels together with its unit, and GetVmax takes the unit wanted for the
		/// result, so the wrapper keeps no unit state.
		/// </summary>
		public void SetVmax(VmaxConnectorType connectorType, double level, string unit, bool clipValues) => Instance.SetVmax((DalleVex.API.VmaxConnectorType)connectorType, level, unit, clipValues);
		public double GetVmax(VmaxConnectorType connectorType, string unit) => Instance.GetVmax((DalleVex.API.VmaxConnectorType)connectorType, unit);
	}
}
