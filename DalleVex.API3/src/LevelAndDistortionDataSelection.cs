/*
 * COM-visible choice between all traces of one channel or all channels of one trace.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LevelAndDistortionDataSelection
  {
    AllTracesOneChannel,
    AllChannelsOneTrace
  }
}
