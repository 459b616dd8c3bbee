/*
 * COM-visible bit flags, so groups combine with bitwise OR; None is 0.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [System.Flags]
  [ComVisible(true)]
  public enum MeasurementGroup
  {
    None = 0,
    
    Basic = 1,
    
    Meters = 2,
    
    Sweeps = 4,
    
    Distortion = 8,
    
    Crosstalk = 16,
    
    Perceptual = 32,
    
    Acoustic = 64,
    
    /// <summary>
    /// All is its own bit, 128, not the OR of the other groups (127).
    /// </summary>
    All = 128
  }
}
