using System;

namespace DalleVex.Common
{
    /// <summary>
    /// Status of the ASIO connection. The ASIO host (DalleVex.Asio) reports the outcome of a device
    /// check (OK, NotPresent, InUse, SampleRateInvalid, FileInvalid); the user model shows the
    /// connection state (None, Initializing, Connected, NotAvailable, NotLicensed, NoDriver).
    /// </summary>
    public enum AsioStatus
    {
        None,
        Initializing,
        Connected,
        NotAvailable,
        NotLicensed,
        NoDriver,
        OK,
        NotPresent,
        InUse,
        SampleRateInvalid,
        FileInvalid
    }

    /// <summary>
    /// One channel of an ASIO device, as the driver describes it. Two infos are equal when every
    /// field is equal, so a channel found again after the device is reopened matches its mapping.
    /// </summary>
    public class ChannelInfo
    {
        /// <summary>The driver's channel number, counted from 0 in each direction.</summary>
        public int channel;
        public bool isInput;
        public int channelGroup;
        /// <summary>The driver's sample type code (the values of DalleVex.API.AsioSampleType).</summary>
        public int sampleType;
        public string channelName;

        public override bool Equals(object obj)
        {
            var other = obj as ChannelInfo;
            return other != null
                && other.channel == channel
                && other.isInput == isInput
                && other.channelGroup == channelGroup
                && other.sampleType == sampleType
                && other.channelName == channelName;
        }

        public override int GetHashCode()
        {
            return (channel * 2 + (isInput ? 1 : 0)) ^ (channelName ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// The state of the ASIO device: the channels the device offers, the channels mapped for use,
    /// the requested sample rate, the latencies the driver reports and the resulting status.
    /// The channel arrays are fields so that the host can fill them in place.
    /// </summary>
    public class AsioState
    {
        public AsioStatus Status;
        /// <summary>The requested rate; after a failed check, the rate the device runs at.</summary>
        public double SampleRate;
        /// <summary>Map the first device channels automatically, up to MaxAsioChannels.</summary>
        public bool AutoMap;
        public int MaxAsioChannels = 16;
        /// <summary>Whether inputs, outputs or both are used.</summary>
        public bool IsInput;
        public bool IsOutput;
        public ChannelInfo[] DeviceInputs = new ChannelInfo[0];
        public ChannelInfo[] DeviceOutputs = new ChannelInfo[0];
        public ChannelInfo[] MappedInputs = new ChannelInfo[0];
        public ChannelInfo[] MappedOutputs = new ChannelInfo[0];
        /// <summary>Latencies in samples, as the driver reports them.</summary>
        public int InputLatency;
        public int OutputLatency;
    }
}
