/*
 * Exposes an ASIO audio device to COM clients as a thin wrapper over an IAsioDevice held in
 * Instance. Each property and method forwards straight to that object; enum values are cast
 * between the API3 and API enum types. Returned sub-objects such as device info, clock source,
 * channel assignments and TEDS data are wrapped in new API3 objects on each access. The wrapper
 * keeps no state of its own, so every read reflects the underlying device at that moment.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AsioDevice
    {
        /// <summary>
        /// Set once by the internal constructor and never replaced; a null passed in surfaces only
        /// as a NullReferenceException on the first member call.
        /// </summary>
        internal IAsioDevice Instance { get; }

        internal AsioDevice(IAsioDevice instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Builds a new AsioDeviceInfo on every read, so two reads give distinct wrapper objects.
        /// </summary>
        public AsioDeviceInfo DeviceInfo => new AsioDeviceInfo(Instance.DeviceInfo);

        public int BufferSize
        {
            get => Instance.BufferSize;
            set => Instance.BufferSize = value;
        }

        public double SampleRate
        {
            get => Instance.SampleRate;
            set => Instance.SampleRate = value;
        }

        public bool AutoMap
        {
            get => Instance.AutoMap;
            set => Instance.AutoMap = value;
        }

        public AsioScalingMode OutputScalingMode
        {
            // Enum-to-enum casts convert by numeric value and do not check that the value is
            // defined in the target enum.
            get => (AsioScalingMode)Instance.OutputScalingMode;
            set => Instance.OutputScalingMode = (DalleVex.API.AsioScalingMode)value;
        }

        /// <summary>
        /// Creates a fresh DoubleSetting per read, like DeviceInfo.
        /// </summary>
        public DoubleSetting AnalogOutputScalingFactor => new DoubleSetting(Instance.AnalogOutputScalingFactor);

        public AsioScalingMode InputScalingMode
        {
            get => (AsioScalingMode)Instance.InputScalingMode;
            set => Instance.InputScalingMode = (DalleVex.API.AsioScalingMode)value;
        }

        public int InputChannelCount => Instance.InputChannelCount;

        public int OutputChannelCount => Instance.OutputChannelCount;

        public int OutputLatency
        {
            get => Instance.OutputLatency;
            set => Instance.OutputLatency = value;
        }

        public bool OutputLatencyAuto
        {
            get => Instance.OutputLatencyAuto;
            set => Instance.OutputLatencyAuto = value;
        }

        public int InputLatency
        {
            get => Instance.InputLatency;
            set => Instance.InputLatency = value;
        }

        public bool InputLatencyAuto
        {
            get => Instance.InputLatencyAuto;
            set => Instance.InputLatencyAuto = value;
        }

        public TedsCalibration TedsCalibration => new TedsCalibration(Instance.TedsCalibration);

        public TedsSysCheck TedsSysCheck => new TedsSysCheck(Instance.TedsSysCheck);

        /// <summary>
        /// This wrapper does not call CanSampleRate before setting SampleRate, so a caller who
        /// wants to test a rate first must call it explicitly.
        /// </summary>
        public bool CanSampleRate(double sampleRate)
        {
            return Instance.CanSampleRate(sampleRate);
        }

        public void SetClockSource(string name)
        {
            Instance.SetClockSource(name);
        }

        public ClockSourceInfo GetClockSource()
        {
            // Wraps whatever the underlying object returns in a new ClockSourceInfo on each call.
            return new ClockSourceInfo(Instance.GetClockSource());
        }

        /// <summary>
        /// The ASIO channel comes first and the TelviRix channel second; the Get*Assignment lookups
        /// are keyed by the TelviRix channel instead.
        /// </summary>
        public void AssignInputChannel(int asioChannel, int telvirixChannel)
        {
            Instance.AssignInputChannel(asioChannel, telvirixChannel);
        }

        public void RemoveInputChannel(int asioChannel)
        {
            Instance.RemoveInputChannel(asioChannel);
        }

        /// <summary>
        /// Removal is keyed by the ASIO channel, not by the TelviRix channel used in
        /// GetOutputChannelAssignment.
        /// </summary>
        public void RemoveOutputChannel(int asioChannel)
        {
            Instance.RemoveOutputChannel(asioChannel);
        }

        public ChannelInfo GetInputChannelAssignment(int telvirixChannel)
        {
            // Returns a new ChannelInfo around the underlying assignment result on each call.
            return new ChannelInfo(Instance.GetInputChannelAssignment(telvirixChannel));
        }

        public void AssignOutputChannel(int asioChannel, int telvirixChannel)
        {
            Instance.AssignOutputChannel(asioChannel, telvirixChannel);
        }

        public ChannelInfo GetOutputChannelAssignment(int telvirixChannel)
        {
            return new ChannelInfo(Instance.GetOutputChannelAssignment(telvirixChannel));
        }

        public void SetAnalogInputScalingFactor(int index, double scalingFactor)
        {
            // The index and factor are forwarded unchanged; no range check happens in this
            // wrapper.
            Instance.SetAnalogInputScalingFactor(index, scalingFactor);
        }

        public void SetAnalogInputScalingFactor(int index, double scalingFactor, string unit)
        {
            Instance.SetAnalogInputScalingFactor(index, scalingFactor, unit);
        }

        public double GetAnalogInputScalingFactor(int index)
        {
            return Instance.GetAnalogInputScalingFactor(index);
        }

        public double GetAnalogInputScalingFactor(int index, string unit)
        {
            return Instance.GetAnalogInputScalingFactor(index, unit);
        }

        public string GetAnalogInputScalingFactorUnit(int index)
        {
            return Instance.GetAnalogInputScalingFactorUnit(index);
        }

        public string[] GetAnalogInputScalingFactorUnits(int index)
        {
            // The array comes straight from the underlying object; this wrapper neither copies nor
            // filters it.
            return Instance.GetAnalogInputScalingFactorUnits(index);
        }
    }
}
