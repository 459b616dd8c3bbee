/*
 * COM-visible lock state; Locked is 0, so a default value reads Locked.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum LockStatusValue
  {
    Locked,
    Unlocked
  }
}
