/*
 * COM-visible jitter generator output choice: JitterSec is 0, JitterUI is 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum JitterGeneratorOutputSignal
  {
    JitterSec,
    JitterUI
  }
}
