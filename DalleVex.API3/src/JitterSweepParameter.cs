/*
 * COM-visible choice of swept jitter parameter: Frequency is 0, Level 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum JitterSweepParameter
  {
    Frequency,
    Level
  }
}
