/*
 * Works out the value a knob (an incrementer or spinner) moves to when it is turned up or down.
 * IncOrDec reads the double setting's current value and picks a rule. A setting with its own
 * IncrementAmount always gets linear steps. Otherwise GetKnobType maps the setting's base unit to
 * a curve: per-decade log steps from a fixed table, a sample-rate table lookup, steps snapped to a
 * linear grid, fixed-point steps tied to the output bit depth, or whole-dB steps for log units.
 * The result is written back in base units, and API exceptions are handed to ErrorService.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Core;
using Unit = DalleVex.Core.Unit;

namespace DalleVex.FenmeVio.UserModel.Settings
{
    public static class KnobUtil
    {
        /// <summary>
        /// Grid sizes for the linear knob curves, in the setting's base unit; IncOrDec passes each
        /// one to GetNextLinearStep.
        /// </summary>
        private const double OFFSET_STEP = 0.1;
        private const double PHASE_STEP = 5.0;
        private const double JITTER_SEC_STEP = 0.00000001;
        private const double JITTER_UI_STEP = 0.1;
        private const double TIME_STEP = 1;
        /// <summary>
        /// Per-decade mantissas for the log curve. 0.8 sits below 1, and 10 and 12.5 sit above 8,
        /// so a step can cross into the decade below or above.
        /// </summary>
        private static readonly double[] ISOSteps = new[] { 0.8, 1, 1.25, 1.6, 2, 2.5, 3.15, 4, 5, 6.3, 8, 10, 12.5 };
        /// <summary>
        /// Default sample-rate table, kept in ascending order because GetNextSampleRate's search
        /// depends on that order.
        /// </summary>
        private static readonly double[] SampleRates = new[] { 4000, 8000, 11025, 12000, 16000, 22050, 24000, 32000, 44100, 48000, 88200, 96000,
            176400, 192000, 216000, 384000, 768000, 1.536e6,3.072e6,6.144e6, 10e6, 11.2896e6, 12.288256e6,
            16.9344e6,18.432e6, 22.5792e6,24.577024e6, 28.224e6, 33.3333333333e6,33.8688e6,45.1584e6,49.155072e6, 50e6};

        /// <summary>
        /// Gets the next ISO step
        /// </summary>
        /// <param name="currentValue">The current value</param>
        /// <param name="valueIncreasing">If true, gets next step, else gets previous step</param>
        /// <returns>The next ISO step, or the input if there was an error getting an ISO step</returns>
        private static double GetNextISOStep(double currentValue, bool valueIncreasing)
        {
            // NaN and infinity come back unchanged. For 0 or a negative value, Log10 gives
            // -Infinity or NaN, so scaled is NaN, no comparison succeeds, and the input is
            // returned.
            if ((double.IsNaN(currentValue)) || (double.IsInfinity(currentValue)))
                return currentValue;
            // Scales the value into the decade starting at 1. For 1500: Log10 is 3.18, Floor is 3,
            // exponent is 0.001 and scaled is 1.5.
            double exponent = Math.Pow(10.0, -Math.Floor(Math.Log10(currentValue)));
            double scaled = exponent * currentValue;

            int i0;
            if (valueIncreasing)
            {
                for (i0 = 0; i0 < ISOSteps.Length; i0++)
                {
                    // The factor just below 1 skips a table entry equal to scaled. Scaled 2
                    // therefore gives 2.5 rather than 2 again; for 1500, the first entry above 1.5
                    // is 1.6, which returns 1600.
                    if (ISOSteps[i0] * 0.999999999999 > scaled)
                        return ISOSteps[i0] / exponent;
                }
            }
            else
            {
                for (i0 = ISOSteps.Length - 1; i0 >= 0; i0--)
                {
                    // This mirrors the increasing search. For 1500 the first entry below 1.5,
                    // counting from the top, is 1.25, which returns 1250.
                    if (ISOSteps[i0] / 0.999999999999 < scaled)
                        return ISOSteps[i0] / exponent;
                }
            }
            return currentValue;
        }

        public static double GetNextSampleRate(double curr, bool isInc)
        {
            return GetNextSampleRate(curr, isInc, SampleRates);
        }

        /// <summary>
        /// Returns the neighbouring table entry, clamped to the first and last entries. A value
        /// between entries goes to the nearer entry in the chosen direction, so 45000 up gives
        /// 48000 and 45000 down gives 44100. An empty table throws IndexOutOfRangeException.
        /// </summary>
        public static double GetNextSampleRate(double curr, bool isInc, double[] rates)
        {
            // Use a linear search for now - these tables are relatively small
            // and fixed. I don't forsee ever dealing with large, variable-sized
            // input data sets!
            var sampleRateArraySize = rates.Length - 1;
            int i0;
            if (isInc)
            {
                // Because curr is below the last entry here, the loop below always breaks on an
                // entry. i0 therefore stays inside the table.
                if (curr >= rates[sampleRateArraySize])
                    return rates[sampleRateArraySize];

                for (i0 = 0; i0 <= sampleRateArraySize; i0++)
                {
                    if (rates[i0] > curr)
                        break;
                }
            }
            else
            {
                if (curr <= rates[0])
                    return rates[0];

                for (i0 = sampleRateArraySize; i0 >= 0; i0--)
                {
                    if (rates[i0] < curr)
                        break;
                }
            }

            return rates[i0];
        }

        /// <summary>
        /// Snaps to the next multiple of stepSize. If the value is already within deadZone of that
        /// multiple, it moves one more step. With step 5 and deadZone 0.01: 12.3 up gives 15, 15 up
        /// gives 20, and 15 down gives 10.
        /// </summary>
        private static double GetNextLinearStep(double currentValue, bool isIncreasing, double stepSize, double deadZone)
        {
            double nextStep;
            if (isIncreasing)
            {
                nextStep = Math.Ceiling(currentValue / stepSize) * stepSize;
                if ((nextStep - currentValue) < deadZone)
                {
                    nextStep += stepSize;
                }
            }
            else
            {
                nextStep = Math.Floor(currentValue / stepSize) * stepSize;
                if ((currentValue - nextStep) < deadZone)
                {
                    nextStep -= stepSize;
                }
            }
            return nextStep;
        }

        /// <summary>
        /// Treats val as a fixed-point number with 31 fractional bits. It drops the bits below
        /// bitDepth and adds or subtracts one unit in that position. For 0.5 at 16 bits: 2^30 plus
        /// 2^16, divided by 2^31, gives 0.500030517578125.
        /// </summary>
        private static double GetNextConstantValue(double val, int bitDepth, bool incr)
        {
            var value = (int)(val * (1 << 16) * (1 << 15));
            var roundedValue = (value >> (32 - bitDepth)) << (32 - bitDepth);

            // The 1.0 makes the 2^31 divisor a double product; as an int product it would overflow
            // to a negative number.
            return (incr ? (roundedValue + (1 << (32 - bitDepth))) : (roundedValue - (1 << (32 - bitDepth)))) / ((1 << 16) * (1.0 * (1 << 15)));
        }

        /// <summary>
        /// Formats dbVal with precision decimals, followed by the text of the first dB unit in the
        /// state unit's family, and passes that text to setting.Add. A unit-conversion failure is
        /// ignored, while any other API error is reported. Only the first dB unit is tried, and
        /// nothing happens if the family has none.
        /// </summary>
        private static void IncrementSettingBydBVal(double dbVal, int precision, IIncrementDoubleSetting setting)
        {
            if (setting == null)
                return;

            foreach (Unit u in UnitServices.GetUnitFamily(setting.StateUnit))
            {
                if (UnitServices.IsDb(u))
                {
                    try
                    {
                        var strVal = string.Format("{0} {1}", dbVal.ToString("F" + precision), UnitServices.GetUnitString(u));
                        setting.Add(strVal);
                    }
                    catch (APException ex)
                    {
                        if (ex.ErrorCode != APError.UnitConversion)
                            ErrorService.ReportError(ex);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// This enum contains the knob curves we know about
        /// </summary>
        public enum KnobType
        {
            /// <summary>
            /// GetKnobType returns Invalid for unmapped units. IncOrDec's switch has no case for
            /// it, so the value is left unchanged.
            /// </summary>
            Invalid = -1,
            Frequency = 0,
            SampleFrequency = 1,
            Amplitude = 2,
            Offset = 3,
            Phase = 4,
            JitterSec = 5,
            JitterUi = 6,
            Time = 7,
            GenericInteger = 8,
            Ohms = 9,
            GenericDouble = 10,
            ConstantValue = 11
        }

        /// <summary>
        /// This function is used to determine the type of knob curve based on it's unit type
        /// </summary>
        /// <param name="baseUnit">The base unit of the setting</param>
        /// <param name="isSampleRate">flag for knobs whose values are tied directly to a sample rate</param>
        /// <returns>a knob curve type</returns>
        public static KnobType GetKnobType(Unit baseUnit, bool isSampleRate)
        {
            switch (baseUnit)
            {
                case Unit.Hertz:
                case Unit.Seconds:
                case Unit.SamplesPerSecond:
                    // isSampleRate only matters for these three units. Seconds, like Hertz, get
                    // the log curve.
                    if (isSampleRate == true)
                        return KnobType.SampleFrequency;

                    return KnobType.Frequency;

                case Unit.Degrees:
                    return KnobType.Phase;

                case Unit.Ratio:
                case Unit.Volts:
                case Unit.Opwr:
                case Unit.Apwr:
                case Unit.VoltsPeakMagnitude:
                case Unit.Fixed:
                case Unit.Lip:
                case Unit.Lbr:
                case Unit.Lv:
                case Unit.Lo:
                    return KnobType.Amplitude;

                case Unit.Fraction:
                    return KnobType.ConstantValue;

                case Unit.Percent:
                case Unit.Ppm:
                case Unit.Bps:
                    return KnobType.Offset;

                case Unit.JitterSeconds:
                    return KnobType.JitterSec;

                case Unit.Ui:
                    return KnobType.JitterUi;

                case Unit.Minutes:
                    return KnobType.Time;

                case Unit.Absolute:
                case Unit.BpsCount:
                    return KnobType.GenericInteger;

                case Unit.Ohms:
                    return KnobType.Ohms;

                case Unit.Temperature:
                    return KnobType.GenericDouble;

                default:
                    return KnobType.Invalid;
            }
        }

        /// <summary>
        /// This function 'turns' a knob, which is either an incrementer or a spinner.
        ///  
        /// </summary>
        /// <param name="isInc">Whether to increment (true) or decrement (false) the current setting.</param>
        /// <param name="baseSetting">The DalleVex.API.ISetting object from the FormattedSpinner or IncrementalSetting</param>
        public static void IncOrDec(bool isInc, ISetting baseSetting)
        {
            // Settings that are not IIncrementDoubleSetting return without any change.
            var setting = (baseSetting as IIncrementDoubleSetting);
            var sigSetup = OmManager.Instance.ActiveSignalPath.SignalPathSetup;
            var ot = sigSetup.OutputConnector.Value;

            if (setting == null)
                return;

            // Get the format string - we need this to determine what step size to use, and number of decimals
            var fmt = SIFormatStringRecord.ParseFormatString(UnitServices.GetFormatText(setting.StateUnit));
            // The dead zone is one unit of the last displayed digit; for example, 3 digits give
            // 0.001. A value that close to a grid point counts as being on it.
            var deadZone = Math.Pow(10, fmt.Digits * -1);

            try
            {
                var currVal = setting.GetValue(UnitServices.GetUnitString(setting.StateUnit));
                // An explicit increment amount takes priority over every unit-based curve.
                if (setting.IncrementAmount != null)
                {
                    setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, setting.IncrementAmount.Value,
                        deadZone));
                    return;
                }

                // Get the type of knob we should use
                var knobType = GetKnobType(UnitServices.GetBaseUnit(setting.StateUnit), setting.IsSampleRate);
                switch (knobType)
                {
                    case KnobType.Frequency:
                    case KnobType.Ohms:
                        // If the current value is 0, we can't use a log step - leave it at 0
                        setting.SetValueInBaseUnit(currVal == 0 ? 0 : GetNextISOStep(currVal, isInc));
                        break;

                    case KnobType.SampleFrequency:
                        // Special case for HDMI
                        if (ot == OutputConnectorType.HDMI)
                        {
                            // The HDMI output supplies its own rate table in place of the built-in
                            // one, and it must be in ascending order.
                            setting.SetValueInBaseUnit(GetNextSampleRate(currVal, isInc, OmManager.Instance.ActiveSignalPath.SignalPathSetup.HdmiOutput.GetRateTable));
                        }
                        else
                        {
                            setting.SetValueInBaseUnit(GetNextSampleRate(currVal, isInc));
                        }
                        break;

                    case KnobType.Amplitude:
                        // Check to see if this is a log unit - we'll increment it by 1dB, otherwise ISO
                        if (setting.IsLogUnit)
                        {
                            // Log units move by whole decibels, written with 0 decimals, through
                            // the setting's Add.
                            IncrementSettingBydBVal(isInc ? 1 : -1, 0, setting);
                        }
                        else
                        {
                            double amt;
                            // If the value is 0..
                            if (currVal == 0)
                            {
                                // A log step cannot start from 0. Increasing therefore jumps to
                                // 1e-9 so that later ISO steps have a decade to work in, while
                                // decreasing stays at 0.
                                amt = isInc ? 1e-9 : 0;
                            }
                            else
                            {
                                amt = GetNextISOStep(currVal, isInc);
                            }
                            setting.SetValueInBaseUnit(amt);
                        }
                        break;

                    case KnobType.Offset:
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, OFFSET_STEP, deadZone));
                        break;

                    case KnobType.Phase:
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, PHASE_STEP, deadZone));
                        break;

                    case KnobType.JitterSec:
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, JITTER_SEC_STEP, deadZone));
                        break;

                    case KnobType.JitterUi:
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, JITTER_UI_STEP, deadZone));
                        break;

                    case KnobType.Time:
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, TIME_STEP, deadZone));
                        break;

                    case KnobType.GenericInteger:
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, 1, deadZone));
                        break;

                    case KnobType.GenericDouble:
                        // The step equals the dead zone, so a value already on the display grid
                        // moves by exactly one displayed digit.
                        setting.SetValueInBaseUnit(GetNextLinearStep(currVal, isInc, Math.Pow(10, fmt.Digits * -1), deadZone));
                        break;

                    case KnobType.ConstantValue:
                        double newVal;
                        // When the setting's own unit is Fraction, steps follow the digital output
                        // bit depth. Otherwise it steps by ten display units; for example, 4
                        // digits give a step of 0.001.
                        if (((DoubleSetting)setting).Unit == Unit.Fraction)
                        {
                            newVal = GetNextConstantValue(currVal, sigSetup.DigitalOutputBitDepth.Value, isInc);
                        }
                        else
                        {
                            newVal = GetNextLinearStep(currVal, isInc, deadZone * 10, deadZone);
                        }
                        setting.SetValueInBaseUnit(newVal);
                        break;

                    default: // knob types we don't handle specially are left unchanged
                        break;
                }
            }
            catch (APException ex)
            {
                // Any API exception from reading, computing or writing the value is reported here
                // rather than thrown to the caller.
                ErrorService.ReportError(ex);
            }
        }
    }
}
