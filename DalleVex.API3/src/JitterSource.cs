/*
 * COM-visible jitter source choice: Sine is 0, Square 1, Noise 2.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum JitterSource
  {
    Sine,
    Square,
    Noise
  }
}
