/*
 * COM-visible loudspeaker test configuration: External2Ch is 0, External1Ch is 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LoudspeakerTestConfiguration
  {
    External2Ch,
    External1Ch
  }
}
