using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using Invoker = DalleVex.Common.InvokeServices;

namespace DalleVex.FenmeVio.UserModel.Data
{
    /// <summary>
    /// Represents a meter value from an TelviRix meter measurement.
    /// This class allows easy conversion of the meter values into different requested units.
    /// </summary>
    public class MeterValues : MarshalByRefObject, IMeterValues, IEnumerable
    {
        /// <summary>
        /// A value is stored in dataUnit and converted to displayUnit for display and limit text.
        /// </summary>
        private Core.Unit dataUnit;
        private Core.Unit displayUnit;
        private readonly MeasurementResultType type;
        private double[] dataValues;
        private double[] displayValues;
        private string[] text;
        private string[] textWithRef;
        private string displayUnitString;
        private string[] unitList;
        private int decimalPrecision;
        private readonly string name;
        private bool upperLimitEnabled;
        private bool[] passedUpperLimit;
        private bool lowerLimitEnabled;
        private bool[] passedLowerLimit;
        private double[] upperLimit;
        private double[] lowerLimit;
        private Core.ReferencedValues unitReferences;
        internal string[] readingNames { get; private set; }
        internal List<double[]> extraValues { get; private set; }
        public string[] ChannelNames { get; private set; }

        /// <summary>
        /// Takes a snapshot of the result. Later changes are seen only through UpdateValues.
        /// </summary>
        internal MeterValues(Results.MeterResult meas)
        {
            this.type = meas.ViewType;
            this.name = meas.Name;
            UpdateValues(meas);
        }

        /// <summary>
        /// Rebuilds every field from the result. Value and text arrays are reused when the channel
        /// count is unchanged.
        /// </summary>
        internal void UpdateValues(Results.MeterResult meas)
        {
            unitReferences = meas.SetupContext.UnitReferences.Value;
            var names = new List<string>(meas.ReadingColumnNames);
            readingNames = names.ToArray();
            var data = meas.Data;
            extraValues = new List<double[]>();
            if (data?.ExtraArgs != null)
            {
                if (data.ExtraArgs is double[] extra)
                {
                    // Only a double[] is kept, as a single extra reading, and it is cloned so
                    // later changes to the result are not seen here.
                    extraValues.Add(((double[])extra.Clone()));
                }
            }
            lowerLimitEnabled = meas.LowerLimit.Enabled;
            upperLimitEnabled = meas.UpperLimit.Enabled;
            decimalPrecision = meas.DecimalPrecision;
            displayUnit = meas.InternalUnit;
            displayUnitString = Core.UnitServices.GetUnitString(displayUnit);
            unitList = Core.UnitServices.GetUnitFamilyStrings(displayUnit);
            // Limits and channel names use the measurement's channel count. When data is present
            // its length takes over for the values, so the two lengths can differ.
            var channelCount = meas.ChannelCount;
            passedLowerLimit = new bool[channelCount];
            passedUpperLimit = new bool[channelCount];
            upperLimit = new double[channelCount];
            lowerLimit = new double[channelCount];
            ChannelNames = new string[channelCount];
            for (var index = 0; index < channelCount; index++)
            {
                upperLimit[index] = meas.UpperLimit.GetValue(index);
                passedUpperLimit[index] = meas.UpperLimit.PassedLimitCheckOnChannel(index);
                lowerLimit[index] = meas.LowerLimit.GetValue(index);
                passedLowerLimit[index] = meas.LowerLimit.PassedLimitCheckOnChannel(index);
                ChannelNames[index] = meas.GetInputChannelName(index);
            }

            if (data != null)
            {
                channelCount = data.Length;
                dataUnit = data.Unit;
                if (dataValues == null || dataValues.Length != channelCount)
                {
                    dataValues = new double[channelCount];
                }

                for (var i = 0; i < dataValues.Length; i++)
                {
                    dataValues[i] = data[i];
                }

                // When the units match, displayValues is the same array as dataValues. Conversion
                // happens once, here.
                displayValues = (dataUnit == displayUnit) ? dataValues : Core.UnitServices.GetNewDoubleArray(unitReferences, dataValues, dataUnit, displayUnit);

                if (text == null || text.Length != channelCount)
                {
                    text = new string[channelCount];
                }

                // Reference text is checked only while needed. If channel 0's reference text
                // equals its plain text, every channel is taken to have no reference info, and
                // textWithRef shares the text array.
                bool checkRefStr = true;
                for (var i = 0; i < dataValues.Length; i++)
                {
                    text[i] = (decimalPrecision == -1) ? Core.UnitServices.GetString(unitReferences, dataValues[i], dataUnit, displayUnit) : Core.UnitServices.GetString(unitReferences, dataValues[i], dataUnit, displayUnit, decimalPrecision);

                    if (checkRefStr)
                    {
                        var refStr = (decimalPrecision == -1) ? Core.UnitServices.GetStringWithRefInfoIfAny(unitReferences, dataValues[i], dataUnit, displayUnit) : Core.UnitServices.GetStringWithRefInfoIfAny(unitReferences, dataValues[i], dataUnit, displayUnit, decimalPrecision);

                        if (i == 0 && (refStr.CompareTo(text[i]) == 0))
                        {
                            checkRefStr = false;
                            textWithRef = text;
                        }
                        else
                        {
                            // A new array is made when textWithRef still points at text, so
                            // writing reference strings cannot overwrite the plain text.
                            if (textWithRef == null || textWithRef == text || textWithRef.Length != channelCount)
                            {
                                textWithRef = new string[channelCount];
                            }
                            textWithRef[i] = refStr;
                        }
                    }
                }
            }
            else
            {
                // With no data, every channel reads NaN in the display unit, and both text arrays
                // share one array.
                this.dataUnit = this.displayUnit;
                this.dataValues = Core.CoreUtils.ToArray(double.NaN, channelCount);
                this.displayValues = this.dataValues;

                if (text == null || text.Length != channelCount)
                {
                    text = new string[channelCount];
                }

                for (var i = 0; i < dataValues.Length; i++)
                {
                    text[i] = Core.UnitServices.GetString(unitReferences, dataValues[i], this.dataUnit, this.displayUnit);
                }
                textWithRef = text;
            }
        }

