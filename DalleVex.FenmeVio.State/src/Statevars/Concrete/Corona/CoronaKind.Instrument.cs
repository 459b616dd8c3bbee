using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DalleVex.Core;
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

        private readonly ICustomKind_ReadWrite<StatusBarInfoCollection> _statusBarInfo =
            new CustomKind<StatusBarInfoCollection>("StatusBarInfo", new StatusBarInfoCollection(new StatusBarInfo[0]));

        private readonly ICustomKind_ReadWrite<StatusBarInfoCollection> _extraStatusInfo =
            new CustomKind<StatusBarInfoCollection>("ExtraStatusInfo", new StatusBarInfoCollection(new StatusBarInfo[0]));

        /// <summary>
        /// The fields the main window's status bar shows, in order (empty until the instrument
        /// reports); the sample rate field follows <see cref="RealTimeStatus"/>. Outside the tree.
        /// </summary>
        public ICustomKind_ReadOnly<StatusBarInfoCollection> StatusBarInfo => _statusBarInfo;

        /// <summary>Status fields that the status bar does not show (the digital input's metadata format); the metadata monitors read them. Outside the tree.</summary>
        public ICustomKind_ReadOnly<StatusBarInfoCollection> ExtraStatusInfo => _extraStatusInfo;

        internal void SetRealTimeStatus(RealTimeStatusInfo status)
        {
            if (!Equals(_realTimeStatus.Value, status))
            {
                _realTimeStatus.Value = status;
                SetStatusBarSampleRate(status.MeasuredInputSampleRates.FirstOrDefault(rate => rate > 0));
            }
        }

        /// <summary>Shows the sample rate measured at the input (Hz, as a plain number) in the status bar's Fs field; a rate of 0 removes the field.</summary>
        private void SetStatusBarSampleRate(double rate)
        {
            List<StatusBarInfo> fields = _statusBarInfo.Value.Where(i => i.Field != StatusBarField.Fs).ToList();
            if (rate > 0)
                fields.Add(new StatusBarInfo(StatusBarField.Fs, rate.ToString("0.###", CultureInfo.InvariantCulture)));
            StatusBarInfoCollection current = _statusBarInfo.Value;
            if (fields.Count != current.Count || fields.Where((f, i) => f.Field != current[i].Field || f.Text != current[i].Text).Any())
                _statusBarInfo.Value = new StatusBarInfoCollection(fields);
        }
    }
}
