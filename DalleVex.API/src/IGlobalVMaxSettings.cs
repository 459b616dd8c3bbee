using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	/// <summary>
	/// Output voltage limits for each connector type.
	/// </summary>
	public interface IGlobalVMaxSettings 
	{
		/// <summary> Enable/disable a specific vmax limit.</summary>
		void EnableVmax (VmaxConnectorType connectorType, bool enabled, bool clipValues);

		/// <summary> Is a specific vmax limit enabled?</summary>
		bool IsVmaxEnabled (VmaxConnectorType connectorType);

		/// <summary> Set the level of a specific vmax limit.</summary>
		void SetVmax (VmaxConnectorType connectorType, double level, string unit, bool clipValues);

		/// <summary> Get the level of a specific vmax limit.</summary>
		double GetVmax (VmaxConnectorType connectorType, string unit);
	}
}
