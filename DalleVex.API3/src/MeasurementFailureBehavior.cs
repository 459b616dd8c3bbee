/*
 * COM-visible response to a failed measurement; CancelSequence is 0, so it is the default.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MeasurementFailureBehavior
  {
    CancelSequence,
    AllowRetry,
    ContinueSequence,
    AutoRetry
  }
}