        /// <summary>
        /// Gets the number of channels in the measurement the meter value belongs to.
        /// </summary>
        public int Count => displayValues?.Length ?? 0;

        /// <summary>
        /// Gets the value of a specific channel in the defined data unit in the analyzer measurement.
        /// </summary>
        /// <remarks>The value will be converted accordingly if the original settings in the TelviRix project are different.</remarks>
        /// <param name="channel">Input channel index.</param>
        /// <returns>Value converted into the defined data unit in the analyzer measurement.</returns>
        public double this[InputChannelIndex channel] => this[(int)channel];

        /// <summary>
        /// Gets the value of a specific channel in the defined data unit in the analyzer measurement.
        /// </summary>
        /// <remarks>The value will be converted accordingly if the original settings in the TelviRix project are different.</remarks>
        /// <param name="channel">Zero-based array index of desired measurement channel.</param>
        public double this[int channel] => Invoker.DoInvoke(() =>
        {
            // Throws if the index is outside the display values.
            UserModelUtils.CheckRange(channel, Count);
            return displayValues[channel];
        });

        /// <summary>
        /// Gets the internal unit that each value represents.
        /// </summary>
        public string Unit => (string)displayUnitString.Clone();

        /// <summary>
        /// Gets all possible units that each value can represent.
        /// </summary>
        public string[] UnitList => (string[])unitList.Clone();

        /// <summary>
        /// Gets all values in a list with internal unit.
        /// </summary>
        public string[] Text => (string[])text.Clone();

        /// <summary>
        /// Gets all values in a list with internal unit including applicable reference level units (e.g. dBr)
        /// </summary>
        public string[] TextWithReferenceValue => (string[])textWithRef.Clone();

        /// <summary>
        /// Gets the type of the measurement result.
        /// </summary>
        public MeasurementResultType Type => type;

        /// <summary>
        /// Gets the name of the meter value.
        /// </summary>
        /// <remarks>Meter values with different names may implicitly represent different measurement results.</remarks>
        public string Name => (string)name.Clone();

