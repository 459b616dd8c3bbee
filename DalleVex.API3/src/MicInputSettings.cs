/*
 * Wraps an IMicInputSettings for COM to read and set per-channel microphone input options:
 * connector, microphone power, CCP and DC levels, and DC coupling. Per-channel calls take an int
 * channel, and DC coupling also accepts an InputChannelIndex. Enum values are cast by number
 * between this namespace's enums and DalleVex.API's. Channel count, single-input channel and
 * coupling go through the inner object's IAnalogInputChannelSettings interface, so it must
 * implement that too. TEDS calibration and system-check objects are new wrappers on each read.
 */
using DalleVex.API;
using System.Runtime.InteropServices;
namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class MicInputSettings
    {
        internal IMicInputSettings Instance { get; }
        internal MicInputSettings(IMicInputSettings instance)
        {
            Instance = instance;
        }

        public bool TestMode { get { return Instance.TestMode; } set { Instance.TestMode = value; } }

        public MicInputConnectorType GetConnector(int ch) { return (MicInputConnectorType)Instance.GetConnector(ch); }

        public void SetConnector(int ch, MicInputConnectorType connector) { Instance.SetConnector(ch, (DalleVex.API.MicInputConnectorType)connector); }

        /// <summary>
        /// A property, not a method, so each read fetches and casts the current inner fault status.
        /// </summary>
        public MicInputFaultStatus GetMicInputFaultStatus { get { return (MicInputFaultStatus)Instance.GetMicInputFaultStatus; } }

        public MicPowerUnbalanced GetUnbalancedMicPower(int ch) { return (MicPowerUnbalanced)Instance.GetUnbalancedMicPower(ch); }

        public void SetUnbalancedMicPower(int ch, MicPowerUnbalanced micPower) { Instance.SetUnbalancedMicPower(ch, (DalleVex.API.MicPowerUnbalanced)micPower); }

        public MicPowerBalanced GetBalancedMicPower(int ch) { return (MicPowerBalanced)Instance.GetBalancedMicPower(ch); }

        public void SetBalancedMicPower(int ch, MicPowerBalanced micPower) { Instance.SetBalancedMicPower(ch, (DalleVex.API.MicPowerBalanced)micPower); }

        public MicCcpLevel GetCcpLevel(int ch) { return (MicCcpLevel)Instance.GetCcpLevel(ch); }

        public void SetCcpLevel(int ch, MicCcpLevel level) { Instance.SetCcpLevel(ch, (DalleVex.API.MicCcpLevel)level); }

        /// <summary>
        /// The DC level is a plain double passed through unchanged, with no range check in the
        /// wrapper.
        /// </summary>
        public double GetDcvLevel(int ch) { return Instance.GetDcvLevel(ch); }

        public void SetDcvLevel(int ch, double dcLevel) { Instance.SetDcvLevel(ch, dcLevel); }

        public bool GetMicPowerOn(int ch) { return Instance.GetMicPowerOn(ch); }

        public void SetMicPowerOn(int ch, bool powerOn) { Instance.SetMicPowerOn(ch, powerOn); }

        public TedsCalibration TedsCalibration { get { return new TedsCalibration(Instance.TedsCalibration); } }

        public TedsSysCheck TedsSysCheck { get { return new TedsSysCheck(Instance.TedsSysCheck); } }

        public int ChannelCount { get { return ((IAnalogInputChannelSettings)Instance).ChannelCount; } set { ((IAnalogInputChannelSettings)Instance).ChannelCount = value; } }

        /// <summary>
        /// The setter casts back to DalleVex.API.SingleInputChannelIndex by number. Enum casts do
        /// not validate, so any integer value reaches the inner object.
        /// </summary>
        public SingleInputChannelIndex SingleInputChannel { get { return (SingleInputChannelIndex)((IAnalogInputChannelSettings)Instance).SingleInputChannel; } set { ((IAnalogInputChannelSettings)Instance).SingleInputChannel = (DalleVex.API.SingleInputChannelIndex)value; } }

        /// <summary>
        /// DC coupling has InputChannelIndex and int overloads, each going to the matching overload
        /// on IAnalogInputChannelSettings.
        /// </summary>
        public bool GetDcCoupled(InputChannelIndex ch) { return ((IAnalogInputChannelSettings)Instance).GetDcCoupled((DalleVex.API.InputChannelIndex)ch); }

        public void SetDcCoupled(InputChannelIndex ch, bool dcCoupled) { ((IAnalogInputChannelSettings)Instance).SetDcCoupled((DalleVex.API.InputChannelIndex)ch, dcCoupled); }

        public bool GetDcCoupled(int ch) { return ((IAnalogInputChannelSettings)Instance).GetDcCoupled(ch); }

        public void SetDcCoupled(int ch, bool dcCoupled) { ((IAnalogInputChannelSettings)Instance).SetDcCoupled(ch, dcCoupled); }
    }

}
