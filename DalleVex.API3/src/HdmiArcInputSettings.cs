/*
 * Forwards HDMI ARC input settings to the wrapped instance for COM clients. PhysicalLayer,
 * ScaleFreqBy and the CEC command are converted by numeric cast between same-named enums, while
 * BitDepth and FixedInputSampleRate pass through as plain numbers. Nothing is cached here.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
   [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
   public sealed class HdmiArcInputSettings
   {
      internal IHdmiArcInputSettings Instance { get; }

      internal HdmiArcInputSettings(IHdmiArcInputSettings instance)
      {
         Instance = instance;
      }

      /// <summary>
      /// The ArcPhysicalLayerMode value is cast by number both ways, so both enum definitions must
      /// keep the same values.
      /// </summary>
      public ArcPhysicalLayerMode PhysicalLayer { get => (ArcPhysicalLayerMode)Instance.PhysicalLayer; set => Instance.PhysicalLayer = (DalleVex.API.ArcPhysicalLayerMode)value; }

      public int BitDepth { get => Instance.BitDepth; set => Instance.BitDepth = value; }

      public void SendCec(CecCommandTypeEnum command) => Instance.SendCec((DalleVex.API.CecCommandTypeEnum)command);

      #region ICommonDigitalInputSettings

      public InputFrequencyScalingType ScaleFreqBy { get => (InputFrequencyScalingType)Instance.ScaleFreqBy; set => Instance.ScaleFreqBy = (DalleVex.API.InputFrequencyScalingType)value; }

      /// <summary>
      /// The double is passed unchanged; any range or unit rule is enforced, if at all, by the
      /// wrapped instance.
      /// </summary>
      public double FixedInputSampleRate { get => Instance.FixedInputSampleRate; set => Instance.FixedInputSampleRate = value; }

      #endregion
   }
}
