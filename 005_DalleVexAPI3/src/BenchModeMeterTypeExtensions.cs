using System;
using DalleVex.API;

namespace DalleVex.API3
{
   internal static class BenchModeMeterTypeExtensions
   {
      /// <summary>
      /// Maps the COM-facing enumeration onto the engine's meter type, one case per member. A
      /// member added to BenchModeMeterTypeEnum needs its own case here, or callers passing it
      /// reach the default branch.
      /// </summary>
      internal static BenchModeMeterType ToBenchModeMeterType(this BenchModeMeterTypeEnum enumVal)
      {
         switch (enumVal)
         {
            case BenchModeMeterTypeEnum.DigitalInterfaceLevelMeter: return BenchModeMeterType.DigitalInterfaceLevelMeter;
            case BenchModeMeterTypeEnum.AverageJitterLevelMeter: return BenchModeMeterType.AverageJitterLevelMeter;
            case BenchModeMeterTypeEnum.BandpassLevelMeter: return BenchModeMeterType.BandpassLevelMeter;
            case BenchModeMeterTypeEnum.BitErrorMeter: return BenchModeMeterType.BitErrorMeter;
            case BenchModeMeterTypeEnum.CrestFactorMeter: return BenchModeMeterType.CrestFactorMeter;
            case BenchModeMeterTypeEnum.DcLevelMeter: return BenchModeMeterType.DcLevelMeter;
            case BenchModeMeterTypeEnum.DcxOhmsMeter: return BenchModeMeterType.DcxOhmsMeter;
            case BenchModeMeterTypeEnum.DcxVoltsMeter: return BenchModeMeterType.DcxVoltsMeter;
            case BenchModeMeterTypeEnum.FrequencyMeter: return BenchModeMeterType.FrequencyMeter;
            case BenchModeMeterTypeEnum.GainMeter: return BenchModeMeterType.GainMeter;
            case BenchModeMeterTypeEnum.ImdRatioMeter: return BenchModeMeterType.ImdRatioMeter;
            case BenchModeMeterTypeEnum.LevelRatioMeter: return BenchModeMeterType.LevelRatioMeter;
            case BenchModeMeterTypeEnum.PeakLevelMeter: return BenchModeMeterType.PeakLevelMeter;
            case BenchModeMeterTypeEnum.PhaseMeter: return BenchModeMeterType.PhaseMeter;
            case BenchModeMeterTypeEnum.RmsLevelMeter: return BenchModeMeterType.RmsLevelMeter;
            case BenchModeMeterTypeEnum.SampleRateMeter: return BenchModeMeterType.SampleRateMeter;
            case BenchModeMeterTypeEnum.SinadRatioMeter: return BenchModeMeterType.SinadRatioMeter;
            case BenchModeMeterTypeEnum.ThdNLevelMeter: return BenchModeMeterType.ThdNLevelMeter;
            case BenchModeMeterTypeEnum.ThdNRatioMeter: return BenchModeMeterType.ThdNRatioMeter;
            case BenchModeMeterTypeEnum.BitsMeter: return BenchModeMeterType.BitsMeter;
            // Any value without a case, including an integer cast to the enum that names no
            // member, throws ArgumentException instead of passing an undefined meter type on to
            // the engine.
            default: throw new ArgumentException();
         }
      }

      /// <summary>
      /// Converts from the engine's meter type back to the COM-facing enumeration. The value is
      /// converted through its name as text, not through a case table.
      /// </summary>
      internal static BenchModeMeterTypeEnum ToEnum(this BenchModeMeterType typeVal)
      {
         // Enum.Parse throws ArgumentException if the name from ToString is not a member of the
         // type being parsed. This can happen when the value is an integer with no named member,
         // since ToString then returns digits.
         return (BenchModeMeterTypeEnum)Enum.Parse(typeof(BenchModeMeterType), typeVal.ToString());
      }
   }
}
