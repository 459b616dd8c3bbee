using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;

namespace DalleVex.Om.Common
{
    /// <summary>What the API's setting enums stand for in numbers, and which readings an input can give.</summary>
    public static partial class Enums
    {
        /// <summary>The number of samples an FFT length names (FFT_4096 is 4096); 0 for a length that names none.</summary>
        public static int LengthInSamples(this FFTLength length)
        {
            string name = length.ToString();
            return name.StartsWith("FFT_", StringComparison.Ordinal) && int.TryParse(name.Substring(4), out int samples) ? samples : 0;
        }

        /// <summary>The FFT length of a sample count; LARGER_THAN_MAX_FFT_LENGTH_SETTING when no length has that count.</summary>
        public static FFTLength FromSamples(int samples)
        {
            foreach (FFTLength length in Enum.GetValues(typeof(FFTLength)))
            {
                if (LengthInSamples(length) == samples && samples > 0)
                    return length;
            }
            return FFTLength.LARGER_THAN_MAX_FFT_LENGTH_SETTING;
        }

        private static readonly Dictionary<AdcBandwidth, double> BandwidthSampleRates = new Dictionary<AdcBandwidth, double>
        {
            { AdcBandwidth.bw1p75k, 4000 },
            { AdcBandwidth.bw3k, 6400 },
            { AdcBandwidth.bw3p5k, 8000 },
            { AdcBandwidth.bw5k, 12000 },
            { AdcBandwidth.bw7k, 16000 },
            { AdcBandwidth.bw10k, 24000 },
            { AdcBandwidth.bw20k44kHz, 44100 },
            { AdcBandwidth.bw20k, 48000 },
            { AdcBandwidth.bw40k88kHz, 88200 },
            { AdcBandwidth.bw45k, 96000 },
            { AdcBandwidth.bw80k176kHz, 176400 },
            { AdcBandwidth.bw90k, 192000 },
            { AdcBandwidth.bw250k, 624000 },
            { AdcBandwidth.bw500k, 1248000 },
            { AdcBandwidth.bw1M, 2496000 },
        };

        /// <summary>The sample rate that the analog input runs at for a bandwidth (a bandwidth is a little under half its rate).</summary>
        public static double SampleRate(AdcBandwidth bandwidth)
        {
            return BandwidthSampleRates[bandwidth];
        }

        private static readonly AxisDataType[] DigitalOnly = { AxisDataType.Bits, AxisDataType.ErrorRate, AxisDataType.Errors, AxisDataType.Metadata, AxisDataType.AverageJitterLevel };

        /// <summary>
        /// Whether an input can give readings of a data type: bit, error, metadata and jitter
        /// readings need a digital input, DC level an analog or current one, and common-mode
        /// rejection a balanced analog connector; every other reading any input gives.
        /// </summary>
        public static bool IsValid(AxisDataType dataType, InputDomain domain, InputConnectorType connector)
        {
            if (DigitalOnly.Contains(dataType))
                return domain.IsDigital();
            if (dataType == AxisDataType.DcLevel)
                return !domain.IsDigital();
            if (dataType == AxisDataType.Cmrr)
                return connector == InputConnectorType.AnalogBalanced;
            return true;
        }

        /// <summary>The channels a PDM line carries: two when data is taken on both clock edges, else one.</summary>
        public static int NumChannels(PdmDataEdge edge)
        {
            return edge == PdmDataEdge.BothLR || edge == PdmDataEdge.BothRL ? 2 : 1;
        }

        /// <summary>The ratio a PDM decimation names: X64 is 64, X8p33 is 8.33.</summary>
        public static double ToRatio(this PdmDecimationRatio ratio)
        {
            return RatioOf(ratio);
        }

        /// <summary>The ratio a decimation of the 16-channel PDM input names: X64 is 64.</summary>
        public static double ToRatio(this Pdm16DecimationRatio ratio)
        {
            return RatioOf(ratio);
        }

        /// <summary>The ratio a PDM output interpolation names: X64 is 64.</summary>
        public static double ToRatio(this PdmInterpolationRatio ratio)
        {
            return RatioOf(ratio);
        }

        /// <summary>The ratio in a ratio member's name ("X" and the number, "p" for the decimal point).</summary>
        private static double RatioOf(Enum ratio)
        {
            return double.Parse(ratio.ToString().Substring(1).Replace('p', '.'), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Whether an input of a domain can measure a measurand: its own signal (Analog, Auto) any
        /// input; an acoustic one (through a transducer) any input but PDM and jitter; the
        /// measurands named for a kind of signal only an input of that kind.
        /// </summary>
        public static bool CanMeasure(this MeasurandType measurand, InputDomain domain)
        {
            switch (measurand)
            {
                case MeasurandType.Acoustic:
                case MeasurandType.AcousticMeasurement:
                    return domain != InputDomain.Pdm && !domain.IsJitter();
                case MeasurandType.Voltage:
                    return domain == InputDomain.Analog || domain == InputDomain.AnalogAcoustic;
                case MeasurandType.Digital:
                    return domain.IsDigital();
                case MeasurandType.Current:
                    return domain == InputDomain.Current || domain == InputDomain.CurrentAcoustic;
                case MeasurandType.Jitter:
                    return domain.IsJitter();
                default:
                    return true;
            }
        }

        /// <summary>The recorded audio type of a file audio type (they share the linear PCM names).</summary>
        public static RecordedAudioType ToRecordedAudioType(FileAudioType type)
        {
            return (RecordedAudioType)Enum.Parse(typeof(RecordedAudioType), type.ToString());
        }

        /// <summary>The file audio type of a recorded one; only the linear PCM types have one.</summary>
        public static FileAudioType ToFileAudioType(RecordedAudioType type)
        {
            if (!Enum.IsDefined(typeof(FileAudioType), type.ToString()))
                throw new ArgumentOutOfRangeException(nameof(type), type, "Only linear PCM audio is written to a file.");
            return (FileAudioType)Enum.Parse(typeof(FileAudioType), type.ToString());
        }
    }
}
