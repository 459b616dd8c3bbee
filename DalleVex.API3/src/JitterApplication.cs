/*
 * COM-visible jitter application choice: DigitalOutput is 0, RefSync 1, DigitalInput 2.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum JitterApplication
  {
    DigitalOutput,
    RefSync,
    DigitalInput
  }
}
