/*
 * COM-visible two-way slope choice: Positive is 0, Negative is 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LevelSlopeType
  {
    Positive,
    Negative
  }
}
