/*
 * Wraps an IMeterLimits for COM, exposing its upper and lower MeterLimit children, the
 * first-channel tracking flag and Clear.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MeterLimits
    {
        internal IMeterLimits Instance { get; }
        internal MeterLimits(IMeterLimits instance)
        {
            Instance = instance;
        }

        public bool TrackFirstChannel { get { return Instance.TrackFirstChannel; } set { Instance.TrackFirstChannel = value; } }

        /// <summary>
        /// A new MeterLimit wrapper is made on every read of Upper or Lower.
        /// </summary>
        public MeterLimit Upper { get { return new MeterLimit(Instance.Upper); } }

        public MeterLimit Lower { get { return new MeterLimit(Instance.Lower); } }

        public void Clear() { Instance.Clear(); }
    }

}
