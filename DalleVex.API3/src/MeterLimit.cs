/*
 * Wraps one IMeterLimit for COM, forwarding the enable state, pass/fail results and per-channel
 * limit values and text straight to it. Channels are named either by InputChannelIndex, cast by
 * numeric value, or by plain int. Value and text calls take an optional unit string, which is
 * passed through as given.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterLimit
    {
        internal IMeterLimit Instance { get; }
        internal MeterLimit(IMeterLimit instance)
        {
            Instance = instance;
        }

        public bool PassedLimitCheck { get { return Instance.PassedLimitCheck; } }

        public bool Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }

        public int Count { get { return Instance.Count; } }

        public double[] GetValues() { return Instance.GetValues(); }

        public double[] GetValues(string unit) { return Instance.GetValues(unit); }

        public double GetValue(InputChannelIndex ch, string unit) { return Instance.GetValue((DalleVex.API.InputChannelIndex)ch, unit); }

        public double GetValue(int ch, string unit) { return Instance.GetValue(ch, unit); }

        /// <summary>
        /// The unit string is passed along with the limit. The two-argument overloads below omit it
        /// and leave the unit to the inner object.
        /// </summary>
        public void SetValue(InputChannelIndex ch, double limit, string unit) { Instance.SetValue((DalleVex.API.InputChannelIndex)ch, limit, unit); }

        public void SetValue(int ch, double limit, string unit) { Instance.SetValue(ch, limit, unit); }

        public void SetValue(InputChannelIndex ch, double limit) { Instance.SetValue((DalleVex.API.InputChannelIndex)ch, limit); }

        public void SetValue(int ch, double limit) { Instance.SetValue(ch, limit); }

        public string[] GetText() { return Instance.GetText(); }

        public string[] GetText(string unit) { return Instance.GetText(unit); }

        public string GetText(InputChannelIndex ch, string unit) { return Instance.GetText((DalleVex.API.InputChannelIndex)ch, unit); }

        public string GetText(int ch, string unit) { return Instance.GetText(ch, unit); }

        /// <summary>
        /// Only an InputChannelIndex overload exists for the per-channel check, so an int channel
        /// has to be cast to that enum first.
        /// </summary>
        public bool PassedLimitCheckOnChannel(InputChannelIndex ch) { return Instance.PassedLimitCheckOnChannel((DalleVex.API.InputChannelIndex)ch); }

        public void Clear() { Instance.Clear(); }
    }

}