        /// <summary>
        /// Converts into the unit whose string matches, ignoring case, within dataUnit's family. A
        /// null input gives null. An unknown unit throws InvalidUnit.
        /// </summary>
        private static double[] GetValues(double[] values, string requestedUnitStr, string displayUnitString, Core.Unit dataUnit, Core.IReferencedValues unitReferences)
        {
            if (values == null)
            {
                return null;
            }

            var units = Core.UnitServices.GetUnitFamily(dataUnit);
            foreach (var unit in units)
            {
                if (string.Compare(requestedUnitStr, Core.UnitServices.GetUnitString(unit), true) == 0)
                {
                    return Core.UnitServices.GetNewDoubleArray(unitReferences, values, dataUnit, unit);
                }
            }
            throw Core.CoreExceptionExtensions.MakeException(Core.CoreError.InvalidUnit, requestedUnitStr).ToAPException();
        }

        /// <summary>
        /// Gets the value in an <c>array</c> converted to be in the requested data unit.
        /// </summary>
        /// <param name="requestedUnitStr">A string representing the data unit that the <c>return value</c> is expected to be in.</param>
        /// <returns>An <c>array</c> of values in the given data unit.</returns>
        /// <exception cref="ArgumentException">Argument contains invalidated string</exception>
        public double[] GetValues(string requestedUnitStr)
        {
            // no need for conversion
            if (requestedUnitStr == displayUnitString) { return displayValues; }
            // The conversion starts from the raw data, not from the display values.
            return GetValues(dataValues, requestedUnitStr, displayUnitString, dataUnit, unitReferences);
        }

        /// <summary>
        /// Gets the number of extra readings.
        /// </summary>
        public int ExtraReadingsCount => extraValues.Count;

        /// <summary>
        /// Gets extra value in an <c>array</c> converted to be in the requested data unit.
        /// </summary>
        /// <param name="index">Specifies which of the extra readings to retrieve.</param>
        /// <param name="requestedUnitStr">A string representing the data unit that the <c>return value</c> is expected to be in.</param>
        /// <returns>An <c>array</c> of values in the given data unit.</returns>
        /// <exception cref="ArgumentException">Argument contains invalidated string</exception>
        public double[] GetExtraValues(int index, string requestedUnitStr) =>
            GetValues(index < extraValues.Count ? extraValues[index] : null, requestedUnitStr, displayUnitString, dataUnit, unitReferences) ?? Core.CoreUtils.ToArray(double.NaN, Count);

        /// <summary>
        /// Gets extra meter values converted such that the text representation contains a number and a unit expression.
        /// </summary>
        /// <param name="index">Specifies which of the extra readings to retrieve.</param>
        /// <param name="requestedUnitStr">Text representation of the requested unit.</param>
        /// <param name="includeUnit">Whether to include the unit in the output or not.</param>
        /// <param name="isDeviation">Whether the returned meter value describes a deviation from a reference rather than an absolute value.</param>
        /// <returns>The converted meter values.</returns>
        /// <exception cref="ArgumentException">Argument contains invalidated string</exception>
        public string[] GetExtraValuesText(int index, string requestedUnitStr, bool includeUnit, bool isDeviation)
        {
            // An index out of range gives NaN text in the display unit for every channel, without
            // checking the requested unit.
            if (index >= 0 && index < extraValues.Count)
            {
                return GetText(extraValues[index], requestedUnitStr, includeUnit, dataUnit, unitReferences, decimalPrecision, isDeviation);
            }
            else
            {
                return Core.CoreUtils.ToArray(Core.UnitServices.GetString(unitReferences, double.NaN, dataUnit, displayUnit), Count);
            }
        }

