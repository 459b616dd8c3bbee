/*
 * COM-visible logo placement along the top: left 0, center 1, right 2.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LogoAlignment
  {
    TopLeft,
    TopCenter,
    TopRight
  }
}
