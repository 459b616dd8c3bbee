/*
 * COM-visible three-state limit result, numbered Passed 0, Warning 1, Failed 2.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LimitStatus
  {
    Passed,
    Warning,
    Failed
  }
}