        /// <summary>
        /// Deviation formatting takes precedence over includeUnit. A precision of -1 means the
        /// library's default formatting.
        /// </summary>
        private static string[] GetText(double[] values, string requestedUnitStr, bool includeUnit, Core.Unit dataUnit, Core.IReferencedValues unitReferences, int decimalPrecision, bool isDeviation)
        {
            if (values == null)
            {
                return null;
            }
            var val = new string[values.Length];

            var units = Core.UnitServices.GetUnitFamily(dataUnit);
            foreach (var unit in units)
            {
                if (string.Compare(requestedUnitStr, Core.UnitServices.GetUnitString(unit), true) == 0)
                {
                    for (var i = 0; i < values.Length; i++)
                    {
                        if (isDeviation)
                        {
                            val[i] = decimalPrecision == -1 ? Core.UnitServices.GetDeviationString(unitReferences, values[i], dataUnit, unit, includeUnit)
                                                            : Core.UnitServices.GetDeviationString(unitReferences, values[i], dataUnit, unit, includeUnit, decimalPrecision);
                        }
                        else if (includeUnit)
                        {
                            val[i] = decimalPrecision == -1 ? Core.UnitServices.GetString(unitReferences, values[i], dataUnit, unit)
                                                            : Core.UnitServices.GetString(unitReferences, values[i], dataUnit, unit, decimalPrecision);
                        }
                        else
                        {
                            val[i] = decimalPrecision == -1 ? Core.UnitServices.GetStringWithoutUnit(unitReferences, values[i], dataUnit, unit)
                                                            : Core.UnitServices.GetStringWithoutUnit(unitReferences, values[i], dataUnit, unit, decimalPrecision);
                        }
                    }
                    return val;
                }
            }
            throw Core.CoreExceptionExtensions.MakeException(Core.CoreError.InvalidUnit, requestedUnitStr).ToAPException();
        }

        private string[] GetText(string requestedUnitStr, bool includeUnit)
        {
            // A shortcut returns the cached array itself, not a copy, so callers can change the
            // cached text.
            if (requestedUnitStr == displayUnitString && includeUnit)
            {
                return text;
            }
            // The "----" fallback applies only when there are no data values.
            return GetText(dataValues, requestedUnitStr, includeUnit, dataUnit, this.unitReferences, decimalPrecision, false) ?? Enumerable.Repeat("----", Count).ToArray();
        }

        /// <summary>
        /// Gets values converted such that the text representation contains a number and a unit expression.
        /// </summary>
        /// <param name="requestedUnitStr">Text representation of the requested unit.</param>
        /// <returns>The converted meter values.</returns>
        /// <exception cref="ArgumentException">Argument contains invalidated string</exception>
        public string[] GetText(string requestedUnitStr) => GetText(requestedUnitStr, true);

        /// <summary>
        /// Gets values converted such that the text representation does not contain any unit expressions.
        /// </summary>
        /// <param name="requestedUnitStr">Text representation of the requested unit.</param>
        /// <returns>The converted meter values.</returns>
        /// <exception cref="ArgumentException">Argument contains invalidated string</exception>
        public string[] GetTextWithoutUnit(string requestedUnitStr) => GetText(requestedUnitStr, false);

        /// <summary>
        /// Gets meter value for a specific channel in all unit families. Values are associated with units in case of multiple unit families are available.
        /// </summary>
        /// <param name="channel">Input channel index.</param>
        public string[] GetAllUnitConvertedText(InputChannelIndex channel) => GetAllUnitConvertedText((int)channel);

        /// <summary>
        /// Returns null rather than throwing when there is no data or the channel is out of range.
        /// </summary>
        public string[] GetAllUnitConvertedText(int channel)
        {
            if (dataValues == null)
            {
                return null;
            }
            if (channel < 0 || channel > (dataValues.Length - 1))
            {
                return null;
            }
            return GetAllUnitConvertedText(dataValues[channel], dataUnit, unitReferences, decimalPrecision);
        }

        /// <summary>
        /// Gives one string per unit in the family, in the order the family is listed.
        /// </summary>
        public static string[] GetAllUnitConvertedText(double val, Core.Unit unit, Core.IReferencedValues unitRefs, int decimalPrecision = -1)
        {
            var units = Core.UnitServices.GetUnitFamily(unit);
            var unitVals = new string[units.Count];
            for (int i = 0; i < units.Count; i++)
            {
                var u = units[i];
                unitVals[i] = (decimalPrecision == -1) ? Core.UnitServices.GetString(unitRefs, val, unit, u) : Core.UnitServices.GetString(unitRefs, val, unit, u, decimalPrecision);
            }
            return unitVals;
        }

