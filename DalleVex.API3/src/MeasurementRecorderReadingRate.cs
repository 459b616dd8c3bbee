/*
 * COM-visible recorder reading rates, from fastest (TwentyPerSec, 0) to slowest (EveryTenSec, 8).
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MeasurementRecorderReadingRate
  {
    TwentyPerSec,
    TenPerSec,
    FivePerSec,
    ThreePerSec,
    TwoPerSec,
    OnePerSec,
    EveryTwoSec,
    EveryFiveSec,
    EveryTenSec
  }
}
