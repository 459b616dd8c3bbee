using System.Linq;
using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API {
  /// <summary>
  /// A status bits monitor window.
  /// </summary>
  [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
  public sealed class StatusBitsMonitor {
    
    internal readonly IStatusBitsMonitor Instance;
    
    internal StatusBitsMonitor(IStatusBitsMonitor instance) {
      this.Instance = instance;
    }
    
    /// <summary>
    /// Gets the user bytes for the last sequence execution.
    /// </summary>
    public byte[] UserBytes {
      get {
        return this.Instance.UserBytes;
      }
    }
    
    /// <summary>
    /// Gets the status bits channel A received.
    /// </summary>
    public StatusBitsValues StatusBitsA {
      get {
        return new StatusBitsValues(this.Instance.StatusBitsA);
      }
    }
    
    /// <summary>
    /// Gets the status bits channel B received.
    /// </summary>
    public StatusBitsValues StatusBitsB {
      get {
        return new StatusBitsValues(this.Instance.StatusBitsB);
      }
    }
    
    /// <summary>
    /// Gets the status bits channel A validity.
    /// </summary>
    public ChannelStatusValidity ValidityA {
      get {
        return this.Instance.ValidityA;
      }
    }
    
    /// <summary>
    /// Gets the status bits channel B validity.
    /// </summary>
    public ChannelStatusValidity ValidityB {
      get {
        return this.Instance.ValidityB;
      }
    }
    
    /// <summary>
    /// True if the window is visible.
    /// </summary>
    public bool IsVisible {
      get {
        return ((ISignalMonitorWindow)(this.Instance)).IsVisible;
      }
    }
    
    /// <summary>
    /// Gets the name of the window.
    /// </summary>
    public string Name {
      get {
        return ((ISignalMonitorWindow)(this.Instance)).Name;
      }
    }
    
    /// <summary>
    /// Shows the window.
    /// </summary>
    public void Show() {
      ((ISignalMonitorWindow)(this.Instance)).Show();
    }
    
    /// <summary>
    /// The width of the undocked window.
    /// </summary>
    public int UndockedWidth {
      get {
        return ((IDockableWindow)(this.Instance)).UndockedWidth;
      }
      set {
        ((IDockableWindow)(this.Instance)).UndockedWidth = value;
      }
    }
    
    /// <summary>
    /// The height of the undocked window.
    /// </summary>
    public int UndockedHeight {
      get {
        return ((IDockableWindow)(this.Instance)).UndockedHeight;
      }
      set {
        ((IDockableWindow)(this.Instance)).UndockedHeight = value;
      }
    }
    
    /// <summary>
    /// The left position of the undocked window.
    /// </summary>
    public int UndockedLeft {
      get {
        return ((IDockableWindow)(this.Instance)).UndockedLeft;
      }
      set {
        ((IDockableWindow)(this.Instance)).UndockedLeft = value;
      }
    }
    
    /// <summary>
    /// The top position of the undocked window.
    /// </summary>
    public int UndockedTop {
      get {
        return ((IDockableWindow)(this.Instance)).UndockedTop;
      }
      set {
        ((IDockableWindow)(this.Instance)).UndockedTop = value;
      }
    }
    
    /// <summary>
    /// Minimizes the window.
    /// </summary>
    public void Minimize() {
      ((IDockableWindow)(this.Instance)).Minimize();
    }
    
    /// <summary>
    /// Maximizes the window.
    /// </summary>
    public void Maximize() {
      ((IDockableWindow)(this.Instance)).Maximize();
    }
    
    /// <summary>
    /// Restores the window.
    /// </summary>
    public void Restore() {
      ((IDockableWindow)(this.Instance)).Restore();
    }
    
    /// <summary>
    /// True if the window is docked, false otherwise.
    /// </summary>
    public bool IsDocked {
      get {
        return ((IDockableWindowBase)(this.Instance)).IsDocked;
      }
    }
    
    /// <summary>
    /// Docks the window into Results Display, or the sequence pane.
    /// </summary>
    public void Dock() {
      ((IDockableWindowBase)(this.Instance)).Dock();
    }
    
    /// <summary>
    /// Undocks the window from the Results Display, or the sequence pane.
    /// </summary>
    public void Undock() {
      ((IDockableWindowBase)(this.Instance)).Undock();
    }
  }
}
