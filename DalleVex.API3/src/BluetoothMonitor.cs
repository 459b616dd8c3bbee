using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Represents Bluetooth Monitor.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class BluetoothMonitor
	{
		/// <summary>
		/// This wrapper flattens the monitor, signal monitor and dockable window interfaces into
		/// one COM class so scripts see every member on a single object.
		/// </summary>
		internal BluetoothMonitor(IBluetoothMonitor instance)
		{
			Instance = instance;
		}

		internal IBluetoothMonitor Instance { get; }

		/// <summary>
		/// Gets the number of fields in the Bluetooth Monitor display.
		/// </summary>
		public int FieldCount => Instance.FieldCount;
		/// <summary>
		/// Gets name of field at specified index.
		/// </summary>
		/// <param name="fieldIndex">Index to name to retreive.</param>
		/// <returns>The name of the field at the specified index.</returns>
		public string GetFieldName(int fieldIndex)
		{
			return Instance.GetFieldName(fieldIndex);
		}
		/// <summary>
		/// Gets value of field at specified index.
		/// </summary>
		/// <param name="fieldIndex">Index to value to retreive.</param>
		/// <returns>The value of the field at the specified index.</returns>
		public string GetFieldValue(int fieldIndex)
		{
			return Instance.GetFieldValue(fieldIndex);
		}

		// SignalMonitor
		public bool IsVisible => Instance.IsVisible;
		public string Name => Instance.Name;
		public void Show()
		{
			Instance.Show();
		}

		// DockableWindow 
		public int UndockedWidth
		{
			get { return Instance.UndockedWidth; }
			set { Instance.UndockedWidth = value; }
		}
		public int UndockedHeight
		{
			get { return Instance.UndockedHeight; }
			set { Instance.UndockedHeight = value; }
		}
		public int UndockedLeft
		{
			get { return Instance.UndockedLeft; }
			set { Instance.UndockedLeft = value; }
		}
		public int UndockedTop
		{
			get { return Instance.UndockedTop; }
			set { Instance.UndockedTop = value; }
		}
		public void Minimize()
		{
			Instance.Minimize();
		}
		public void Maximize()
		{
			Instance.Maximize();
		}
		public void Restore()
		{
			Instance.Restore();
		}

		// DockableWindowBase
		public bool IsDocked => Instance.IsDocked;
		public void Dock()
		{
			Instance.Dock();
		}
		public void Undock()
		{
			Instance.Undock();
		}
	}
}
