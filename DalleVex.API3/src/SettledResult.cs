using System.Linq;
using System.Runtime.InteropServices;

using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// This interface exposes the results from a sequence step.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SettledResult
    {
        /// <summary>
        /// The result is read-only; every member only reads from the wrapped result.
        /// </summary>
        internal DalleVex.API.ISettledResult Instance { get; }

        internal SettledResult(DalleVex.API.ISettledResult instance)
        {
            Instance = instance;
        }
        /// <summary>
        /// Identifies the Input that produced the results.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return (TelviRixInputSelection)Instance.Input;
            }
        }
        /// <summary>
        /// Gets the settling meter type.
        /// </summary>
        public SettlingMeterType MeterType
        {
            get
            {
                return (SettlingMeterType)Instance.MeterType;
            }
        }
        /// <summary>
        /// Gets a value indicating if any of the data collection timed out.
        /// </summary>
        public bool AnyTimedOut
        {
            get
            {
                return Instance.AnyTimedOut;
            }
        }
        /// <summary>
        /// Returns a value indicating if the specified channel timed out.
        /// </summary>
        /// <param name="ch">The zero based channel index.</param>
        /// <returns>True if the channel timed out. false otherwise.</returns>
        public bool TimedOutOnChannel(int ch)
        {
            // ch is zero-based, and no range check is made here.
            return Instance.TimedOutOnChannel(ch);
        }
        /// <summary>
        /// Returns an array of results converted to the specified unit.
        /// </summary>
        /// <param name="unit">The unit.</param>
        /// <returns>An array of results converted to the specified unit.</returns>
        public double[] GetValues(string unit)
        {
            // The unit string is passed on as given; how an unknown unit is handled is left to the
            // wrapped result.
            return Instance.GetValues(unit);
        }
    }
}
