using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.TEDS
{
    /// <summary>The values of a TEDS system check.</summary>
    public enum SysCheckField
    {
        Level,
        Frequency,
        Deviation,
        Humidity,
        Pressure,
        TemperatureUsingDegC,
    }

    /// <summary>Progress texts of the system check.</summary>
    public enum StatusMessage
    {
        MeasuringInputConnectivity,
    }

    /// <summary>A value of the system check, as text; a reference value (kept in the TEDS) or a measured one.</summary>
    public class SysCheckValue
    {
        public SysCheckValue(SysCheckField valueType, string value, bool isReference)
        {
            ValueType = valueType;
            Value = value;
            IsReference = isReference;
        }

        public SysCheckField ValueType { get; }
        public string Value { get; }
        public bool IsReference { get; }
    }

    /// <summary>How a system check went, and the TEDS it read.</summary>
    public class SysCheckResult
    {
        public SysCheck2.SysCheckResultCode Code { get; set; } = SysCheck2.SysCheckResultCode.Failure;
        public TedsAcquireResult AcquireResult { get; set; }
    }

    /// <summary>Measures the microphone's response to the generator at a frequency: its frequency and level.</summary>
    public interface ISysCheckLevelMeasurer
    {
        SysCheck2.SysCheckResultCode Run(double genFreq, out double measuredFreq, out double measuredLevel);
    }

    public static class SysCheckOperations
    {
        /// <summary>The reference values the transducer's user area keeps (none without a transducer).</summary>
        public static IEnumerable<SysCheckValue> ReadSysCheckValues(ITedsDataModule teds, bool refValuesOnly)
        {
            IDictionary<string, string> stored = teds == null ? new Dictionary<string, string>() : teds.ReadUserData();
            return Enum.GetValues(typeof(SysCheckField)).Cast<SysCheckField>()
                .Where(f => f != SysCheckField.Deviation && stored.ContainsKey(f.ToString()))
                .Select(f => new SysCheckValue(f, stored[f.ToString()], true))
                .ToArray();
        }
    }

    /// <summary>
    /// The TEDS system check: a reference is the level and frequency that the microphone measures
    /// at its reference frequency, kept in its TEDS user area; a check measures again and passes
    /// when the level is within the acceptance level of the reference (the deviation is kept too).
    /// </summary>
    public static class SysCheck2
    {
        public enum SysCheckResultCode
        {
            Success,
            Failure,
            Exception,
            BadTEDSHeader,
            ErrorReadingTEDS,
            MissingValues,
            FrequencyMismatch,
            VoltageMismatch,
            BadDataFormat,
        }

        public const string SysCheckMicNotFound = "No TEDS microphone was found for the system check.";
        public const string SysCheckCommandError = "The TEDS microphone did not answer the system check.";
        public const string SysCheckMissingValueError = "The TEDS microphone holds no system check {0}.";

        /// <summary>The frequency a reference is made at when the TEDS names none, in Hz.</summary>
        public const double DefaultReferenceFrequency = 1000;

        public static SysCheckResult MakeSysCheckReference(ITedsDataModule teds, ISysCheckLevelMeasurer measurer)
        {
            var result = new SysCheckResult();
            if (!TryAcquire(teds, result))
            {
                return result;
            }
            double frequency = ReferenceFrequency(result.AcquireResult);
            result.Code = measurer.Run(frequency, out double measuredFreq, out double measuredLevel);
            if (result.Code != SysCheckResultCode.Success)
            {
                return result;
            }
            IDictionary<string, string> values = teds.ReadUserData();
            values[SysCheckField.Level.ToString()] = measuredLevel.ToString("R", CultureInfo.InvariantCulture);
            values[SysCheckField.Frequency.ToString()] = measuredFreq.ToString("R", CultureInfo.InvariantCulture);
            values.Remove(SysCheckField.Deviation.ToString());
            teds.WriteUserData(values);
            return result;
        }

        public static SysCheckResult RunSysCheck(ITedsDataModule teds, TedsSysCheckAcceptanceLevel acceptanceLevel, ISysCheckLevelMeasurer measurer)
        {
            var result = new SysCheckResult();
            if (!TryAcquire(teds, result))
            {
                return result;
            }
            IDictionary<string, string> values = teds.ReadUserData();
            if (!TryRead(values, SysCheckField.Level, out double refLevel) || !TryRead(values, SysCheckField.Frequency, out double refFreq))
            {
                result.Code = SysCheckResultCode.MissingValues;
                return result;
            }
            result.Code = measurer.Run(refFreq, out double measuredFreq, out double measuredLevel);
            if (result.Code != SysCheckResultCode.Success)
            {
                return result;
            }
            double deviation = 20 * Math.Log10(measuredLevel / refLevel);
            values[SysCheckField.Deviation.ToString()] = deviation.ToString("R", CultureInfo.InvariantCulture);
            teds.WriteUserData(values);
            result.Code = Math.Abs(deviation) <= AcceptedDeviation(acceptanceLevel) ? SysCheckResultCode.Success : SysCheckResultCode.Failure;
            return result;
        }

        /// <summary>The deviation a check accepts, in dB.</summary>
        public static double AcceptedDeviation(TedsSysCheckAcceptanceLevel level)
        {
            switch (level)
            {
                case TedsSysCheckAcceptanceLevel.Point3dB: return 0.3;
                case TedsSysCheckAcceptanceLevel.Point5dB: return 0.5;
                case TedsSysCheckAcceptanceLevel.Point8dB: return 0.8;
                case TedsSysCheckAcceptanceLevel.OnedB: return 1.0;
                default: return 1.5;
            }
        }

        private static bool TryAcquire(ITedsDataModule teds, SysCheckResult result)
        {
            if (teds == null)
            {
                result.Code = SysCheckResultCode.Exception;
                return false;
            }
            try
            {
                result.AcquireResult = TedsManager.Acquire(teds, teds.Channel);
                return true;
            }
            catch (APException)
            {
                result.Code = SysCheckResultCode.Exception;
                return false;
            }
        }

        private static double ReferenceFrequency(TedsAcquireResult teds)
        {
            string text = TedsParser.TedsUtils.FindValue(teds.GetTabularData(), TedsParser.TedsUtils.TedsRefFreq);
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double frequency) && frequency > 0
                ? frequency
                : DefaultReferenceFrequency;
        }

        private static bool TryRead(IDictionary<string, string> values, SysCheckField field, out double value)
        {
            value = double.NaN;
            return values.TryGetValue(field.ToString(), out string text)
                   && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }
    }
}
