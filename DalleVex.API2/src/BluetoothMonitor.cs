using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace DalleVex.API
{
	[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class BluetoothMonitor
	{
		internal readonly IBluetoothMonitor Instance;
		internal BluetoothMonitor(IBluetoothMonitor instance)
		{
			Instance = instance;
		}
        /// <summary>
        /// The number of fields available in this monitor window (including extra fields).
        /// </summary>
        public int FieldCount
        {
            get { return Instance.FieldCount; }
        }

        /// <summary>
        /// Gets the name of a monitor field.
        /// </summary>
        public string GetFieldName(int fieldIndex)
        {
            return Instance.GetFieldName(fieldIndex);
        }

        /// <summary>
        /// Gets the value of a monitor field.
        /// </summary>
        public string GetFieldValue(int fieldIndex)
        {
            return Instance.GetFieldValue(fieldIndex);
        }
		#region ISignalMonitorWindow Members

		/// <summary>
		/// Gets whether this window is currently shown in the ATS user interface.
		/// </summary>
		public bool IsVisible
		{
			get
			{
				return ((ISignalMonitorWindow)Instance).IsVisible;
			}
		}

		/// <summary>
		/// Gets the name of this monitor instance.
		/// </summary>
		public string Name
		{
			get
			{
				return ((ISignalMonitorWindow)Instance).Name;
			}
		}

		/// <summary>
		/// Makes the window visible and sets Self as the active window if it is docked as a tab.
		/// </summary>
		public void Show()
		{
			((ISignalMonitorWindow)Instance).Show();
		}
		#endregion

		#region IDockableWindow Members

		/// <summary>
		/// Gets or sets the width of the window when undocked from its current position. If
		/// the monitor is currently undocked, changes the size of the monitor window.
		/// <para>This property can be used to change the layout of windows.</para>
		/// </summary>
		public int UndockedWidth
		{
			get
			{
				return ((IDockableWindow)Instance).UndockedWidth;
			}
			set
			{
				((IDockableWindow)Instance).UndockedWidth = value;
			}
		}

		/// <summary>
		/// Gets or sets the height of the window when undocked from its current position. If
		/// the monitor is currently undocked, changes the size of the monitor window.
		/// <para>This property can be used to change the layout of windows.</para>
		/// </summary>
		public int UndockedHeight
		{
			get
			{
				return ((IDockableWindow)Instance).UndockedHeight;
			}
			set
			{
				((IDockableWindow)Instance).UndockedHeight = value;
			}
		}

		/// <summary>
		/// Gets or sets the left position of the window when undocked from its current position. If
		/// the monitor is currently undocked, changes the left position of the monitor window.
		/// <para>This property can be used to change the layout of windows.</para>
		/// </summary>
		public int UndockedLeft
		{
			get
			{
				return ((IDockableWindow)Instance).UndockedLeft;
			}
			set
			{
				((IDockableWindow)Instance).UndockedLeft = value;
			}
		}

		/// <summary>
		/// Gets or sets the top position of the window when undocked from its current position. If
		/// the monitor is currently undocked, changes the top position of the monitor window.
		/// <para>This property can be used to change the layout of windows.</para>
		/// </summary>
		public int UndockedTop
		{
			get
			{
				return ((IDockableWindow)Instance).UndockedTop;
			}
			set
			{
				((IDockableWindow)Instance).UndockedTop = value;
			}
		}

		/// <summary>
		/// Minimizes the window if the window is undocked (floating).
		/// </summary>
		public void Minimize()
		{
			((IDockableWindow)Instance).Minimize();
		}

		/// <summary>
		/// Maximizes the window if the window is undocked (floating).
		/// </summary>
		public void Maximize()
		{
			((IDockableWindow)Instance).Maximize();
		}

		/// <summary>
		/// Makes the window visible in its undocked or windowed state if it isn't shown.
		/// </summary>
		public void Restore()
		{
			((IDockableWindow)Instance).Restore();
		}
		#endregion

		#region IDockableWindowBase Members

		/// <summary>
		/// Gets whether the monitor is currently docked or undocked. Ignored if HasDockingState is False.
		/// </summary>
		public bool IsDocked
		{
			get
			{
				return ((IDockableWindowBase)Instance).IsDocked;
			}
		}

		/// <summary>
		/// Docks the window
		/// </summary>
		public void Dock()
		{
			((IDockableWindowBase)Instance).Dock();
		}

		/// <summary>
		/// Undocks (floats) the window.
		/// </summary>
		public void Undock()
		{
			((IDockableWindowBase)Instance).Undock();
		}
		#endregion

	}
}
