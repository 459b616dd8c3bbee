namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// BitDepth16 is 0 and BitDepth24 is 1; these are ordinals, not bit counts.
  /// </summary>
  [ComVisible(true)]
  public enum MeasurementRecorderBitDepthType
  {
    BitDepth16,
    BitDepth24
  }
}
