/*
 * Holds imported X/Y data per input channel as OmDataArray entries, with both axes tied to units
 * resolved once in the constructor. SetChannelData checks the arrays against those units and grows
 * the channel list as needed. The getters read channels back by index, and GetData packages every
 * stored channel into an OmDataChannelCollection.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel
{
    internal class XYImportData : MarshalByRefObject, IXYImportData
    {
        /// <summary>
        /// Units resolved from the caller's strings; they drive the negative-value checks and go
        /// into the collection built by GetData.
        /// </summary>
        private readonly Unit baseXUnit;
        private readonly Unit baseYUnit;
        public readonly MeasurementResultType ResultType;

        private readonly List<OmDataArray> dataArrays = new List<OmDataArray>();

        public XYImportData(MeasurementResultType resultType, string xUnitStr, Unit xUnitFamily, string yUnitStr,
            Unit yUnitFamily)
        {
            ResultType = resultType;
            // Each unit string is resolved once against its family; XUnit and YUnit later turn
            // these stored units back into strings.
            baseXUnit = UnitServices.GetUnitFromStringExact(xUnitStr, xUnitFamily, true);
            baseYUnit = UnitServices.GetUnitFromStringExact(yUnitStr, yUnitFamily, true);
        }

        public string XUnit => UnitServices.GetUnitString(baseXUnit);

        public string YUnit => UnitServices.GetUnitString(baseYUnit);

        public int ChannelCount => InvokeServices.DoInvoke(() => dataArrays.Count);

        /// <summary>
        /// The enum index is cast to int and routed through the interface to the int overload.
        /// </summary>
        public void SetChannelData(InputChannelIndex ch, double[] xValues, double[] yValues)
        {
            ((IXYImportData)this).SetChannelData((int)ch, xValues, yValues);
        }

        private static void ValidateValues(IEnumerable<double> vals, Unit unit)
        {
            // Whether negatives are allowed depends only on the unit, so it is asked once before
            // the loop. The first negative value, e.g. -0.5, in a unit that forbids them throws.
            bool negativeAllowed = UnitServices.IsNegativeAllowed(unit);
            foreach (var val in vals)
            {
                if (!negativeAllowed && val < 0.0)
                {
                    throw CoreError.ErrorTelviRixGraphBadValue.MakeException().ToAPException();
                }
            }
        }

        public void SetChannelData(int ch, double[] xValues, double[] yValues)
        {
            InvokeServices.DoInvoke(() =>
            {
                if (xValues == null || yValues == null)
                {
                    throw APError.InvalidData.MakeException();
                }

                // Both arrays are checked before the channel index, so a bad value is reported
                // ahead of a bad index, and nothing is stored if any check fails.
                ValidateValues(xValues, baseXUnit);
                ValidateValues(yValues, baseYUnit);

                UserModelUtils.CheckRange(ch, 16);
                // Pads with empty arrays up to the requested index: with 0 channels and ch 2,
                // three entries are added and entry 2 is then replaced, leaving channels 0 and 1
                // empty.
                while (ch > dataArrays.Count - 1)
                {
                    dataArrays.Add(OmDataArray.Empty);
                }

                dataArrays[ch] = new OmDataArray(xValues, yValues);
            });
        }

        public double[] GetXValues(InputChannelIndex ch)
        {
            return ((IXYImportData)this).GetXValues((int)ch);
        }

        public double[] GetXValues(int ch)
        {
            return (double[])InvokeServices.DoInvoke(() =>
            {
                // Reads are bounded by ChannelCount, so a padded channel returns what
                // OmDataArray.Empty holds rather than failing the range check.
                UserModelUtils.CheckRange(ch, ((IXYImportData)this).ChannelCount);

                return dataArrays[ch].XValues;
            });
        }

        public double[] GetYValues(InputChannelIndex ch)
        {
            return ((IXYImportData)this).GetYValues((int)ch);
        }

        public double[] GetYValues(int ch)
        {
            return (double[])InvokeServices.DoInvoke(() =>
            {
                UserModelUtils.CheckRange(ch, ((IXYImportData)this).ChannelCount);

                return dataArrays[ch].YValues;
            });
        }

        /// <summary>
        /// Returns the data array from this object.
        /// </summary>
        public OmDataChannelCollection GetData()
        {
            // Every stored channel, padded ones included, is copied into a new array, and the
            // collection is stamped with the current local time.
            return new OmDataChannelCollection(
                null,
                1,
                dataArrays.ToArray(),
                baseXUnit,
                baseYUnit,
                DataType.RealTime,
                DateTime.Now,
                double.NaN,
                false);
        }
    }
}
