/*
 * COM-visible spacing choice with four members, R10 to R80, numbered 0 to 3.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum IsoRSpacingType
  {
    R10,
    R20,
    R40,
    R80
  }
}
