/*
 * COM-visible jitter input choice; JitterSec is 2 here but 0 in JitterGeneratorOutputSignal.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MeasureJitterInputSignal
  {
    Audio,
    JitterUI,
    JitterSec
  }
}
