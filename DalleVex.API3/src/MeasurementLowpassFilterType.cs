namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// SignalPath, Butterworth and Elliptic are 0, 1 and 2, matching the first three highpass values.
  /// </summary>
  [ComVisible(true)]
  public enum MeasurementLowpassFilterType
  {
    SignalPath,
    Butterworth,
    Elliptic
  }
}
