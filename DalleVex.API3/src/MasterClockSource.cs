/*
 * COM-visible master clock source choice: Internal is 0, External is 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MasterClockSource
  {
    Internal,
    External
  }
}
