using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.EDID;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
	/// <summary>
	/// User Model wrapper class for an ASIO Device.
	/// </summary>
	public class AsioProfile : MarshalByRefObject, IAsioDevice, IDisposable

	{
        private IDoubleKind_ReadWrite _sampleRateVar;
        private readonly ICustomKind_ReadOnly<ReferencedValues> _unitRefs;

        #region Public Properties

        /// <summary>
        /// Gets the underlying ASIO profile State object that provides information about the ASIO
        /// profile.
        /// </summary>
        public AsioProfileKind Profile { get; private set; }

	    /// <summary>
	    /// Gets information about the currently assigned ASIO Device.
	    /// </summary>
	    /// <value>
	    /// Information about the currently assigned ASIO Device.
	    /// </value>
	    /// <example>
	    /// The following example shows how you can create an automation application that steps through all the sample rates of the ASIO device and prints the results.
	    /// <code lang="cs" source="..\..\examples\cs\FENMEVIO\SetupExamples\SetupExamples.cs" region="ASIO_SampleRates_Sequence" title="Another Readback Test Sequence" />
	    /// </example>
	    public AsioDeviceInfo AsioDevice { get; private set; }

	    /// <summary>
	    /// Gets information about the currently assigned ASIO Driver.
	    /// </summary>
	    /// <value>
	    /// Information about the currently assigned ASIO Driver.
	    /// </value>
	    public RegisteredDriverInfo AsioDriver { get; private set; }

	    /// <summary>
	    /// Information about the mapping of input channels of the selected ASIO device to TelviRix channels.
	    /// </summary>
        /// <seealso cref="F:UserModel.AsioProfile.OutputChannels"/>
        /// <value>An ordered array, of length equal to the number of channels returned by InputChannel present on the device.</value>
        public AsioMappedChannelArray InputChannels { get; private set; }

	    /// <summary>
	    /// Information about the mapping of output channels of the selected ASIO device to TelviRix channels.
	    /// </summary>
        /// <seealso cref="F:UserModel.AsioProfile.InputChannels"/>
        /// <value>An ordered array, of length equal to the number of channels returned by InputChannel present on the device.</value>
        public AsioMappedChannelArray OutputChannels { get; private set; }

	    /// <summary>
	    /// Determines whether or not the driver will automatically map any new input or 
	    /// output channels immediately after the driver is created.  Default is true.
	    /// </summary>
        /// <seealso cref="F:UserModel.AsioProfile.AutoMap">C#</seealso>
        /// <value>Set to true if auto-map should be turned on, false otherwise.</value>
        public BoolSetting AutoMapSetting { get; private set; }

		///<summary>
		///Gets or sets the sample rate currently being used by your ASIO device.
		///</summary>
		///<value>
		///The sample rate for your ASIO device.<br />
		///Valid values are 8000.0, 11025.0, 12000.0, 16000.0, 22050.0, 24000.0, 32000.0, 44056.0, 44100.0, 48000.0,
		///64000.0, 88200.0, 96000.0, 176400.0, 192000.0, 352800.0, and 384000.0.
		///</value>
		public DisconnectedDoubleSetting SampleRateSetting { get; private set; }

	    /// <summary>
	    /// Gets or sets the buffer size in samples used by the ASIO driver.  
	    /// Supported values range from the value in AsioDevice.minBufferSize to 
	    /// AsioDevice.maxBufferSize where valid value are the minimum plus multiples 
	    /// of the AsioDevice.bufferSizeGranularity value.
	    /// </summary>
		/// <value>
		/// Any integer value from the value in AsioDevice.minBufferSize to AsioDevice.maxBufferSize
		/// where valid value are the minimum plus multiples of the AsioDevice.bufferSizeGranularity value.
		/// </value>
        public AsioBufferSizeSetting BufferSizeSetting { get; private set; }

        /// <summary>
        /// Gets or sets the current sample clock used by the ASIO driver.
        /// </summary>
		public ClockSourceSetting ClockSourcesSetting { get; private set; }

	    /// <summary>
	    /// Determines how samples that are sent to this ASIO device will be scaled before sending.
	    /// </summary>
		/// <value>Mode used for scaling.</value>
        public EnumSetting<AsioScalingMode> OutputScalingSetting { get; private set; }

        /// <summary>
        /// Determines if the analog scaling factors for output channels need to be applied.  These are
        /// the scale factors associated with each channel in the API.DriverDevice.OutputChannels property.
        /// </summary>
        public DoubleSetting OutputScalingFactorSetting { get; private set; }

        /// <summary>
        /// Determines how samples that are received from this ASIO device will be scaled upon arrival.
        /// </summary>
        /// <value>Mode used for scaling.</value>
        public EnumSetting<AsioScalingMode> InputScalingSetting { get; private set; }

	    /// <summary>
	    /// Gets/Sets the measured or empirically determined roundtrip latency in samples added by the ASIO device.  You usually don't need to specify this value if you are using <see cref="F:UserModel.AsioProfile.InputLatencyAuto">CSharp</see> and/or
	    /// <see cref="F:UserModel.AsioProfile.OutputLatencyAuto">CSharp</see>.
	    /// </summary>
	    /// <value>The roundtrip latency in samples</value>
	    public IntSetting InputLatencySetting { get; private set; }
	    public IntSetting OutputLatencySetting { get; private set; }

        /// <summary>
        /// Gets/Sets whether or not the input latency should be determined automatically.  If true,
        /// TelviRix will try to determine the latency. If false, the value of InputLatency will be used.
        /// </summary>
        
	    public BoolSetting InputLatencyAutoSetting { get; private set; }

	    public BoolSetting OutputLatencyAutoSetting { get; private set; }

        /// <summary>
        /// Provides access to configure TEDS calibration
        /// </summary>
	    public TedsCalibrationSettings Teds { get; private set; }

        /// <summary>
        /// Provides access to configure TEDS sensitivity checks
        /// </summary>
	    public TedsSysCheckSettings SysCheck { get; private set; }





        #endregion

        internal AsioProfile(SignalPathSetupContext setup, AsioProfileKind profile, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            // So we can notify upon sample rate change
            Profile = profile;
            AsioDriver = profile.Driver;
            _unitRefs = unitReferences;

            AsioDevice = new AsioDeviceInfo(profile.Device,profile.Driver,
                profile.InputChannels,profile.OutputChannels);

            BufferSizeSetting = new AsioBufferSizeSetting(Profile.BufferSize,
                Profile.Device.Value.minBufferSize,
                Profile.Device.Value.maxBufferSize,
                Profile.Device.Value.granularity);

            ClockSourcesSetting = new ClockSourceSetting(Profile.ClockSource, Profile.Device.Value.clockSources);

            _sampleRateVar = profile.SampleRate;

		    SampleRateSetting = new DisconnectedDoubleSetting(GetSampleRate, SetSampleRate,
                IsSampleRateActive, ValidateSampleRate, profile.SampleRate.Unit, 
                profile.SampleRate.DisplayUnit.Value, unitReferences, true);

            // Subscribed after SampleRateSetting is assigned, because the handler writes to that
            // setting.
            _sampleRateVar.ValueChanged += OnSampleRateChanged;

		    InputChannels = new AsioMappedChannelArray(profile.MappedInputChannels, unitReferences);
            OutputChannels = new AsioMappedChannelArray(profile.MappedOutputChannels, unitReferences);
            // Channel arrays are created before the device change handler is attached. The handler
            // itself only refreshes buffer and clock limits.
            Profile.DeviceChanged += OnDeviceChanged;

            AutoMapSetting = new BoolSetting(profile.AutoMap);

            OutputScalingSetting = new EnumSetting<AsioScalingMode>(profile.OutputScalingMode);
            OutputScalingFactorSetting = new DoubleSetting(profile.AnalogOutputScalingFactor,unitReferences);

            InputScalingSetting = new EnumSetting<AsioScalingMode>(profile.InputScalingMode);
		    Profile.InputScalingMode.ValueChanged += OnInputScaleModeChanged;

            InputLatencyAutoSetting = new BoolSetting(profile.InputLatencyAuto);
            InputLatencySetting = new IntSetting(profile.InputLatency);

            OutputLatencyAutoSetting = new BoolSetting(profile.OutputLatencyAuto);
            OutputLatencySetting = new IntSetting(profile.OutputLatency);

            // The analog input index is read lazily through the lambda, so TEDS always uses the
            // current index rather than the one at construction.
            Teds = new TedsCalibrationSettings(setup, () => setup.AnalogInputIndex.Value);
            SysCheck = new TedsSysCheckSettings(setup, Teds);

        }

        // Raise input scaling modified event
        public event EventHandler InputScalingActiveChanged;

        private void OnInputScaleModeChanged(object sender, EventArgs e)
        {
            InputScalingActiveChanged?.Invoke(sender, e);
        }

        public bool InputScalingActive => InputScalingSetting.Value == AsioScalingMode.Analog;

        /// <summary>
        /// Copies the rate back into the setting whenever the state variable changes elsewhere, so
        /// SampleRate reflects driver-side changes.
        /// </summary>
        private void OnSampleRateChanged(object sender, EventArgs e)
        {
            SampleRateSetting.Value = _sampleRateVar.Value;
        }

        /// <summary>
        /// The device can be swapped under this profile. Buffer limits and clock sources are
        /// reloaded so later validation uses the new device's min, max, granularity and clock list.
        /// </summary>
        public void OnDeviceChanged(object sender, EventArgs e)
        {
            BufferSizeSetting.InitDeviceParams(Profile.Device.Value.minBufferSize,
                Profile.Device.Value.maxBufferSize, Profile.Device.Value.granularity);

            ClockSourcesSetting.InitDeviceParams(Profile.Device.Value.clockSources);
        }


        /// <summary>
        /// Falls back to the current rate rather than rejecting, so an unsupported request such as
        /// 44056.0 on a device that lacks it leaves the rate unchanged instead of raising an error.
        /// </summary>
        private double ValidateSampleRate(double sampleRate)
        {
            return InvokeServices.DoInvoke(() => Profile.CanSamplerate(sampleRate) ? sampleRate : _sampleRateVar.Value);
        }

        private bool IsSampleRateActive()
        {
            return InvokeServices.DoInvoke(() => _sampleRateVar.IsActive(ActiveRuleType.UiIsActive));
        }

        private void SetSampleRate(double sampleRate)
        {
            InvokeServices.DoInvoke(() =>
            {
                	// Writes only when the new rate differs by more than the 0.01 tolerance, so
                	// 48000.004 after 48000.0 makes no write and raises no change event.
                	if (!NumUtil.FuzzyIsSame(_sampleRateVar.Value, sampleRate, 0.01))
				    {
                        _sampleRateVar.Value=sampleRate;
				    }
			
            });
        }

        private double GetSampleRate()
        {
            return InvokeServices.DoInvoke(() => _sampleRateVar.Value);
        }

        #region IAsioDevice

        /// <summary>
	    /// Gets information about the ASIO device currently assigned/selected.
	    /// </summary>
	    public IAsioDeviceInfo DeviceInfo => AsioDevice;

        /// <summary>
        /// Gets or sets the buffer size (in samples) to use.  If we are closed, the
        /// value will be validated against the AsioDevice capabilities to ensure
        /// it is valid.
        /// </summary>
        public int BufferSize
        {
            get
            {
                return BufferSizeSetting.Value;
            }
            set
            {
              BufferSizeSetting.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the sample rate (in Hz) to use.  If we are closed, the
        /// value will be validated against the AsioDevice capabilities to ensure
        /// it is valid.
        /// </summary>
        public double SampleRate
        {
            get
            {
                return SampleRateSetting.Value;
            }
            set
            {
                SampleRateSetting.Value = value;
            }
        }


	    public bool CanSampleRate(double sampleRate)
	    {
            return InvokeServices.DoInvoke(() => Profile.CanSamplerate(sampleRate));
        }

	    /// <summary>
	    /// An unknown clock name is reported through ErrorService with the name included, and the
	    /// current clock source is kept.
	    /// </summary>
	    public void SetClockSource(string name)
        {
            InvokeServices.DoInvoke(() =>
            {
                try
                {
                    ClockSourceInfo sourceInfo = FindClockSourceInfo(name);
                    if (sourceInfo == null)
                    {
                        throw new APException(
                            ResourceService.GetString(APError.UnableToSetClockSource, name),
                            APError.UnableToSetClockSource);
                    }

                    ClockSourcesSetting.Value = sourceInfo;
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex,false);
                }
            });
	    }

        /// <summary>
        /// The name match ignores case, so "internal" and "Internal" pick the same source. When
        /// names differ only by case, the first in device order wins.
        /// </summary>
        private ClockSourceInfo FindClockSourceInfo(string name)
        {
            return Profile.Device.Value.clockSources.FirstOrDefault(
                clockSourceInfo => 
                string.Compare(clockSourceInfo.clockName, name, StringComparison.OrdinalIgnoreCase) == 0);

        }


        /// <summary>
        /// Builds a new info object from the current value on each call, so callers get a snapshot
        /// that later clock changes do not alter.
        /// </summary>
        public IClockSourceInfo GetClockSource()
        {
            return InvokeServices.DoInvoke(() => new AsioClockSourceInfo(
                ClockSourcesSetting.Value.clockName,
                ClockSourcesSetting.Value.index,
                ClockSourcesSetting.Value.associatedChannel,
                ClockSourcesSetting.Value.associatedGroup));

        }

        /// <summary>
	    /// Streaming Method - Assign an ASIO input channel to its corresponding FenmeVio analog input
	    /// channel.
	    /// </summary>
	    /// <param name="asioChannel">
	    /// The index of an ASIO input channel, where the
	    /// value must be -1 or 0 to one less than the the count of available input channels.</param>
	    /// <param name="telvirixChannel">
	    /// The index of an FenmeVio analog input channel, where
	    /// the value must be zero to one less than the count of available channels.</param>
	    public void AssignInputChannel(int asioChannel, int telvirixChannel)
	    {
            SetAsioChannel(AsioDevice.InputChannelList, InputChannels, asioChannel, telvirixChannel);
        }

        private void SetAsioChannel(List<ChannelInfo> deviceChannels, AsioMappedChannelArray mappedChannels, int asioChannel, int telvirixChannel)
        {
            InvokeServices.DoInvoke(() =>
            {
	            try
                {
                    // The TelviRix index is checked against AllowedMapCount, not against the count of
                    // available device channels, so a slot may exist that has no device channel
                    // behind it.
                    if (telvirixChannel < 0 || telvirixChannel >= mappedChannels.AllowedMapCount)
                    {
                        throw ApiExtensions.MakeException(APError.ChannelMappedOutOfRange);
                    }

                    if (asioChannel >= deviceChannels.Count)
                    {
                        throw ApiExtensions.MakeException(APError.AsioChannelMappedOutOfRange);
                    }

                    // Any negative ASIO index unmaps the slot, not only -1. This runs after the
                    // upper bound check, so -5 clears the slot rather than reporting an error.
                    if (asioChannel < 0)
                    {
                        mappedChannels[telvirixChannel].ChannelInfo = null;
                        return;
                    }

                    var existingInfo = mappedChannels[telvirixChannel].ChannelInfo;

                    // Reassigning the same device channel to the slot that already holds it is a
                    // no-op. Without this check the duplicate test below would find the slot
                    // itself and report ChannelAlreadyMapped.
                    if (!deviceChannels[asioChannel].Equals(existingInfo))
                    {
                        // A device channel may feed at most one TelviRix channel. To move it, first
                        // unmap it from its current slot, then assign it to the new one.
                        bool alreadyUsed = mappedChannels.Any(c => c.ChannelInfo != null && c.ChannelInfo.Equals(deviceChannels[asioChannel]));
                        if (alreadyUsed)
                        {
                            throw ApiExtensions.MakeException(APError.ChannelAlreadyMapped);
                        }

                        mappedChannels[telvirixChannel].ChannelInfo = deviceChannels[asioChannel];
                    }
                }
                catch (APException ex)
                {
                    // Errors are reported through ErrorService and not rethrown, so automation
                    // callers see a failed mapping only as an unchanged map.
                    ErrorService.ReportError(ex,false);
                }
            });
        }

        /// <summary>
        /// Streaming Method - Unassigns a channel in the driver channel list.
        /// </summary>
	    /// <param name="asioChannel">The channel in the driver channel list.</param>
        public void RemoveInputChannel(int asioChannel)
        {
            RemoveAsioChannel(AsioDevice.InputChannelList, InputChannels, asioChannel);
        }

        /// <summary>
        /// Streaming Method - Unassigns a channel in the TelviRix channel list.
        /// </summary>
        /// <param name="asioChannel">The channel in the driver channel list.</param>
        public void RemoveOutputChannel(int asioChannel)
        {
            RemoveAsioChannel(AsioDevice.OutputChannelList, OutputChannels, asioChannel);
        }

        private void RemoveAsioChannel(List<ChannelInfo> deviceChannels, AsioMappedChannelArray mappedChannels, int asioChannel)
        {
            InvokeServices.DoInvoke(() =>
            {
                try
                {
                    // Matches on the device channel number, not on the list position, so the
                    // argument need not be an index into the list.
                    var existingInfo = deviceChannels.FirstOrDefault(c => c.channel == asioChannel);
                    if (existingInfo == null)
                    {
                        throw ApiExtensions.MakeException(APError.AsioChannelMappedOutOfRange);
                    }

                    // When no TelviRix slot holds that device channel, nothing changes and no error is
                    // reported.
                    mappedChannels.RemoveChannelInfo(existingInfo);
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex,false);
                }
            });
        }

        /// <summary>
        /// Streaming Method - Used to determine the ASIO channel assigned to a particular FenmeVio
        /// analog input channel.  This will return null if the channel is unassigned.
        /// </summary>
        /// <param name="telvirixChannel">FenmeVio input channel.</param>
        /// <returns>ASIO device channel of the specified input channel.</returns>
	    public IChannelInfo GetInputChannelAssignment(int telvirixChannel)
	    {
            return InvokeServices.DoInvoke(() =>
		    {
                // Indexes above InputChannelCount are rejected. That count includes only slots
                // with an available device channel, so it can be smaller than the array length.
                UserModelUtils.CheckRange(telvirixChannel, InputChannelCount);
                return new AsioChannelInfo(InputChannels[telvirixChannel].ChannelInfo);
            });
		}

        /// <summary>
        /// Streaming Method - Assign an ASIO output channel to its corresponding FenmeVio analog input
        /// channel.
        /// </summary>
        /// <param name="asioChannel">
        /// The index of an ASIO output channel, where the value must be -1 or 0 to one less than the
        /// count of available output channels.</param>
        /// <param name="telvirixChannel">
        /// The index of an FenmeVio analog output channel, where
        /// the value must be zero to one less than the count of available channels.</param>
        public void AssignOutputChannel(int asioChannel, int telvirixChannel)
        {
            SetAsioChannel(AsioDevice.OutputChannelList, OutputChannels, asioChannel, telvirixChannel);
        }

        /// <summary>
        /// Streaming Method - Used to determine the ASIO channel assigned to a particular FenmeVio
        /// analog Output channel. This will return null if the channel is unassigned.
        /// </summary>
        /// <param name="telvirixChannel">FenmeVio Output channel.</param>
        /// <returns>ASIO device channel of the specified Output channel.</returns>
        public IChannelInfo GetOutputChannelAssignment(int telvirixChannel)
        {
            return InvokeServices.DoInvoke(() =>
		    {
                return new AsioChannelInfo(OutputChannels[telvirixChannel].ChannelInfo);
            });
        }

		public string ClockSourceName
		{
			get { return ClockSourcesSetting.Value.clockName; }
		}

        public bool IsNone
        {
            get { return Profile.Driver.IsNone; }
        }

        /// <summary>
        /// Returns the negation of Profile.HasValidChannels.
        /// </summary>
        public bool HasInvalidChannels
        {
            get { return !Profile.HasValidChannels; }
        }

        public event EventHandler DeviceChanged
        {
            add { Profile.DeviceChanged += value; }
            remove { Profile.DeviceChanged -= value; }
        }

        #endregion

        #region Reflection methods

        /// <summary>
        /// Releases all resources used by this AsioProfile.
        /// </summary>
        public void Dispose()
        {
            BufferSizeSetting?.Dispose();
            BufferSizeSetting = null;

            SampleRateSetting?.Dispose();
            SampleRateSetting = null;
            if (_sampleRateVar != null)
            {
                _sampleRateVar.ValueChanged -= OnSampleRateChanged;
            }
            _sampleRateVar = null;

            ClockSourcesSetting.Dispose();
            ClockSourcesSetting = null;

            AutoMapSetting.Dispose();
            AutoMapSetting = null;

            AsioDevice.Dispose();
            AsioDevice = null;

            // The profile is still read here after AsioDevice is disposed, so the Profile = null
            // step must stay after these two unsubscriptions.
            Profile.DeviceChanged -= OnDeviceChanged;
		    Profile.InputScalingMode.ValueChanged -= OnInputScaleModeChanged;
			Profile = null;

            OutputScalingSetting?.Dispose();
            OutputScalingSetting = null;

            OutputScalingFactorSetting?.Dispose();
            OutputScalingFactorSetting = null;

            InputScalingSetting?.Dispose();
            InputScalingSetting = null;

            InputChannels?.Dispose();
            OutputChannels?.Dispose();

            OutputLatencyAutoSetting?.Dispose();
            OutputLatencyAutoSetting = null;

            OutputLatencySetting?.Dispose();
            OutputLatencySetting = null;

            InputLatencyAutoSetting?.Dispose();
            InputLatencyAutoSetting = null;

            InputLatencySetting?.Dispose();
            InputLatencySetting = null;

            Teds?.Dispose();
            Teds = null;

            SysCheck?.Dispose();
            SysCheck = null;

            GC.SuppressFinalize(this);
        }

	    /// <summary>
	    /// Driver errors from the control panel are reported without rethrowing, so callers cannot
	    /// tell whether it opened.
	    /// </summary>
	    public void OpenControlPanel()
	    {
		    try
		    {
				Profile.OpenControlPanel();
		    }
		    catch (APException ex)
		    { 
				ErrorService.ReportError(ex,false);
		    }
	    }

	    /// <summary>
	    /// The reportFailure flag is passed to the profile. Errors thrown anyway are still reported
	    /// and swallowed here.
	    /// </summary>
	    public void Reset(bool reportFailure)
	    {
		    try
		    {
				Profile.Reset(reportFailure);
		    }
		    catch (APException ex)
		    {
				ErrorService.ReportError(ex,false);
		    }	    
	    }

        #endregion

        #region Scaling / Mapping methods

        /// <summary>
        /// Gets or sets whether or not the driver will automatically map any new input or 
        /// output channels immediately after the driver is created.  Default is true.
        /// </summary>
        public bool AutoMap
	    {
            get { return AutoMapSetting.Value; }
            set { AutoMapSetting.Value = value; }
	    }


	    /// <summary>
	    /// Gets or sets the output scale mode.
	    /// </summary>
	    public AsioScalingMode OutputScalingMode
	    {
            get { return OutputScalingSetting.Value; }
            set { OutputScalingSetting.Value = value; }
	    }

	    /// <summary>
	    /// Gets an <see cref="DoubleSetting"/> object allows user to set the analog output 
	    /// scaling factor. <p> Note: If OutputMode is not set to <u>Analog</u> , then 
	    /// modifying this setting has no effect.</p> <p> Note: Setting this value only 
	    /// sets the Analog Scaling Factor for the TelviRix channel(s) provided. Use API.SignalPath.OutputCondutioning.SetAnalogScaleFactor to set the 
	    /// Analog Scale Factor value for multiple TelviRix channels.</p>
	    /// </summary>
	    public IDoubleSetting AnalogOutputScalingFactor => OutputScalingFactorSetting;

	    #region Analog Scale for input conditioning

	    /// <summary>
	    /// Sets the analog scaling factor for the specified input conditioning channel.
	    /// </summary>
	    /// <param name="index">The channel index.</param>
	    /// <param name="scalingFactor">Scaling factor.</param>
	    public void SetAnalogInputScalingFactor(int index, double scalingFactor)
	    {
	        InvokeServices.DoInvoke(() =>
	        {
	            UserModelUtils.CheckRange(index, InputChannelCount);
	            InputChannels[index].ScalingFactorSetting.Value = scalingFactor;
	        });
	    }

	    /// <summary>
	    /// Sets the analog scaling factor and its unit for the specified input conditioning channel.
	    /// </summary>
	    /// <param name="index">The channel index.</param>
	    /// <param name="scalingFactor">Scaling factor.</param>
	    /// <param name="unit">Unit for the scaling factor.</param>
	    public void SetAnalogInputScalingFactor(int index, double scalingFactor, string unit)
	    {
	        InvokeServices.DoInvoke(() =>
	        {
	            UserModelUtils.CheckRange(index, InputChannelCount);
	            // The value and unit go in as a single text string, for example "2.5 mV", so the
	            // unit must be one the setting's parser accepts.
	            InputChannels[index].ScalingFactorSetting.Text = $"{scalingFactor} {unit}";
            });
        }

	    /// <summary>
	    /// Gets the scaling factor for the specified input conditioning channel with current 
	    /// scaling factor unit.
	    /// </summary>
	    /// <param name="index">The channel index.</param>
	    /// <returns>Scaling factor.</returns>
	    public double GetAnalogInputScalingFactor(int index)
	    {
	        return InvokeServices.DoInvoke(() =>
	        {
	            UserModelUtils.CheckRange(index, InputChannelCount);
	            return InputChannels[index].ScalingFactorSetting.Value;
	        });
        }

	    /// <summary>
	    /// Gets the scaling factor in the specific unit for the specified input conditioning channel.
	    /// </summary>
	    /// <param name="index">The channel index.</param>
	    /// <param name="unit">Unit of the scaling factor.</param>
	    /// <returns>Scaling factor.</returns>
	    public double GetAnalogInputScalingFactor(int index, string unit)
	    {
	        return InvokeServices.DoInvoke(() =>
	        {
	            UserModelUtils.CheckRange(index, InputChannelCount);
	            return InputChannels[index].ScalingFactorSetting.GetValue(unit);
	        });
        }

	    /// <summary>
	    /// Gets the current scaling factor unit for the specified input conditioning channel.
	    /// </summary>
	    /// <param name="index">The channel index.</param>
	    /// <returns>Scaling factor unit.</returns>
	    public string GetAnalogInputScalingFactorUnit(int index)
	    {
	        return InvokeServices.DoInvoke(() =>
	        {
	            UserModelUtils.CheckRange(index, InputChannelCount);
	            return ((IUnitSettings)InputChannels[index].ScalingFactorSetting).Unit;
	        });
        }
	    
	    /// <summary>
	    /// Gets all available scaling factor units of the specified input conditioning channel.
	    /// </summary>
	    /// <param name="index">The channel index.</param>
	    /// <returns>Available unit for the scaling factor.</returns>
	    public string[] GetAnalogInputScalingFactorUnits(int index)
	    {
	        return InvokeServices.DoInvoke(() =>
	        {
	            UserModelUtils.CheckRange(index, InputChannelCount);
	            return ((IUnitSettings)InputChannels[index].ScalingFactorSetting).UnitList;
	        });
        }

	    /// <summary>
	    /// The number of channels with a valid device channel.
	    /// </summary>
	    /// <value>
	    /// Gets the number of available channels on this ASIO input device.
	    /// </value>
	    public int InputChannelCount
	    {
	        get
	        {
	            // Counts mapped slots whose device channel currently exists. For 8 slots with 6
	            // present this returns 6, and valid indexes are 0 to 5.
	            return InvokeServices.DoInvoke(() =>
	            {
	                var inCount = 0;
	                for (var i = 0; i < Profile.MappedInputChannels.Length; ++i)
	                {
	                    if (Profile.MappedInputChannels[i].DeviceChannelAvailable.Value)
	                    {
	                        ++inCount;
	                    }
	                }
	                return inCount;
	            });
	        }
	    }

	    /// <summary>
	    /// The number of output channels with a valid device channel.
	    /// </summary>
	    /// <value>
	    /// Gets the number of available channels on this ASIO output device.
	    /// </value>
	    public int OutputChannelCount
	    {
	        get
	        {
	            return InvokeServices.DoInvoke(() =>
	            {
	                var outCount = 0;
	                foreach (var index in Enumerable.Range(0, Profile.MappedOutputChannels.Length))
	                {
	                    if (Profile.MappedOutputChannels[index].DeviceChannelAvailable.Value)
	                    {
	                        ++outCount;
	                    }
	                }
	                return outCount;
	            });
	        }
	    }


		#endregion

		#endregion

		#region Latency

        /// <summary>
        /// Gets/Sets the measured or empirically determined roundtrip latency in samples added by the ASIO device.  You usually don't need to specify this value if you are using <see cref="F:UserModel.AsioProfile.OutputLatencyAuto">CSharp</see>.
        /// </summary>
        /// <value>The roundtrip latency in samples</value>
        public int OutputLatency
        {
            get { return OutputLatencySetting.Value; }
            set { OutputLatencySetting.Value = value; }
        }
        public bool OutputLatencyAuto
        {
            get { return OutputLatencyAutoSetting.Value; }
            set { OutputLatencyAutoSetting.Value = value; }
        }

        /// <summary>
        /// Gets/Sets the measured or empirically determined roundtrip latency in samples added by the ASIO device.  You usually don't need to specify this value if you are using <see cref="F:UserModel.AsioProfile.InputLatencyAuto">CSharp</see> and/or
        /// <see cref="F:UserModel.AsioProfile.OutputLatencyAuto">CSharp</see>.
        /// </summary>
        /// <value>The roundtrip latency in samples</value>
        public int InputLatency
        {
            get { return InputLatencySetting.Value; }
            set { InputLatencySetting.Value = value; }
        }
        public bool InputLatencyAuto
        {
            get { return InputLatencyAutoSetting.Value; }
            set { InputLatencyAutoSetting.Value = value; }
        }

        public ITedsCalibration TedsCalibration => Teds;

        public ITedsSysCheck TedsSysCheck => SysCheck;

        public AsioScalingMode InputScalingMode
        {
            get { return InputScalingSetting.Value; }
            set { InputScalingSetting.Value = value; }
        }
        #endregion
    }
}
