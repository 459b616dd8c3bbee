using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   /// <summary>
   /// COM-visible wrapper over the HDMI monitor window, covering analyzer readings, CEC message
   /// composition, and window docking.
   /// </summary>
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiMonitor
   {
      internal IHdmiMonitor Instance { get; }

      internal HdmiMonitor(IHdmiMonitor instance)
      {
         Instance = instance;
      }

      /// <summary>
      /// Each read wraps the latest analyzer values in a new object, so repeated reads are not
      /// guaranteed to match.
      /// </summary>
      public HdmiAudioInfoFrameValues AudioInfoFrameValues => new HdmiAudioInfoFrameValues(Instance.AudioInfoFrameValues);

      #region CEC Commands

      /// <summary>
      /// Gets or sets the source of the CEC message.
      /// </summary>
      public CecMessageSendFrom SendCecMessageFrom { get => (CecMessageSendFrom)Instance.SendCecMessageFrom; set => Instance.SendCecMessageFrom = (DalleVex.API.CecMessageSendFrom)value; }

      /// <summary>
      /// Gets or sets the target of the CEC message.
      /// </summary>
      public CecDeviceType CecMessageFollower { get => (CecDeviceType)Instance.CecMessageFollower; set => Instance.CecMessageFollower = (DalleVex.API.CecDeviceType)value; }

      /// <summary>
      /// Gets or sets the message type of the CEC transmission.
      /// </summary>
      public CecMessageSendType CecMessageType { get => (CecMessageSendType)Instance.CecMessageType; set => Instance.CecMessageType = (DalleVex.API.CecMessageSendType)value; }

      /// <summary>
      /// Gets or sets the opcode of the CEC message.
      /// </summary>
      public byte CecMessageOpcode { get => Instance.CecMessageOpcode; set => Instance.CecMessageOpcode = value; }

      /// <summary>
      /// Gets or sets any operands for the CEC message.
      /// </summary>
      public byte[] CecMessageOperands { get => Instance.CecMessageOperands; set => Instance.CecMessageOperands = value; }

      /// <summary>
      /// Read-only values reported by the analyzer for the incoming video.
      /// </summary>
      public HdmiInputVideoResolution VideoResolution => (HdmiInputVideoResolution)Instance.VideoResolution;

      public HdmiInputFrameRate VideoRefreshRate => (HdmiInputFrameRate)Instance.VideoRefreshRate;

      /// <summary>
      /// Send a CEC message.
      /// </summary>
      public CecSendResult SendCecMessage() => (CecSendResult)Instance.SendCecMessage();

      #endregion

      #region ISignalMonitorWindow

      /// <summary>
      /// Window state members pass through to the monitor window; IsVisible reflects the window as
      /// it is at the time of the call.
      /// </summary>
      public bool IsVisible => Instance.IsVisible;

      public string Name => Instance.Name;

      public void Show() => Instance.Show();

      #endregion

      #region IDockableWindow

      /// <summary>
      /// The undocked size and position values set here are kept by the window.
      /// </summary>
      public int UndockedWidth { get => Instance.UndockedWidth; set => Instance.UndockedWidth = value; }

      public int UndockedHeight { get => Instance.UndockedHeight; set => Instance.UndockedHeight = value; }

      public int UndockedLeft { get => Instance.UndockedLeft; set => Instance.UndockedLeft = value; }

      public int UndockedTop { get => Instance.UndockedTop; set => Instance.UndockedTop = value; }

      /// <summary>
      /// Minimizes the dockable analyzer window.
      /// </summary>
      public void Minimize() => Instance.Minimize();

      /// <summary>
      /// Maximizes the dockable analyzer window.
      /// </summary>
      public void Maximize() => Instance.Maximize();

      /// <summary>
      /// Restores the dockable analyzer window.
      /// </summary>
      public void Restore() => Instance.Restore();

      #endregion
      
      #region IDockableWindowBase

      /// <summary>
      /// Dock and Undock switch this state; the Undocked* values above describe the undocked
      /// position and size.
      /// </summary>
      public bool IsDocked => Instance.IsDocked;

      public void Dock() => Instance.Dock();

      public void Undock() => Instance.Undock();

      #endregion
   }
}
