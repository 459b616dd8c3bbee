using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public class BenchModeMeterType : MarshalByRefObject
    {
        public readonly AxisDataType DataAxis;
        public readonly string Name;
        public readonly bool IsSettled;
        private int _hashCode;

        internal BenchModeMeterType(string name, AxisDataType dataAxis, bool isSettled)
        {
            Name = name;
            DataAxis = dataAxis;
            IsSettled = isSettled;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) { return false; }
            if ((ReferenceEquals(this, obj))) { return true; }
            if (obj.GetType() != GetType()) { return false; }
            return Equals((BenchModeMeterType)obj);
        }

        protected bool Equals(BenchModeMeterType other)
        {
            return DataAxis.Equals(other.DataAxis) && string.Equals(Name, other.Name) && IsSettled.Equals(other.IsSettled);
        }

        public static bool operator ==(BenchModeMeterType obj1, Object obj2)
        {
            return ReferenceEquals(obj1, null) ? obj2 == null : obj1.Equals(obj2);
        }

        public static bool operator !=(BenchModeMeterType obj1, Object obj2)
        {
            return !(obj1 == obj2);
        }

        public override int GetHashCode()
        {
            if (_hashCode == 0)
            {
                unchecked
                {
                    _hashCode = (int)DataAxis;
                    _hashCode = (_hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                    _hashCode = (_hashCode * 397) ^ IsSettled.GetHashCode();
                }
            }
            return _hashCode;
        }

        public static readonly BenchModeMeterType DigitalInterfaceLevelMeter = new BenchModeMeterType("Digital Interface Level", AxisDataType.DigitalInterfaceLevel, true);
        public static readonly BenchModeMeterType AverageJitterLevelMeter = new BenchModeMeterType("Average Jitter Level", AxisDataType.AverageJitterLevel, true);
        public static readonly BenchModeMeterType BandpassLevelMeter = new BenchModeMeterType("Bandpass Level", AxisDataType.BandpassLevel, true);
        public static readonly BenchModeMeterType BitErrorMeter = new BenchModeMeterType("Error Rate", AxisDataType.ErrorRate, true);
        public static readonly BenchModeMeterType CrestFactorMeter = new BenchModeMeterType("Crest Factor", AxisDataType.CrestFactor, true);
        public static readonly BenchModeMeterType DcLevelMeter = new BenchModeMeterType("DC Level", AxisDataType.DcLevel, true);
        public static readonly BenchModeMeterType DcxOhmsMeter = new BenchModeMeterType("Resistance (DCX)", AxisDataType.DcxOhms, true);
        public static readonly BenchModeMeterType DcxVoltsMeter = new BenchModeMeterType("DC Level (DCX)", AxisDataType.DcxVolts, true);
        public static readonly BenchModeMeterType FrequencyMeter = new BenchModeMeterType("Frequency", AxisDataType.Frequency, true);
        public static readonly BenchModeMeterType GainMeter = new BenchModeMeterType("Gain", AxisDataType.Gain, true);
        public static readonly BenchModeMeterType ImdRatioMeter = new BenchModeMeterType("IMD Ratio", AxisDataType.ImdRatio, true);
        public static readonly BenchModeMeterType LevelRatioMeter = new BenchModeMeterType("RMS Level Ratio", AxisDataType.LevelRatio, true);
        public static readonly BenchModeMeterType PeakLevelMeter = new BenchModeMeterType("Peak Level", AxisDataType.PeakLevel, true);
        public static readonly BenchModeMeterType PhaseMeter = new BenchModeMeterType("Phase", AxisDataType.Phase, true);
        public static readonly BenchModeMeterType RmsLevelMeter = new BenchModeMeterType("RMS Level", AxisDataType.Level, true);
        public static readonly BenchModeMeterType SampleRateMeter = new BenchModeMeterType("Input Sample Rate", AxisDataType.InputSampleRate, true);
        public static readonly BenchModeMeterType SinadRatioMeter = new BenchModeMeterType("SINAD", AxisDataType.SinadRatio, true);
        public static readonly BenchModeMeterType ThdNLevelMeter = new BenchModeMeterType("THD+N Level", AxisDataType.ThdNLevel, true);
        public static readonly BenchModeMeterType ThdNRatioMeter = new BenchModeMeterType("THD+N Ratio", AxisDataType.ThdNRatio, true);
        public static readonly BenchModeMeterType BitsMeter = new BenchModeMeterType("Bits", AxisDataType.Bits, false);

        public static readonly BenchModeMeterType[] Elements = new[] {
            DigitalInterfaceLevelMeter,
            AverageJitterLevelMeter,
            BandpassLevelMeter,
            BitErrorMeter,
            CrestFactorMeter,
            DcLevelMeter,
            DcxOhmsMeter,
            DcxVoltsMeter,
            FrequencyMeter,
            GainMeter,
            ImdRatioMeter,
            LevelRatioMeter,
            PeakLevelMeter,
            PhaseMeter,
            RmsLevelMeter,
            SampleRateMeter,
            SinadRatioMeter,
            ThdNLevelMeter,
            ThdNRatioMeter,
            BitsMeter,
        };
    }

    [System.Serializable]
    public class FatalAPException : APException
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        public FatalAPException(string message, APError errorCode)
            : base(message, errorCode, FaultCode.Fatal)
        {
        }


        [EditorBrowsable(EditorBrowsableState.Never)]
        public FatalAPException(string message, APError errorCode, Exception inner)
            : base(message, errorCode, inner, FaultCode.Fatal)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public FatalAPException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
