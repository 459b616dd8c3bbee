/*
 * Exposes an underlying API input connector to COM clients: its name and analog flag are
 * read-only, and its connector type can be read and written.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class InputConnector
	{
		#region Internal
		internal API.IInputConnector Instance { get; private set; }

		internal InputConnector(API.IInputConnector instance)
		{
			Instance = instance;
		}
		#endregion
		#region Properties
		public string Name { get { return Instance.Name; } }
		/// <summary>
		/// Casts between the API and API3 enum types keep the numeric value, not the name, in both
		/// directions.
		/// </summary>
		public InputConnectorType Type { get { return (InputConnectorType)Instance.Type; } set { Instance.Type = (DalleVex.API.InputConnectorType)value; } }
		public bool IsAnalog { get { return Instance.IsAnalog; } }
		#endregion
	}
}
