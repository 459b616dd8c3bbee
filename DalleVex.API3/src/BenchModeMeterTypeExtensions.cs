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
      /// Converts from the engine's meter type back to the COM-facing enumeration: the member that
      /// ToBenchModeMeterType maps to an equal meter type, so one case table serves both ways.
      /// </summary>
      internal static BenchModeMeterTypeEnum ToEnum(this BenchModeMeterType typeVal)
      {
         // BenchModeMeterType is a class whose ToString is not a member name, so the value is
         // matched, not parsed. A meter type with no member throws ArgumentException, as above.
         foreach (BenchModeMeterTypeEnum member in Enum.GetValues(typeof(BenchModeMeterTypeEnum)))
            if (member.ToBenchModeMeterType().Equals(typeVal)) return member;
         throw new ArgumentException();
      }
   }
}
