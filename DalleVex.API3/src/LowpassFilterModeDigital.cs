/*
 * COM-visible digital lowpass mode; Butterworth is 1 here but 3 in LowpassFilterModeAnalog.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LowpassFilterModeDigital
  {
    LpFsOver2,
    Butterworth,
    Elliptic
  }
}
