/*
 * Read-only view of one meter result: a value per channel through either indexer, its name, type
 * and unit, text forms, and conversion to other units. It also carries the state of the upper and
 * lower limits.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace DalleVex.API
{
    public interface IMeterValues : IEnumerable
    {
        int Count { get; }
        string[] ChannelNames { get; }
        /// <summary>
        /// There are two indexers, one taking an InputChannelIndex and one taking a plain int
        /// channel.
        /// </summary>
        double this[InputChannelIndex channel] { get; }
        double this[int channel] { get; }
        string Unit { get; }
        string[] UnitList { get; }
        string[] Text { get; }
        string[] TextWithReferenceValue { get; }
        MeasurementResultType Type { get; }
        string Name { get; }
        double[] GetValues(string Unit);
        string[] GetText(string Unit);
        string[] GetAllUnitConvertedText(InputChannelIndex channel);
        string[] GetAllUnitConvertedText(int channel);
        /// <summary>
        /// Each limit comes as a group of three: an enabled flag, a pass flag and the limit values
        /// per channel.
        /// </summary>
        bool UpperLimitEnabled { get; }
        bool PassedUpperLimitCheck { get; }
        double[] UpperLimitValues { get; }
        bool LowerLimitEnabled { get; }
        bool PassedLowerLimitCheck { get; }
        double[] LowerLimitValues { get; }
    }
}
