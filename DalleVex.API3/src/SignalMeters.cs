/*
 * Wraps a per-input meter object for COM, forwarding the level, ThdN and frequency readings and
 * their unit strings to Instance. Each meter read returns a new MeterValues wrapper, and Input
 * casts Instance to IPerInputSignalMonitor at call time.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SignalMeters
    {
        internal DalleVex.API.ISignalMeters Instance { get; private set; }

        internal SignalMeters(DalleVex.API.ISignalMeters instance)
        {
            this.Instance = instance;
        }

        public DalleVex.API3.MeterValues LevelMeter { get { return new DalleVex.API3.MeterValues(Instance.LevelMeter); } }
        /// <summary>
        /// The unit strings pass through unchanged, and no validation is done in this wrapper.
        /// </summary>
        public string LevelMeterUnit { get { return Instance.LevelMeterUnit; } set { Instance.LevelMeterUnit = value; } }
        public DalleVex.API3.MeterValues ThdNMeter { get { return new DalleVex.API3.MeterValues(Instance.ThdNMeter); } }
        public string ThdNMeterUnit { get { return Instance.ThdNMeterUnit; } set { Instance.ThdNMeterUnit = value; } }
        public DalleVex.API3.MeterValues FrequencyMeter { get { return new DalleVex.API3.MeterValues(Instance.FrequencyMeter); } }
        public string FrequencyMeterUnit { get { return Instance.FrequencyMeterUnit; } set { Instance.FrequencyMeterUnit = value; } }

        public void Activate()
        {
            Instance.Activate();
        }

        // IPerInputSignalMonitor:

        public DalleVex.API3.TelviRixInputSelection Input { get { return (DalleVex.API3.TelviRixInputSelection)((DalleVex.API.IPerInputSignalMonitor)Instance).Input; } }
    }
}
