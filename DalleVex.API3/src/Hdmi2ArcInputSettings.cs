/*
 * Exposes an HDMI ARC input's settings to COM clients by forwarding every member to the
 * DalleVex.API interface held in Instance. The wrapper keeps no state of its own, so each read and
 * write goes straight to that instance.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class Hdmi2ArcInputSettings
   {
      internal IHdmi2ArcInputSettings Instance { get; }

      internal Hdmi2ArcInputSettings(IHdmi2ArcInputSettings instance)
      {
         Instance = instance;
      }

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      /// <summary>
      /// The command is cast by its underlying integer value into the DalleVex.API enum, so both
      /// enums must keep the same numeric values; an undefined value is passed on unchecked.
      /// </summary>
      public void SendCec(CecCommandTypeEnum command) => Instance.SendCec((DalleVex.API.CecCommandTypeEnum)command);

      #region ICommonDigitalInputSettings

      public InputFrequencyScalingType ScaleFreqBy { get => (InputFrequencyScalingType)Instance.ScaleFreqBy; set => Instance.ScaleFreqBy = (DalleVex.API.InputFrequencyScalingType)value; }

      public double FixedInputSampleRate { get => Instance.FixedInputSampleRate; set => Instance.FixedInputSampleRate = value; }

      #endregion
   }
}
