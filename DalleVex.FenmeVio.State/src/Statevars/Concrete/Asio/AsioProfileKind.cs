using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of one ASIO driver in a project: the driver (its key name and class), what the
    /// driver reported of its device (buffer sizes, latencies, clock sources, channels), the
    /// sample rate, buffer size and clock source used, the device channels mapped to the
    /// analyzer's inputs and outputs, how samples scale to analog units, and the latencies (as the
    /// driver reports them, or given). Whether a mapped channel is offered by the device follows
    /// the device's channel lists.
    /// </summary>
    public class AsioProfileKind : ContainerKind
    {
        public AsioProfileKind(string name = "AsioProfile_0")
            : base(name)
        {
            DriverName = Add(new StringKind("DriverName"));
            DriverClsId = Add(new StringKind("DriverClsId"));
            Device = Add(new CustomKind<DeviceInfo>("Device", new DeviceInfo()));
            InputChannels = Add(new CustomKind<List<ChannelInfo>>("InputChannels", new List<ChannelInfo>()));
            OutputChannels = Add(new CustomKind<List<ChannelInfo>>("OutputChannels", new List<ChannelInfo>()));
            SampleRate = Add(new DoubleKind("SampleRate", Unit.Hertz, 48000, Add(new EnumKind<Unit>("SampleRateDisplayUnit", Unit.Hertz)), 0));
            BufferSize = Add(new IntKind("BufferSize", 512, 1));
            ClockSource = Add(new CustomKind<ClockSourceInfo>("ClockSource", new ClockSourceInfo()));
            MappedInputChannels = Add(new AsioMappedChannelArrayKind("MappedInputChannels"));
            MappedOutputChannels = Add(new AsioMappedChannelArrayKind("MappedOutputChannels"));
            AutoMap = Add(new BoolKind("AutoMap", true));
            InputScalingMode = Add(new EnumKind<AsioScalingMode>("InputScalingMode", AsioScalingMode.Digital));
            OutputScalingMode = Add(new EnumKind<AsioScalingMode>("OutputScalingMode", AsioScalingMode.Digital));
            AnalogOutputScalingFactor = Add(new DoubleKind("AnalogOutputScalingFactor", Unit.Ratio, 1, null, 0));
            InputLatencyAuto = Add(new BoolKind("InputLatencyAuto", true));
            InputLatency = Add(new IntKind("InputLatency", 0, 0));
            OutputLatencyAuto = Add(new BoolKind("OutputLatencyAuto", true));
            OutputLatency = Add(new IntKind("OutputLatency", 0, 0));
            EventHandler availability = (s, e) => ChangeBatch.Commit(
                MappedInputChannels.MakeAvailabilityChanges(InputChannels.Value ?? new List<ChannelInfo>())
                    .Concat(MappedOutputChannels.MakeAvailabilityChanges(OutputChannels.Value ?? new List<ChannelInfo>())).ToList());
            InputChannels.ValueChanged += availability;
            OutputChannels.ValueChanged += availability;
            MappedInputChannels.ChannelMapChanged += availability;
            MappedOutputChannels.ChannelMapChanged += availability;
        }

        /// <summary>Raised after a commit that changed what the driver reported of its device.</summary>
        public event EventHandler DeviceChanged
        {
            add { Device.ValueChanged += value; }
            remove { Device.ValueChanged -= value; }
        }

        public StringKind DriverName { get; }

        public StringKind DriverClsId { get; }

        /// <summary>The driver the profile is for; <see cref="RegisteredDriverInfo.None"/> before one is chosen.</summary>
        public RegisteredDriverInfo Driver
        {
            get
            {
                return Guid.TryParse(DriverClsId.Value, out Guid clsId)
                    ? new RegisteredDriverInfo(DriverName.Value, clsId, DriverName.Value)
                    : RegisteredDriverInfo.None;
            }
        }

        public CustomKind<DeviceInfo> Device { get; }

        /// <summary>The input channels the device offers.</summary>
        public CustomKind<List<ChannelInfo>> InputChannels { get; }

        /// <summary>The output channels the device offers.</summary>
        public CustomKind<List<ChannelInfo>> OutputChannels { get; }

        public DoubleKind SampleRate { get; }

        /// <summary>The buffer size, in samples.</summary>
        public IntKind BufferSize { get; }

        public CustomKind<ClockSourceInfo> ClockSource { get; }

        public AsioMappedChannelArrayKind MappedInputChannels { get; }

        public AsioMappedChannelArrayKind MappedOutputChannels { get; }

        /// <summary>Whether the device's first channels are mapped by themselves.</summary>
        public BoolKind AutoMap { get; }

        public EnumKind<AsioScalingMode> InputScalingMode { get; }

        public EnumKind<AsioScalingMode> OutputScalingMode { get; }

        public DoubleKind AnalogOutputScalingFactor { get; }

        public BoolKind InputLatencyAuto { get; }

        /// <summary>The input latency given, in samples, when it is not the driver's.</summary>
        public IntKind InputLatency { get; }

        public BoolKind OutputLatencyAuto { get; }

        public IntKind OutputLatency { get; }

        /// <summary>Whether a device channel the device offers is mapped to an input or an output.</summary>
        public bool HasValidChannels
        {
            get
            {
                return Enumerable.Range(0, MappedInputChannels.Length).Any(i => MappedInputChannels[i].DeviceChannelAvailable.Value)
                    || Enumerable.Range(0, MappedOutputChannels.Length).Any(i => MappedOutputChannels[i].DeviceChannelAvailable.Value);
            }
        }

        /// <summary>Sets the profile's driver, in one transaction.</summary>
        public void SetDriver(RegisteredDriverInfo driver)
        {
            ChangeBatch.Commit(new ScalarChange(DriverName, driver.Name), new ScalarChange(DriverClsId, driver.IsNone ? string.Empty : driver.ClsId.ToString()));
        }

        /// <summary>Whether the driver's device can run at a sample rate (the ASIO host asks the driver).</summary>
        public bool CanSamplerate(double sampleRate)
        {
            return RequireHost().CanSampleRate(Driver, sampleRate);
        }

        /// <summary>Opens the driver's own control panel.</summary>
        public void OpenControlPanel()
        {
            RequireHost().OpenControlPanel(Driver);
        }

        /// <summary>Sets the profile's settings back to their defaults (the driver and what it reported stay), in one transaction.</summary>
        public void Reset()
        {
            Reset(true);
        }

        /// <summary>As <see cref="Reset()"/>; a refused change throws only when <paramref name="reportFailure"/> is set.</summary>
        public void Reset(bool reportFailure)
        {
            var kept = new HashSet<Kind> { DriverName, DriverClsId, Device, InputChannels, OutputChannels };
            try
            {
                ChangeBatch.Commit(ScalarDescendants.Where(s => !kept.Contains(s)).Select(s => s.MakeResetChange()).ToList());
            }
            catch (APException) when (!reportFailure)
            {
            }
        }

        private static IAsioDriverHost RequireHost()
        {
            return OmManager.Instance?.AsioDriverHost ?? throw ApiExtensions.MakeException(APError.AsioNotPresent);
        }
    }

    /// <summary>The ASIO profiles of a project, one per driver used.</summary>
    public class AsioProfileListKind : ListKind<AsioProfileKind>
    {
        public AsioProfileListKind()
            : base("Profiles", name => new AsioProfileKind(name))
        {
        }

        /// <summary>
        /// Makes the profile of a driver the active one, adding a profile for the driver when the
        /// list has none.
        /// </summary>
        public void SetActiveProfile(RegisteredDriverInfo driver)
        {
            AsioProfileKind profile = Items.FirstOrDefault(p => p.Driver.Equals(driver));
            if (profile == null)
            {
                profile = MkNew();
                profile.SetDriver(driver);
            }
            AsioKind asio = Parent as AsioKind;
            if (asio != null)
                asio.ActiveProfile.Value = profile;
        }
    }

    /// <summary>The ASIO settings of a signal path: the profiles of the drivers used, the active one, and whether the output is dithered.</summary>
    public class AsioKind : ContainerKind
    {
        public AsioKind()
            : base("AsioSettings")
        {
            Profiles = Add(new AsioProfileListKind());
            DitherOutput = Add(new BoolKind("DitherOutput"));
            ActiveProfileName = Add(new StringKind("ActiveProfileName"));
            LoopbackEffect = Add(new EnumKind<AsioLoopbackDeviceSimulation>("LoopbackEffect", AsioLoopbackDeviceSimulation.None));
            TanGainDb = Add(new DoubleKind("TanGainDb", Unit.dB, 0, Add(new EnumKind<Unit>("TanGainDisplayUnit", Unit.dB))));
            ActiveProfile = AddTransient(new CustomKind<AsioProfileKind>("ActiveProfile"));
            ActiveProfile.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(ActiveProfileName, ActiveProfile.Value?.Name ?? string.Empty));
            EventHandler follow = (s, e) => ChangeBatch.Commit(new ScalarChange(ActiveProfile,
                Profiles.Items.FirstOrDefault(p => p.Name == ActiveProfileName.Value)));
            ActiveProfileName.ValueChanged += follow;
            Profiles.ListChanged += follow;
        }

        /// <summary>The name of the active profile, as the project file keeps it.</summary>
        public StringKind ActiveProfileName { get; }

        public AsioProfileListKind Profiles { get; }

        /// <summary>The effect the ASIO loopback device applies to what passes through it (as the 6th internal upgrade adds it).</summary>
        public EnumKind<AsioLoopbackDeviceSimulation> LoopbackEffect { get; }

        /// <summary>The soft-clipping gain of the loopback device, in dB.</summary>
        public DoubleKind TanGainDb { get; }

        public BoolKind DitherOutput { get; }

        /// <summary>The profile the signal path uses.</summary>
        public CustomKind<AsioProfileKind> ActiveProfile { get; }
    }

    /// <summary>
    /// What the ASIO host (the program's DalleVex.Asio) does for the state: asking a driver whether
    /// its device runs at a sample rate, and opening the driver's control panel. The program hands
    /// it in (OmManager.AsioDriverHost).
    /// </summary>
    public interface IAsioDriverHost
    {
        bool CanSampleRate(RegisteredDriverInfo driver, double sampleRate);

        void OpenControlPanel(RegisteredDriverInfo driver);
    }
}
