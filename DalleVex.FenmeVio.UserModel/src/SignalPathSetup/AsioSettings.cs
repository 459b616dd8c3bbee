namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text;

    using DalleVex.API;
    using DalleVex.FenmeVio.Reports;
    using DalleVex.FenmeVio.State.Facade;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.Om.Common;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Common;
    using DalleVex.Core;

    using AsioStatus = DalleVex.Common.AsioStatus;

    /// <summary>
    /// Encapsulates the settings for ASIO.
    /// </summary>
    public class AsioSettings : MarshalByRefObject, IAsioSettings, IDisposable, INotifyPropertyChanged
    {
        private AsioKind            _asioKind;
        private SignalPathSetupContext _setup;
        private readonly List<AsioProfile> _deviceList;

        
        /// <summary>
        /// Gets the setting that indicates if the output should be dithered.
        /// </summary>
        public BoolSetting DitherSetting { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsioSettings"/> class.
        /// </summary>
        internal AsioSettings(SignalPathSetupContext context)
        {
            _setup          = context;
            _asioKind       = context.AsioSettings;
            _deviceList     = new List<AsioProfile>();

            // ActiveDevice falls back to the profile without a driver, so the list holds one (a new
            // project's settings have no profile yet).
            if (!_asioKind.Profiles.Items.Any(p => p.Driver.IsNone))
            {
                _asioKind.Profiles.MkNew();
            }

            // The list is filled before any handler is attached, so ActiveDevice can already find
            // a wrapper when the first event arrives.
            InitDeviceList();

            // The status variable belongs to the process-wide OmManager, so this instance stays
            // referenced until Dispose removes the handler.
            OmManager.Instance.Statebase.CurrentAsioStatus.ValueChanged     += OnStatusChanged;
            _asioKind.ActiveProfile.ValueChanged         += OnActiveProfileChanged;
            _asioKind.ActiveProfile.ActiveChanged        += ActiveProfileOnActiveChanged;
            _asioKind.Profiles.ItemsAdded                += Profiles_ItemsAdded;
            _asioKind.Profiles.ItemsRemoved              += Profiles_ItemsRemoved;
            _asioKind.Profiles.ItemInserted              += Profiles_ItemInserted;
            _asioKind.Profiles.ListChanged               += Profiles_ListChanged;

            DitherSetting = new BoolSetting(_asioKind.DitherOutput);

            LoopbackSettings = new TelviRixAsioLoopbackDeviceSettings(context);
        }

        private void ActiveProfileOnActiveChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(ProfileActive));
        }

        private void OnActiveProfileChanged(object sender, EventArgs e)
        {
            // ActiveDeviceChanged is raised before the property notifications, so its listeners
            // run before UI bindings refresh.
            ActiveDeviceChanged?.Invoke(this, EventArgs.Empty);

            OnPropertyChanged("SelectedDriver");
            OnPropertyChanged("ActiveDevice");
        }

        private void OnStatusChanged(object sender, EventArgs e)
        {
            OnPropertyChanged("Status");
            OnPropertyChanged("StatusMessage");
        }

        /// <summary>
        /// Gets a value indicating if the active profile is currently active (predicted or measured).
        /// </summary>
        public bool ProfileActive =>                this._asioKind.ActiveProfile.IsActive(ActiveRuleType.Any);

        /// <summary>
        /// Event raised when <see cref="ProfileActive"/> changes.
        /// </summary>
        public event EventHandler ProfileActiveChanged
        {
            // Handlers are attached directly to the active profile's event, not to this object, so
            // PropertyChanged for ProfileActive and this event fire from the same source.
            add => this._asioKind.ActiveProfile.ActiveChanged += value;
            remove => this._asioKind.ActiveProfile.ActiveChanged -= value;
        }

        private void Profiles_ListChanged(object sender, EventArgs e)
        {
            InitDeviceList();
        }

        private void Profiles_ItemInserted(int index, AsioProfileKind elem)
        {
            InitDeviceList();
        }

        private void Profiles_ItemsRemoved(IEnumerable<int> indeces)
        {
            InitDeviceList();
        }

        private void Profiles_ItemsAdded(IEnumerable<AsioProfileKind> items)
        {
            InitDeviceList();
        }

        /// <summary>
        /// Rebuilds the wrapper list in profile order, reusing the existing AsioProfile for any
        /// profile still present so its state and subscriptions survive. Running it again with no
        /// profile change keeps the same wrappers and disposes none.
        /// </summary>
        private void InitDeviceList()
        {
            var devices = new List<AsioProfile>();
            foreach (var profile in _asioKind.Profiles.Items)
            {
                bool found = false;
                foreach (var device in this._deviceList)
                {
                    if (device.Profile == profile)
                    {
                        devices.Add(device);
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    devices.Add(new AsioProfile(_setup, profile, _setup.UnitReferences));
                }
            }

            // Only wrappers that were not carried over are disposed. Disposing a reused one would
            // leave a dead object in the new list.
            foreach (var device in _deviceList)
            {
                if (!devices.Contains(device))
                {
                    device.Dispose();
                }
            }

            // The list is refilled in place because the field is readonly and the same instance is
            // read by ActiveDevice.
            _deviceList.Clear();
            _deviceList.AddRange(devices);
        }

        /// <summary>
        /// An event to indicate that one of the settings of the active ASIO device has changed.
        /// </summary>
        public event EventHandler ActiveDeviceChanged;

        /// <summary>
        /// An event to indicate that the status of the active devices has changed.
        /// </summary>
        public event EventHandler ActiveDeviceStatusChanged
        {
            // Subscriptions go straight to the global status variable and outlive this object
            // unless the caller removes them.
            add => OmManager.Instance.Statebase.CurrentAsioStatus.ValueChanged += value;
            remove => OmManager.Instance.Statebase.CurrentAsioStatus.ValueChanged -= value;
        }

        /// <summary>
        /// Releases all resources used by this <see cref="AsioSettings"/>.
        /// </summary>
        public void Dispose()
        {
            // After this point every member that reads _setup or _asioKind can no longer be used.
            _setup = null;

            foreach (var device in _deviceList)
            {
                device.Dispose();
            }

            // Handlers are detached from the global status and the profile list so neither keeps
            // this instance alive.
            OmManager.Instance.Statebase.CurrentAsioStatus.ValueChanged     -= OnStatusChanged;
            _deviceList.Clear();
            _asioKind.ActiveProfile.ValueChanged         -= OnActiveProfileChanged;
            _asioKind.ActiveProfile.ActiveChanged        -= ActiveProfileOnActiveChanged;
            _asioKind.Profiles.ItemsAdded                -= Profiles_ItemsAdded;
            _asioKind.Profiles.ItemsRemoved              -= Profiles_ItemsRemoved;
            _asioKind.Profiles.ItemInserted              -= Profiles_ItemInserted;
            _asioKind.Profiles.ListChanged               -= Profiles_ListChanged;

            _asioKind                                    =  null;

            DitherSetting?.Dispose();
            DitherSetting = null;

            LoopbackSettings?.Dispose();
            LoopbackSettings = null;
        }

        /// <summary>
        /// Gets the profile list for this device.
        /// </summary>
        public AsioProfileListKind ProfileListInternal => _setup.AsioSettings.Profiles;
        
        /// <summary>
        /// Gets the installed ASIO drivers.
        /// </summary>
        public RegisteredDriverInfo[] RegisteredDriversInternal => OmManager.Instance.InstalledAsioDrivers;

        /// <summary>
        /// Gets the active settings profile.
        /// </summary>
        /// <remarks>
        /// There can only ever be a single active profile. When a profile is active, all its settings can be configured. When a profile is inactive, it settings show the settings defined in the active profile.
        /// </remarks>
        public AsioProfile ActiveDevice
        {
            get
            {
                // Matches by profile reference. If the active profile has no wrapper, the "none"
                // entry is returned, so the profile list must always hold an IsNone profile or
                // First throws InvalidOperationException.
                var activeDevice = _deviceList.FirstOrDefault(d => d.Profile == _asioKind.ActiveProfile.Value);
                if (activeDevice == null)
                {
                    activeDevice = _deviceList.First(t => t.IsNone);
                }

                return activeDevice;
            }
        }

        /// <summary>
        /// Indicates if TelviRix currently has a connection to the ASIO driver.
        /// </summary>
        public bool IsConnected => InvokeServices.DoInvoke<bool>(() =>
        {
            var status = OmManager.Instance.Statebase.CurrentAsioStatus.Value;
            // Only NotAvailable and NoDriver count as disconnected. Initializing, NotLicensed and
            // None all report true.
            return status != AsioStatus.NotAvailable && status != AsioStatus.NoDriver;
        });

        /// <summary>
        /// Connects and initializes TelviRix's connection to the ASIO driver.
        /// </summary>
        public void Connect() => Reset();

        /// <summary>
        /// Resets TelviRix's connection to the ASIO driver.
        /// </summary>
        public void Reset() => InvokeServices.DoInvoke(() =>
        {
            // Nothing is reset while the "none" profile is active.
            if ((ActiveDevice != null) &&
                (ActiveDevice.IsNone == false))
            {
                // Passes false when running inside a remote call.
                ActiveDevice.Reset(!UserModelServices.IsInARemoteCall);
            }
        });

        /// <summary>
        /// Checks if ASIO device can be restarted.
        /// </summary>
        /// <returns>True if ASIO device can be restarted.</returns>
        public bool CanReset() => InvokeServices.DoInvoke(() => ((ActiveDevice != null) && (ActiveDevice.IsNone == false)));

        #region IAsioSettings Members

        /// <summary>
        /// Gets or sets a value indicating if the output should be dithered.
        /// </summary>
        public bool DitherOutput
        {
            // DitherOutput is a plain view of DitherSetting, so both always report the same value.
            get => DitherSetting.Value;

            set => DitherSetting.Value = value;
        }

        /// <summary>
        /// Gets the settings for the ASIO Loopback device.
        /// </summary>
        public IAPxLoopbackAsioDevice LoopbackDeviceSettings => LoopbackSettings;

        /// <summary>
        /// Gets the settings for the ASIO Loopback device used for virtual generator inputs / analyzer outputs.
        /// </summary>
        public TelviRixAsioLoopbackDeviceSettings LoopbackSettings { get; private set; }

        /// <summary>
        /// Gets the current status of ASIO.
        /// </summary>
        public AsioStatus Status => InvokeServices.DoInvoke(() => OmManager.Instance.Statebase.CurrentAsioStatus.Value);

        /// <summary>
        /// Gets a value indicating if an ASIO driver is available.
        /// </summary>
        public bool IsAvailable => OmManager.Instance.Statebase.CurrentAsioStatus.Value != AsioStatus.NoDriver;

        /// <summary>
        /// Gets a list of installed ASIO device names.
        /// </summary>
        public string[] Devices => InvokeServices.DoInvoke(() =>
        {
            // Drivers from saved profiles come first, in profile order. Registered drivers are
            // then appended only if no profile already names them, so each driver appears once by
            // Equals.
            var listDriver = ProfileListInternal.Items.Select(profile => profile.Driver).ToList();
            for (int d = 0; d < RegisteredDriversInternal.Length; d++)
            {
                var driver = RegisteredDriversInternal[d];
                if (!listDriver.Contains(driver))
                {
                    listDriver.Add(driver);
                }
            }

            return listDriver.Select(d => d.Name).ToArray();
        });

        /// <summary>
        /// Gets a formatted status string for this driver.
        /// </summary>
        public string StatusMessage
        {
            get
            {
                // The "none" profile is checked before the status, so an unselected driver never
                // shows a connection message.
                if (ActiveDevice.IsNone)
                {
                    return ResourceService.GetString(APError.AsioSettings_UnselectedStatusMessage);
                }

                switch (this.Status)
                {
                    case AsioStatus.Connected:
                        return ResourceService.GetString(APError.AsioSettings_ConnectedStatusMessage);

                    case AsioStatus.Initializing:
                        return ResourceService.GetString(APError.AsioSettings_InitializingStatusMessage);
                    // NotAvailable has two messages. If the selected driver is not installed, the
                    // message names it; otherwise it is shown as present but not active.
                    case AsioStatus.NotAvailable:
                        if (!CoreUtils.Contains(RegisteredDriversInternal, ActiveDevice.AsioDriver))
                            {
                                return ResourceService.GetString(APError.AsioSettings_NoSelectedStatusMessage, ActiveDevice.AsioDriver.Name);
                            }
                            return ResourceService.GetString(APError.AsioSettings_ActiveStatusMessage);

                    case AsioStatus.NotLicensed:
                        return ResourceService.GetString(APError.AsioSettings_UnlicensedStatusMessage);
                    case AsioStatus.NoDriver:
                        return ResourceService.GetString(APError.AsioSettings_NoDriverStatusMessage);
                    case AsioStatus.None:
                        return string.Empty;
                    default:
                        // Any AsioStatus value not listed above throws, so a new status needs its
                        // own case here.
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Gets or sets the selected ASIO driver.
        /// </summary>
        public RegisteredDriverInfo SelectedDriver
        {
            get => ActiveDevice.AsioDriver;
            set => SetSelectedDriver(value);
        }

        /// <summary>
        /// Gets the <see cref="IAsioDevice"/> for this device.
        /// </summary>
        public IAsioDevice GetSelectedDevice() => InvokeServices.DoInvoke(() => ActiveDevice);
            
        private RegisteredDriverInfo FindDriverInfo(string name)
        {
            // Exact, case-sensitive name match; the first registered driver with that name wins.
            return RegisteredDriversInternal.FirstOrDefault(drivers => drivers.Name == name);
        }

        /// <summary>
        /// Sets the <see cref="SelectedDriver"/> for the device to the <paramref name="deviceName"/> (if valid).
        /// </summary>
        public void SetSelectedDevice(string deviceName) => InvokeServices.DoInvoke(() =>
        {
            var device = FindDriverInfo(deviceName);
            if (device == null)
            {
                throw new APException(ResourceService.GetString(APError.AsioSettings_NoSelectedStatusMessage, deviceName), APError.AsioSettings_NoSelectedStatusMessage);
            }

            SetSelectedDriver(device);
            // Setting the profile can leave a different driver active, so the result is checked
            // and reported as an error instead of passing silently.
            if (_asioKind.ActiveProfile.Value.Driver.Equals(device) == false)
            {
                throw new APException(ResourceService.GetString(APError.AsioSettings_ActiveStatusMessage), APError.AsioSettings_ActiveStatusMessage);
            }
        });

        /// <summary>
        /// Sets the <see cref="SelectedDriver"/> for the device to the <paramref name="driver"/> (if valid).
        /// </summary>
        public void SetSelectedDriver(RegisteredDriverInfo driver) => InvokeServices.DoInvoke(() =>
        {
            _asioKind.Profiles.SetActiveProfile(driver);
        });

        #endregion
        #region IReportGenerator Members


        /// <summary>
        /// Adds an output device section to the specified report.
        /// </summary>
        /// <param name="section">The report section.</param>
        public void SerializeReportOutputSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel._Device, this.ActiveDevice.AsioDevice.Name);
            section.AddSetting(ReportLabel.Asio_OutputScaling, this.ActiveDevice.OutputScalingSetting.Text);

            // The scaling factor is only meaningful, and only written, in OutputVoltage mode.
            if (ActiveDevice.OutputScalingSetting.Value == AsioScalingMode.OutputVoltage)
            {
                string val = UnitServices.GetString(ReferencedValues.Empty, ActiveDevice.OutputScalingFactorSetting.Value, ActiveDevice.OutputScalingFactorSetting.Unit, ActiveDevice.OutputScalingFactorSetting.Unit);
                section.AddSetting(ReportLabel.Asio_OutputScalingFactor, val);
            }

            // With acoustic outputs, the analog output voltage ratio is reported, converted from
            // V/V to mV/V; for example, 0.5 V/V is shown as 500 mV/V.
            if (_setup.AcousticOutputs.Value)
            {
                string val = UnitServices.GetString(ReferencedValues.Empty, _setup.References.AnalogOutput.VoltageRatio.Value, Unit.VoltPerVolt, Unit.MilliVoltPerVolt);
                section.AddSetting(ReportLabel.Asio_InputReferenceVoltageSF, val);
            }

            var sampleRate = UnitServices.GetString(ReferencedValues.Empty, this.ActiveDevice.SampleRate, Unit.SamplesPerSecond, Unit.SamplesPerSecond);
            section.AddSetting(ReportLabel.Global_SampleRate, sampleRate);

            // A fixed latency writes the setting itself; automatic latency writes the "Auto" text
            // instead.
            if (this.ActiveDevice.OutputLatencyAuto == false)
            {
                section.AddSetting(ReportLabel._Asio_DeviceOutputLatency, this.ActiveDevice.OutputLatencySetting);
            }
            else
            {
                section.AddSetting(ReportLabel._Asio_DeviceOutputLatency, UserModelResources.Auto);
            }
            section.AddSetting(ReportLabel.Asio_DeviceInputOutputBufferSize, this.ActiveDevice.BufferSizeSetting);
            section.AddSetting(ReportLabel.Asio_DeviceClockSources, this.ActiveDevice.ClockSourcesSetting);
        }

        /// <summary>
        /// Adds an input device section to the specified report.
        /// </summary>
        /// <param name="section">The report section.</param>
        public void SerializeReportInputSettings(ReportSection section)
        {
            section.AddSetting(ReportLabel._Asio_Device, this.ActiveDevice.AsioDevice.Name);
            section.AddSetting(ReportLabel.Asio_InputScaling, this.ActiveDevice.InputScalingSetting.Text);

            if (this.ActiveDevice.InputScalingSetting.Value == AsioScalingMode.OutputVoltage)
            {
                // Labels count present channels only. If channel 0 is absent and channel 1 is
                // present, channel 1 gets the first label offset.
                int channelNum = 0;
                foreach (var channel in this.ActiveDevice.InputChannels)
                {
                    if (channel.ChannelPresent)
                    {
                        // The counter advances only when a label is used, so the offsets stay
                        // contiguous.
                        var label = ReportLabel._Asio_Channel.Offset(channelNum++);
                        section.AddSetting(label, string.Format(ResourceService.ToResourceString(label), channel.Name), channel.ScalingFactorSetting);
                    }
                }
            }

            var sampleRate = UnitServices.GetString(ReferencedValues.Empty, this.ActiveDevice.SampleRate, Unit.SamplesPerSecond, Unit.SamplesPerSecond);
            section.AddSetting(ReportLabel.Asio_InputSampleRate, sampleRate);

            if (this.ActiveDevice.InputLatencyAuto == false)
            {
                section.AddSetting(ReportLabel.Asio_DeviceInputLatency, this.ActiveDevice.InputLatencySetting);
            }
            else
            {
                section.AddSetting(ReportLabel.Asio_DeviceInputLatency, UserModelResources.Auto);
            }
            section.AddSetting(ReportLabel.Asio_DeviceInputOutputBufferSize, this.ActiveDevice.BufferSizeSetting);
            section.AddSetting(ReportLabel.Asio_DeviceClockSources, this.ActiveDevice.ClockSourcesSetting);
        }

        /// <summary>
        /// Event raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method to notify listeners that a specific property on this object has changed.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
