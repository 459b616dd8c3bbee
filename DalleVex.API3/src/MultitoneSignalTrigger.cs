/*
 * Exposes two tone-matching settings of a multitone signal trigger to COM clients, reading and
 * writing each straight through to the IMultitoneSignalTrigger held in Instance, with no range
 * check in this class.
 */
using System;
using DalleVex.API;
using DalleVex.API3;

namespace DalleVex.API3
{
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
  [System.Runtime.InteropServices.ComVisible(true)]
  public sealed class MultitoneSignalTrigger
  {
    internal IMultitoneSignalTrigger Instance { get; }

    internal MultitoneSignalTrigger(IMultitoneSignalTrigger instance)
    {
      Instance = instance;
    }

    public Int32 ToneMatchPercent { get => Instance.ToneMatchPercent;   set => Instance.ToneMatchPercent = value; }
    public Double ToneSignalToNoiseRatio { get => Instance.ToneSignalToNoiseRatio;   set => Instance.ToneSignalToNoiseRatio = value; }
  }
}
