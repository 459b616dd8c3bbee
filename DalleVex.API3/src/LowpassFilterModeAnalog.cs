/*
 * COM-visible analog lowpass mode with five options, AdcPassband 0 through Elliptic 4.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LowpassFilterModeAnalog
  {
    AdcPassband,
    LpAes17_20k,
    LpAes17_40k,
    Butterworth,
    Elliptic
  }
}
