/*
 * Exposes a signal monitor window to COM clients by wrapping an IBluetooth5Monitor and forwarding
 * every member to it. Each property reads or writes through to the wrapped object on every access,
 * so nothing is cached here and values always reflect the wrapped window's current state.
 * GetStreamInfo converts its StreamInfoType argument to the DalleVex.API enum of the same name by
 * numeric cast before forwarding. The window members (visibility, undocked geometry, minimize,
 * maximize, restore, dock and undock) are plain pass-throughs, and this class enforces no order
 * between them.
 */
using DalleVex.API;

namespace DalleVex.API3;

/// <summary>
/// Represents the Bluetooth 5 Monitor signal monitor window.
/// </summary>
[System.Runtime.InteropServices.ComVisible(true)]
[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
public sealed class Bluetooth5Monitor
{
	/// <summary>
	/// Set once by the constructor and read by every member; it is the only state this wrapper
	/// holds.
	/// </summary>
	internal IBluetooth5Monitor Instance { get; }

	internal Bluetooth5Monitor(IBluetooth5Monitor instance)
	{
		// The caller must pass a non-null instance; nothing here checks, so a null one surfaces as
		// a NullReferenceException on the first member access.
		Instance = instance;
	}

	/// <inheritdoc cref="IBluetooth5Monitor.PairedAddress"/>
	public string PairedAddress => Instance.PairedAddress;

	/// <inheritdoc cref="IBluetooth5Monitor.ConnectedProfile"/>
	public string ConnectedProfile => Instance.ConnectedProfile;

	/// <inheritdoc cref="IBluetooth5Monitor.GetStreamInfo"/>
	public string GetStreamInfo(StreamInfoType infoType)
		=> Instance.GetStreamInfo((DalleVex.API.StreamInfoType)infoType);

	#region IDockableWindow proxy members

	/// <inheritdoc cref="ISignalMonitorWindow.IsVisible"/>
	public bool IsVisible
		=> Instance.IsVisible;

	/// <inheritdoc cref="ISignalMonitorWindow.Name"/>
	public string Name
		=> Instance.Name;

	/// <inheritdoc cref="ISignalMonitorWindow.Show"/>
	public void Show()
		=> Instance.Show();

	/// <inheritdoc cref="IDockableWindow.UndockedWidth"/>
	public int UndockedWidth
	{
		get { return Instance.UndockedWidth; }
		set { Instance.UndockedWidth = value; }
	}

	/// <inheritdoc cref="IDockableWindow.UndockedHeight"/>
	public int UndockedHeight
	{
		get { return Instance.UndockedHeight; }
		set { Instance.UndockedHeight = value; }
	}

	/// <inheritdoc cref="IDockableWindow.UndockedLeft"/>
	public int UndockedLeft
	{
		get { return Instance.UndockedLeft; }
		set { Instance.UndockedLeft = value; }
	}

	/// <inheritdoc cref="IDockableWindow.UndockedTop"/>
	public int UndockedTop
	{
		get { return Instance.UndockedTop; }
		set { Instance.UndockedTop = value; }
	}

	/// <inheritdoc cref="IDockableWindow.Minimize"/>
	public void Minimize()
		=> Instance.Minimize();

	/// <inheritdoc cref="IDockableWindow.Maximize"/>
	public void Maximize()
		=> Instance.Maximize();

	/// <inheritdoc cref="IDockableWindow.Restore"/>
	public void Restore()
		=> Instance.Restore();

	/// <inheritdoc cref="IDockableWindowBase.IsDocked"/>
	public bool IsDocked
		=> Instance.IsDocked;

	/// <inheritdoc cref="IDockableWindowBase.Dock"/>
	public void Dock()
		=> Instance.Dock();

	/// <inheritdoc cref="IDockableWindowBase.Undock"/>
	public void Undock()
		=> Instance.Undock();

	#endregion IDockableWindow proxy members
}
