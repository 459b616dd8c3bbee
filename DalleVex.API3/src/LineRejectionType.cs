/*
 * COM-visible line rejection choice; LineNone is 0, so it is the default value.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LineRejectionType
  {
    LineNone,
    Line50,
    Line60
  }
}
