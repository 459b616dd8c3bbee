/*
 * COM-visible limit side choice: Upper is 0, Lower is 1.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LimitType
  {
    Upper,
    Lower
  }
}
