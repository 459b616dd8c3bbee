/*
 * COM-visible message box icon choice; None is 0, so it is the default.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MessageBoxIcon
  {
    None,
    Asterisk,
    Error,
    Exclamation,
    Hand,
    Information,
    Question,
    Stop,
    Warning
  }
}
