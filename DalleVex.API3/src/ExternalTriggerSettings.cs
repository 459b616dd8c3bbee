using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3 {
  /// <summary>
  /// COM-visible auto-dual wrapper for trigger settings. Member order fixes the COM interface
  /// layout.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.AutoDual)]
  public sealed class ExternalTriggerSettings {
  /// <summary>
  /// Set once by the constructor and never replaced.
  /// </summary>
  internal DalleVex.API.IExternalTriggerSettings Instance { get; }

    /// <summary>
    /// Only other API objects create this wrapper.
    /// </summary>
    internal ExternalTriggerSettings(DalleVex.API.IExternalTriggerSettings instance) {
      Instance = instance;
    }
    /// <summary>Configures the external trigger output signal to trigger on output data on the specificed channel.</summary>
    public TriggerSource OutputTriggerSource { get { return (TriggerSource)Instance.OutputTriggerSource; } set { Instance.OutputTriggerSource = (DalleVex.API.TriggerSource)value; } }

    /// <summary>The logic level that should be output on the external trigger output line when the trigger occurs.</summary>
    public DoubleSetting OutputTriggerLogicLevel { get { return new DoubleSetting( Instance.OutputTriggerLogicLevel);} }

    /// <summary>If the external triggering input line is configured it is possible to set a level that the control program should wait for before starting to  execute a measurement.</summary>
    public DoubleSetting InputTriggerThreshold { get { return new DoubleSetting( Instance.InputTriggerThreshold); } } 
    
    /// <summary>If the external triggering input line is configured it is possible to set the edge of the signal to wait for.</summary>
    public TriggerEdge InputTriggerEdge { get { return (TriggerEdge)Instance.InputTriggerEdge; } set { Instance.InputTriggerEdge = (DalleVex.API.TriggerEdge)value; } }
  }
}
