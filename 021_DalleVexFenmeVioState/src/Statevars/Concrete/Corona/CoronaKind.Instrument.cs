using DalleVex.Common;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.RealTime;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The root's instrument state: the aux control outputs it drives, and what it reports while it runs.</summary>
    public partial class CoronaKind
    {
        /// <summary>The aux control output lines (a byte).</summary>
        public IntKind GpoData { get; } = new IntKind("GpoData", 0, 0, 255);

        /// <summary>The aux control input lines (a byte), as the instrument read them last.</summary>
        [RunningState]
        public IntKind GpiData { get; } = new IntKind("GpiData", 0, 0, 255);

        /// <summary>The state of the ASIO connection: NoDriver where no ASIO driver is installed.</summary>
        [RunningState]
        public EnumKind<AsioStatus> CurrentAsioStatus { get; } = new EnumKind<AsioStatus>("CurrentAsioStatus", AsioStatus.None);

        /// <summary>Whether the generator plays now (a measurement's generator started alone, until it is stopped).</summary>
        [RunningState]
        public BoolKind GeneratorOn { get; } = new BoolKind("GeneratorOn");

        /// <summary>What the instrument's audible monitor plays.</summary>
        public CustomKind<AudibleMonitorSettings> AudibleMonitorSettings { get; } = new CustomKind<AudibleMonitorSettings>("AudibleMonitorSettings", new AudibleMonitorSettings());

        /// <summary>Held outside the tree (a field of an interface type is no child), as it is running state.</summary>
        private readonly ICustomKind_ReadWrite<RealTimeStatusInfo> _realTimeStatus = new CustomKind<RealTimeStatusInfo>("RealTimeStatus");

        /// <summary>What the instrument reports of its inputs and outputs while it runs; null before it has.</summary>
        public ICustomKind_ReadOnly<RealTimeStatusInfo> RealTimeStatus => _realTimeStatus;

        private readonly ICustomKind_ReadWrite<DigitalMetaDataReading> _digitalMetadata = new CustomKind<DigitalMetaDataReading>("DigitalMetadata");

        /// <summary>The latest metadata reading of the digital input; null before the instrument has given one. Outside the tree.</summary>
        public ICustomKind_ReadOnly<DigitalMetaDataReading> DigitalMetadata => _digitalMetadata;

        internal void SetRealTimeStatus(RealTimeStatusInfo status)
        {
            if (!Equals(_realTimeStatus.Value, status))
            {
                _realTimeStatus.Value = status;
            }
        }
    }
}
