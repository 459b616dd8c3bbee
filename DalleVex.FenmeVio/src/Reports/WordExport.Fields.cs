/*
 * Holds static data shared by the Word export. It has a lazily built table from result type keys
 * to report titles, two running id counters, a version number, and precompiled regular
 * expressions. The expressions pull field labels, names and bracketed predicates out of path
 * strings. Every member is static, so all exports in the process share one set of values. The
 * expressions are created once when the type is initialized, while the table, counters and version
 * field can change at run time. Some expressions capture only the quoted value, and others capture
 * the whole bracket with its quotes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Pictures;

using DocumentFormat.OpenXml.Packaging;
using System.Xml.Linq;
using System.Xml.XPath;

namespace DalleVex.FenmeVio.Reports
{
    internal static partial class WordExport
    {
        /// <summary>
        /// Backing field for OldMeasurementResultTypes; it stays null until that property is first
        /// read and is never set back to null in this part of the class.
        /// </summary>
        static Dictionary<string, string> _oldMeasurementResultTypes;
        /// <summary>
        /// Maps result type keys to the titles shown in reports. The table is built on first access
        /// and reused afterwards. Several keys share one title, for example GainVsFrequency,
        /// GainVsAmplitude and GainVsTime all map to "Gain", so a title cannot be mapped back to a
        /// single key. The lazy build has no lock, so two threads that read it first at the same
        /// moment can each build their own table. A key that is missing throws KeyNotFoundException
        /// when read with the indexer.
        /// </summary>
        internal static Dictionary<string, string> OldMeasurementResultTypes
        {
            get
            {
                if (_oldMeasurementResultTypes == null)
                {
                    // The indexer assignments below overwrite instead of throwing, so a repeated
                    // key would keep only its last title.
                    _oldMeasurementResultTypes = new Dictionary<string, string>();
                    // The dictionary uses the default string comparer, so lookups are
                    // case-sensitive: "thdlevelvsfrequency" is not found, while
                    // "ThdLevelVsFrequency" gives "THD Level".
                    _oldMeasurementResultTypes["ThdLevelVsFrequency"] = "THD Level";
                    _oldMeasurementResultTypes["ThdRatioVsFrequency"] = "THD Ratio";
                    _oldMeasurementResultTypes["LevelVsFrequency"] = "Level";
                    _oldMeasurementResultTypes["GainVsFrequency"] = "Gain";
                    _oldMeasurementResultTypes["GainVsAmplitude"] = "Gain";
                    _oldMeasurementResultTypes["GainVsTime"] = "Gain";
                    _oldMeasurementResultTypes["ThdNLevelVsFrequency"] = "THD+N Level";
                    _oldMeasurementResultTypes["ThdNRatioVsFrequency"] = "THD+N Ratio";
                    _oldMeasurementResultTypes["PhaseVsFrequency"] = "Phase";
                    _oldMeasurementResultTypes["PhaseVsTime"] = "Phase";
                    _oldMeasurementResultTypes["CrosstalkOneChannelUndriven"] = "Crosstalk, One Channel Undriven";
                    _oldMeasurementResultTypes["CrosstalkOneChannelDriven"] = "Crosstalk, One Channel Driven";
                    _oldMeasurementResultTypes["GroupDelay"] = "Group Delay";
                    _oldMeasurementResultTypes["DistortionProductLevel"] = "Distortion Product Level";
                    _oldMeasurementResultTypes["DistortionProductRatio"] = "Distortion Product Ratio";
                    _oldMeasurementResultTypes["ImpulseResponse"] = "Impulse Response";
                    // Some keys, such as Scope, Linearity and Bits, map to a title equal to the
                    // key itself.
                    _oldMeasurementResultTypes["Scope"] = "Scope";
                    _oldMeasurementResultTypes["ScopeMonitor"] = "Scope Monitor";
                    _oldMeasurementResultTypes["FFTSpectrum"] = "FFT Spectrum";
                    _oldMeasurementResultTypes["FFTSpectrumMonitor"] = "FFT Spectrum Monitor";
                    // Amplitude keys reuse the titles of the matching frequency keys, so
                    // ThdNLevelVsAmplitude and ThdNLevelVsFrequency both give "THD+N Level" and
                    // cannot be told apart by title.
                    _oldMeasurementResultTypes["ThdNLevelVsAmplitude"] = "THD+N Level";
                    _oldMeasurementResultTypes["ThdNRatioVsAmplitude"] = "THD+N Ratio";
                    _oldMeasurementResultTypes["ThdLevelVsAmplitude"] = "THD Level";
                    _oldMeasurementResultTypes["ThdRatioVsAmplitude"] = "THD Ratio";
                    _oldMeasurementResultTypes["LevelVsAmplitude"] = "Level";
                    _oldMeasurementResultTypes["Linearity"] = "Linearity";
                    _oldMeasurementResultTypes["RelativeLevel"] = "Relative Level";
                    _oldMeasurementResultTypes["ThdNRatioVsMeasuredLevel"] = "THD+N Ratio vs Measured Level";
                    _oldMeasurementResultTypes["ThdNLevelVsMeasuredLevel"] = "THD+N Level vs Measured Level";
                    _oldMeasurementResultTypes["ThdRatioVsMeasuredLevel"] = "THD Ratio vs Measured Level";
                    _oldMeasurementResultTypes["ThdLevelVsMeasuredLevel"] = "THD Level vs Measured Level";
                    _oldMeasurementResultTypes["LevelVsTime"] = "Level";
                    _oldMeasurementResultTypes["ThdNRatioVsTime"] = "THD+N Ratio";
                    _oldMeasurementResultTypes["ThdNLevelVsTime"] = "THD+N Level";
                    _oldMeasurementResultTypes["ThdRatioVsTime"] = "THD Ratio";
                    _oldMeasurementResultTypes["ThdLevelVsTime"] = "THD Level";
                    _oldMeasurementResultTypes["FrequencyVsTime"] = "Frequency";
                    // RmsLevelMeter gives plain "Level", the same title as LevelVsFrequency,
                    // LevelVsAmplitude and LevelVsTime, while NoiseRmsLevelMeter two lines below
                    // gives "RMS Level".
                    _oldMeasurementResultTypes["RmsLevelMeter"] = "Level";
                    _oldMeasurementResultTypes["RmsLevelMeterMonitor"] = "Level Monitor";
                    _oldMeasurementResultTypes["NoiseRmsLevelMeter"] = "RMS Level";
                    _oldMeasurementResultTypes["FrequencyMeter"] = "Frequency";
                    _oldMeasurementResultTypes["FrequencyMeterMonitor"] = "Frequency Monitor";
                    _oldMeasurementResultTypes["ThdNRatioMeter"] = "THD+N Ratio";
                    _oldMeasurementResultTypes["ThdNRatioMeterMonitor"] = "THD+N Ratio Monitor";
                    _oldMeasurementResultTypes["ThdNLevelMeter"] = "THD+N Level";
                    _oldMeasurementResultTypes["SignalToNoiseMeter"] = "Signal to Noise Ratio";
                    _oldMeasurementResultTypes["PhaseMeter"] = "Interchannel Phase";
                    _oldMeasurementResultTypes["CrosstalkMeter"] = "Crosstalk";
                    _oldMeasurementResultTypes["DCLevelMeter"] = "DC Level";
                    _oldMeasurementResultTypes["ImdRatioMeter"] = "IMD Ratio";
                    _oldMeasurementResultTypes["DfdRatioMeter"] = "DFD Ratio";
                    _oldMeasurementResultTypes["SmpteRatioMeter"] = "SMPTE Ratio";
                    _oldMeasurementResultTypes["ModRatioMeter"] = "MOD Ratio";
                    _oldMeasurementResultTypes["GainMeter"] = "Gain";
                    _oldMeasurementResultTypes["DeviationMeter"] = "Deviation";
                    _oldMeasurementResultTypes["CmrrMeter"] = "CMRR";
                    _oldMeasurementResultTypes["CmrrIecMeter"] = "CMRR IEC";
                    _oldMeasurementResultTypes["CmrrPin2Meter"] = "CMRR Pin2";
                    _oldMeasurementResultTypes["CmrrPin3Meter"] = "CMRR Pin3";
                    _oldMeasurementResultTypes["DcLevelVsTime"] = "DC Level";
                    _oldMeasurementResultTypes["AcquiredWaveform"] = "Acquired Waveform";
                    _oldMeasurementResultTypes["Bits"] = "Bits";
                    _oldMeasurementResultTypes["ErrorRateMeter"] = "Error Rate";
                    _oldMeasurementResultTypes["AverageErrorRate"] = "Average Error Rate";
                    _oldMeasurementResultTypes["InstantaneousErrorRate"] = "Instantaneous Error Rate";
                    _oldMeasurementResultTypes["TotalErrors"] = "Total Errors";
                    _oldMeasurementResultTypes["CumulativeErrors"] = "Cumulative Errors";
                    _oldMeasurementResultTypes["Metadata"] = "Metadata";
                    _oldMeasurementResultTypes["DynamicRange"] = "Dynamic Range - AES17";
                    // Windowed and unwindowed impulse responses share the title "Impulse
                    // Response".
                    _oldMeasurementResultTypes["ImpulseResponseWithWindow"] = "Impulse Response";
                    _oldMeasurementResultTypes["DimRatioMeter"] = "DIM Ratio";
                    _oldMeasurementResultTypes["DimDistortionProductRatio"] = "Distortion Product Ratio";
                    _oldMeasurementResultTypes["LevelAndDistortion"] = "Level and Distortion";
                    _oldMeasurementResultTypes["EnergyTimeCurve"] = "Energy Time Curve";
                    _oldMeasurementResultTypes["DelayMeter"] = "Delay";
                    _oldMeasurementResultTypes["ImdRatioVsLevel"] = "IMD Ratio";
                    _oldMeasurementResultTypes["ImdRatioVsMeasuredLevel"] = "IMD Ratio vs Measured Level";
                    _oldMeasurementResultTypes["DimRatioVsLevel"] = "DIM Ratio";
                    _oldMeasurementResultTypes["DimRatioVsMeasuredLevel"] = "DIM Ratio vs Measured Level";
                    _oldMeasurementResultTypes["SignalPathConfiguration"] = "Signal Path Configuration";
                    // GroupDelay, GroupDelayMeter and GroupDelayVsFrequency all give "Group
                    // Delay".
                    _oldMeasurementResultTypes["GroupDelayMeter"] = "Group Delay";
                    _oldMeasurementResultTypes["GroupDelayVsFrequency"] = "Group Delay";
                    _oldMeasurementResultTypes["DistortionProductLevelMeter"] = "Distortion Product Level";
                    _oldMeasurementResultTypes["DistortionProductRatioMeter"] = "Distortion Product Ratio";
                    _oldMeasurementResultTypes["DistortionProductLevelVsFrequency"] = "Distortion Product Level";
                    _oldMeasurementResultTypes["DistortionProductRatioVsFrequency"] = "Distortion Product Ratio";
                    _oldMeasurementResultTypes["GeneratorLevelVsFrequency"] = "Generator Level";
                    // The two custom result keys get generic titles, "(X, Y)" and "Bar", rather
                    // than the name of a measurement.
                    _oldMeasurementResultTypes["CustomXYResult"] = "(X, Y)";
                    _oldMeasurementResultTypes["CustomMeterResult"] = "Bar";
                    _oldMeasurementResultTypes["Smooth"] = "Smooth";
                    _oldMeasurementResultTypes["SmoothTimeDomain"] = "Smooth";
                    // XYStatistics and MeterStatistics both give "Min/Max/Statistics"; the slashes
                    // are part of the title text, not separators.
                    _oldMeasurementResultTypes["XYStatistics"] = "Min/Max/Statistics";
                    _oldMeasurementResultTypes["MeterStatistics"] = "Min/Max/Statistics";
                    _oldMeasurementResultTypes["Normalize"] = "Normalize/Invert";
                    _oldMeasurementResultTypes["OffsetXY"] = "Offset";
                    _oldMeasurementResultTypes["OffsetMeter"] = "Offset";
                    _oldMeasurementResultTypes["CompareXY"] = "Compare";
                    _oldMeasurementResultTypes["SpecifyXYDataPoints"] = "Specify Data Points";
                    _oldMeasurementResultTypes["CompareMeter"] = "Compare";
                    _oldMeasurementResultTypes["NoiseDensitySpectrum"] = "Noise Density Spectrum";
                    _oldMeasurementResultTypes["TdPlusNSpectrum"] = "TD+N Spectrum";
                    _oldMeasurementResultTypes["NoiseRmsMeter"] = "Noise Level";
                    _oldMeasurementResultTypes["TdPlusNLevelMeter"] = "TD+N Level";
                    _oldMeasurementResultTypes["TdPlusNRatioMeter"] = "TD+N Ratio";
                    _oldMeasurementResultTypes["ToneCrosstalkMeter"] = "Crosstalk (at Tone)";
                    _oldMeasurementResultTypes["TotalRmsLevelMeter"] = "Total Level";
                    _oldMeasurementResultTypes["ToneRmsLevelMeter"] = "Tone Level";
                    _oldMeasurementResultTypes["MaximumToneLevelMeter"] = "Maximum Level";
                    _oldMeasurementResultTypes["FrequencyShiftMeter"] = "Frequency Shift";
                    _oldMeasurementResultTypes["ToneInterchannelPhaseMeter"] = "Phase (at Tone)";
                    _oldMeasurementResultTypes["CrosstalkVsFrequency"] = "Crosstalk";
                    _oldMeasurementResultTypes["PassFailResponse"] = "Pass/Fail Response";
                    _oldMeasurementResultTypes["HarmonicSumRatioMeter"] = "Harmonic Sum Ratio";
                    _oldMeasurementResultTypes["HarmonicSumLevelMeter"] = "Harmonic Sum Level";
                    // Meter, time, frequency and amplitude forms of SINAD all collapse to the one
                    // title "SINAD".
                    _oldMeasurementResultTypes["SinadRatioMeter"] = "SINAD";
                    _oldMeasurementResultTypes["SinadRatioVsTime"] = "SINAD";
                    _oldMeasurementResultTypes["SinadRatioVsFrequency"] = "SINAD";
                    _oldMeasurementResultTypes["SinadRatioVsAmplitude"] = "SINAD";
                    _oldMeasurementResultTypes["Enob"] = "ENOB";
                    _oldMeasurementResultTypes["BandpassLevelVsTime"] = "Bandpass Level";
                    _oldMeasurementResultTypes["NoiseLevelVsTime"] = "RMS Level";
                    _oldMeasurementResultTypes["ImdRatioVsFrequency"] = "IMD Ratio";
                    _oldMeasurementResultTypes["AcquiredCrosstalkWaveform"] = "Acquired Crosstalk Waveform";
                    _oldMeasurementResultTypes["AmplitudeSpectralDensity"] = "Amplitude Spectral Density";
                    _oldMeasurementResultTypes["PowerSpectralDensity"] = "Power Spectral Density";
                    _oldMeasurementResultTypes["QpeakLevelMeter"] = "Q-peak Level";
                    _oldMeasurementResultTypes["ThdLevelMeter"] = "THD Level";
                    _oldMeasurementResultTypes["ThdRatioMeter"] = "THD Ratio";
                    _oldMeasurementResultTypes["NoiseLevelMeter"] = "Noise Level";
                    _oldMeasurementResultTypes["NoiseRatioMeter"] = "Noise Ratio";
                    _oldMeasurementResultTypes["PsrMeter"] = "PSR";
                    _oldMeasurementResultTypes["PsrPlusNMeter"] = "PSR+N";
                    _oldMeasurementResultTypes["PsrrMeter"] = "PSRR";
                    _oldMeasurementResultTypes["PsrrPlusNMeter"] = "PSRR+N";
                    _oldMeasurementResultTypes["PsrVsFrequency"] = "PSR";
                    _oldMeasurementResultTypes["PsrPlusNVsFrequency"] = "PSR+N";
                    _oldMeasurementResultTypes["PsrrVsFrequency"] = "PSRR";
                    _oldMeasurementResultTypes["PsrrPlusNVsFrequency"] = "PSRR+N";
                    _oldMeasurementResultTypes["PesqMeter"] = "PESQ";
                    _oldMeasurementResultTypes["PolqaMeter"] = "POLQA G.107";
                    _oldMeasurementResultTypes["MosMeter"] = "MOS";
                    // The Pesq and Polqa variants here and below share titles such as "MOS",
                    // "Average Delay" and "Reference Waveform", so a title does not identify which
                    // of the two produced the result.
                    _oldMeasurementResultTypes["PolqaMosMeter"] = "MOS";
                    _oldMeasurementResultTypes["MosVsTime"] = "MOS vs Time";
                    _oldMeasurementResultTypes["PesqAverageDelayMeter"] = "Average Delay";
                    _oldMeasurementResultTypes["PesqDelayVsTime"] = "Delay vs Time";
                    _oldMeasurementResultTypes["PesqReferenceWaveform"] = "Reference Waveform";
                    _oldMeasurementResultTypes["PolqaAverageDelayMeter"] = "Average Delay";
                    _oldMeasurementResultTypes["PolqaDelayVsTime"] = "Delay vs Time";
                    _oldMeasurementResultTypes["PolqaReferenceWaveform"] = "Reference Waveform";
                    _oldMeasurementResultTypes["MosAverageMeter"] = "MOS Average";
                    _oldMeasurementResultTypes["PolqaMosAverageMeter"] = "MOS Average";
                    _oldMeasurementResultTypes["FileMos"] = "File MOS";
                    _oldMeasurementResultTypes["PolqaFileMos"] = "File MOS";
                    _oldMeasurementResultTypes["DataDistribution"] = "Data Distribution";
                    _oldMeasurementResultTypes["AcquiredCrosstalkWaveformOneChannelDriven"] = "Acquired Crosstalk Waveform One Channel Driven";
                    _oldMeasurementResultTypes["AcquiredCrosstalkWaveformOneChannelUndriven"] = "Acquired Crosstalk Waveform One Channel Undriven";
                    _oldMeasurementResultTypes["CompareBitstream"] = "Compare Bitstream";
                    _oldMeasurementResultTypes["DcLevelVsLevel"] = "DC Level";
                    // NoiseLevelVsLevel gives the single word "Noise", unlike the other noise
                    // keys, which give "Noise Level" or "RMS Level".
                    _oldMeasurementResultTypes["NoiseLevelVsLevel"] = "Noise";
                    _oldMeasurementResultTypes["VddAcquisition"] = "Acquisition";
                    _oldMeasurementResultTypes["RubAndBuzzCrestFactor"] = "Rub and Buzz Crest Factor";
                    _oldMeasurementResultTypes["RubAndBuzzPeakRatio"] = "Rub and Buzz Peak Ratio";
                    _oldMeasurementResultTypes["RubAndBuzz"] = "Rub and Buzz";
                    _oldMeasurementResultTypes["ModulatedNoiseRatio"] = "Modulated Noise Ratio";
                    _oldMeasurementResultTypes["SpecifyXYSingleDataPoint"] = "Specify Data Point";
                    _oldMeasurementResultTypes["ImpedanceMagnitude"] = "Impedance Magnitude";
                    _oldMeasurementResultTypes["ImpedancePhase"] = "Impedance Phase";
                    _oldMeasurementResultTypes["ImpedanceReal"] = "Impedance Real";
                    _oldMeasurementResultTypes["ImpedanceImaginary"] = "Impedance Imaginary";
                    _oldMeasurementResultTypes["ThieleSmall"] = "Thiele-Small";
                }
                // The shared instance itself is returned, not a copy, so an entry a caller adds or
                // removes is seen by every later reader.
                return _oldMeasurementResultTypes;
            }
        }

        /// <summary>
        /// Not read-only, so any code can change it at run time.
        /// </summary>
        public static int CONVERTED_XPATH_VER = 4157; 
        /// <summary>
        /// Running id for drawing properties that are inserted into the document. It is static, so
        /// the count carries across every export in the process until something resets it.
        /// </summary>
        static UInt32Value DocPrId = 1;
        /// <summary>
        /// Running id for content controls. Like DocPrId it is shared by all exports and is not
        /// reset here.
        /// </summary>
        static Int32Value sdtPrId = 1;
        
        static readonly System.Text.RegularExpressions.Regex settingFieldName =
            new System.Text.RegularExpressions.Regex(@".*Setting\[@FieldName='(?<label>.*?)'\]", System.Text.RegularExpressions.RegexOptions.Compiled);
        static readonly System.Text.RegularExpressions.Regex measurementFieldName =
            new System.Text.RegularExpressions.Regex(@".*Measurement(?<fieldName>\[@FieldName=.*?\])", System.Text.RegularExpressions.RegexOptions.Compiled);
        static readonly System.Text.RegularExpressions.Regex resultFieldNameGrouping =
            new System.Text.RegularExpressions.Regex(@".*Result\[@FieldName='(?<field>.*?)'\].*\[@Name='(?<name>.*?)'\]", System.Text.RegularExpressions.RegexOptions.Compiled);
        static System.Text.RegularExpressions.Regex xmlnodeexp = new System.Text.RegularExpressions.Regex(@"([\w]+)(\[@([\w]+)='([^']*)'\])?(\[(\d+)\])?|/@([\w]+)", System.Text.RegularExpressions.RegexOptions.Compiled);
        static readonly System.Text.RegularExpressions.Regex resultNameGroup =
            new System.Text.RegularExpressions.Regex(@".*Result.*?(?<resultName>\[@Name='.*?'\])", System.Text.RegularExpressions.RegexOptions.Compiled);
        static readonly System.Text.RegularExpressions.Regex graphFieldGroup =
            new System.Text.RegularExpressions.Regex(@".*Graph(?:\[@.*='.*?'\])*(?<graphField>\[@FieldName='.*?'\])", System.Text.RegularExpressions.RegexOptions.Compiled);
    }
}
