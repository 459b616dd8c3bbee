/*
 * COM-visible choice of measuring VdrvrAndVsense (0) or VsenseOnly (1).
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LoudspeakerTestMeasurementType
  {
    VdrvrAndVsense,
    VsenseOnly
  }
}
