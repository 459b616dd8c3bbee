/*
 * Wraps an IMeterValues for COM, exposing per-channel values, their text, units, result type and
 * upper and lower limit state. Values are read by channel through two indexers, or as arrays,
 * optionally in another unit named by string. Enumeration is handed to the inner object.
 */
using DalleVex.API;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterValues : IEnumerable
    {
        internal IMeterValues Instance { get; }
        internal MeterValues(IMeterValues instance)
        {
            Instance = instance;
        }

        public int Count { get { return Instance.Count; } }

        public string[] ChannelNames { get { return Instance.ChannelNames; } }

        /// <summary>
        /// The enum indexer casts the channel by numeric value to the inner enum indexer. The int
        /// indexer below uses the inner int indexer instead.
        /// </summary>
        public double this[InputChannelIndex index] { get { return Instance[(DalleVex.API.InputChannelIndex)index]; } }

        public double this[int index] { get { return Instance[index]; } }

        public string Unit { get { return Instance.Unit; } }

        public string[] UnitList { get { return Instance.UnitList; } }

        public string[] Text { get { return Instance.Text; } }

        public string[] TextWithReferenceValue { get { return Instance.TextWithReferenceValue; } }

        public MeasurementResultTypeEnum Type { get { return Instance.Type.ToEnum(); } }

        public string Name { get { return Instance.Name; } }

        public bool UpperLimitEnabled { get { return Instance.UpperLimitEnabled; } }

        public bool PassedUpperLimitCheck { get { return Instance.PassedUpperLimitCheck; } }

        public double[] UpperLimitValues { get { return Instance.UpperLimitValues; } }

        public bool LowerLimitEnabled { get { return Instance.LowerLimitEnabled; } }

        public bool PassedLowerLimitCheck { get { return Instance.PassedLowerLimitCheck; } }

        public double[] LowerLimitValues { get { return Instance.LowerLimitValues; } }

        public double[] GetValues(string Unit) { return Instance.GetValues(Unit); }

        public string[] GetText(string Unit) { return Instance.GetText(Unit); }

        public string[] GetAllUnitConvertedText(InputChannelIndex channel) { return Instance.GetAllUnitConvertedText((DalleVex.API.InputChannelIndex)channel); }

        public string[] GetAllUnitConvertedText(int channel) { return Instance.GetAllUnitConvertedText(channel); }

        /// <summary>
        /// Returns the inner object's own enumerator, reached through IEnumerable. Items come out
        /// as the inner collection yields them, not through the indexers above.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { return ((IEnumerable)Instance).GetEnumerator(); }
    }

}