        /// <summary>
        /// Gets a value indicating whether the upper limit check result is enabled with user defined upper limit value.  
        /// </summary>
        public bool UpperLimitEnabled => upperLimitEnabled;

        /// <summary>
        /// Gets a value indicating whether all of the channels passed the upper limit check.
        /// </summary>
        public bool PassedUpperLimitCheck
        {
            get
            {
                // With no channels this returns true.
                for (var i = 0; i < passedUpperLimit.Length; i++)
                {
                    if (!passedUpperLimit[i]) { return false; }
                }
                return true;
            }
        }

        /// <summary>
        /// Gets values indicating upper limit check result. 
        /// </summary>
        /// <remarks>This property is not a limit check status of whole measurement.
        /// For overall measurement result, use the <see cref="IMeterValues.PassedUpperLimitCheck"/> property.</remarks>
        public bool[] PassedUpperLimitOnChannels => (bool[])passedUpperLimit.Clone();

        /// <summary>
        /// Gets user defined upper limit values.
        /// </summary>
        public double[] UpperLimitValues => (double[])upperLimit.Clone();

        /// <summary>
        /// Gets user defined upper limit values converted such that the text representation contains a number and unit expression.
        /// </summary>
        /// <remarks>This property serves unit strings that is same with <see cref="IMeterValues.Unit"/> property.</remarks>
        public string[] UpperLimitText
        {
            get
            {
                var val = new string[upperLimit.Length];
                // The loop runs over the limit values, which follow the measurement's channel count.
                for (var i = 0; i < upperLimit.Length; i++)
                {
                    // Limits are stored in the display unit, so no conversion happens here.
                    val[i] = Core.UnitServices.GetString(unitReferences, upperLimit[i], displayUnit, displayUnit);
                }
                return val;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the lower limit check result is enabled with user defined lower limit value.  
        /// </summary>
        public bool LowerLimitEnabled => lowerLimitEnabled;

        /// <summary>
        /// Gets a value indicating whether all of the channels passed the lower limit check.
        /// </summary>
        public bool PassedLowerLimitCheck
        {
            get
            {
                // With no channels this returns true.
                for (var i = 0; i < passedLowerLimit.Length; i++)
                {
                    if (!passedLowerLimit[i]) { return false; }
                }
                return true;
            }
        }

        /// <summary>
        /// Gets values indicating lower limit check result. 
        /// </summary>
        /// <remarks>This property is not a limit check status of whole measurement.
        /// For overall measurement result, use the <see cref="IMeterValues.PassedLowerLimitCheck"/> property.</remarks>
        public bool[] PassedLowerLimitOnChannels => (bool[])passedLowerLimit.Clone();

        /// <summary>
        /// Gets user defined lower limit values.
        /// </summary>
        public double[] LowerLimitValues => (double[])lowerLimit.Clone();

        /// <summary>
        /// Gets user defined lower limit values converted such that the text representation contains a number and unit expression.
        /// </summary>
        /// <remarks>This property serves unit strings that is same with <see cref="IMeterValues.Unit"/> property.</remarks>
        public string[] LowerLimitText
        {
            get
            {
                var val = new string[lowerLimit.Length];
                // Same length rule as UpperLimitText.
                for (var i = 0; i < lowerLimit.Length; i++)
                {
                    val[i] = Core.UnitServices.GetString(unitReferences, lowerLimit[i], displayUnit, displayUnit);
                }
                return val;
            }
        }

        /// <summary>
        /// Gets an enumerator that iterates through the <see cref="MeterValues"/>.
        /// </summary>
        public IEnumerator GetEnumerator() => new Enumerator(this);

        /// <summary>
        /// Yields channel values in the display unit as boxed doubles.
        /// </summary>
        private class Enumerator : TelviRixEnumerator
        {
            private readonly MeterValues collection;
            private int index = -1;

            public Enumerator(MeterValues collection) : base(collection.Count) { this.collection = collection; }

            protected override int Count => collection.Count;

            protected override void ResetInternal() => index = -1;

            public override object Current
                => (index >= 0 && index < collection.Count) ? (object)collection[index] : throw new InvalidOperationException();

            protected override bool MoveNextInternal() => (++index < collection.Count);
        }
    }
}
