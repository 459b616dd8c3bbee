/*
 * Forwards nested sweep settings to the INestedSweepSettings in Instance. The chosen source and
 * the list of sources are converted enum by enum. Source parameters, switcher sweep and DCX sweep
 * settings come back in new wrappers on each read.
 */
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  /// <summary>
  /// COM-visible wrapper for nested sweep settings. Its NestedSweepParameterType is the DalleVex.API3
  /// enum, distinct from the DalleVex.API one, and is cast between them.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class NestedSweepSettings
  {
    internal INestedSweepSettings Instance { get; }

    internal NestedSweepSettings(INestedSweepSettings instance)
    {
      Instance = instance;
    }

    public NestedSweepParameterType Source { get => (NestedSweepParameterType)Instance.Source;   set => Instance.Source = (DalleVex.API.NestedSweepParameterType)value; }
    /// <summary>
    /// Builds a fresh array on each read by casting every DalleVex.API value by number, keeping
    /// their order. An empty Sources gives an empty array, and a null one throws
    /// NullReferenceException in the foreach.
    /// </summary>
    public NestedSweepParameterType[] Sources
    {
      get
      {
        var list = new System.Collections.Generic.List<NestedSweepParameterType>();
        foreach (var value in Instance.Sources)
        {
          list.Add((NestedSweepParameterType)value);
        }
        return list.ToArray();
      }
    }
    public StartStopSweepParameters SourceParameters => new StartStopSweepParameters(Instance.SourceParameters);
    public SwitcherSweepSettings SwitcherSweep => new SwitcherSweepSettings(Instance.SwitcherSweep);
    public DcxSweepSettings DcxSweep => new DcxSweepSettings(Instance.DcxSweep);
  }
}
