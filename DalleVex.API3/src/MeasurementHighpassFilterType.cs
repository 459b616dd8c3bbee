namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// SignalPath is 0 in both the highpass and lowpass filter enums, but later values differ between
  /// them.
  /// </summary>
  [ComVisible(true)]
  public enum MeasurementHighpassFilterType
  {
    SignalPath,
    Butterworth,
    Elliptic,
    DC,
    AC
  }
}
