/*
 * COM-visible measurand kind with six options; Auto is 0, so it is the default.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MeasurandType
  {
    Auto,
    Voltage,
    Digital,
    Acoustic,
    Current,
    Jitter
  }
}
