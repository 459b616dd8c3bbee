namespace DalleVex.Core
{
    /// <summary>The Bluetooth profiles a link of the instrument's Bluetooth module serves; None for a link of no profile (signaling).</summary>
    public enum BluetoothProtocol
    {
        None,
        A2dp,
        Avrcp,
        Hfp,
        Hsp,
    }

    /// <summary>
    /// The values the Bluetooth module reports of an open link (the Bluetooth monitor and the
    /// reports list them in this order): the profile versions, the bit rates in bits per second
    /// and the transmit latencies in seconds.
    /// </summary>
    public enum BluetoothLinkStatusField
    {
        A2dpVersion,
        AvrcpVersion,
        IndicatedBitsPerSec,
        DefaultBitsPerSec,
        LongestTransmitLatency,
        AverageTransmitLatency,
    }

    /// <summary>The progress messages of the Bluetooth module's calls (their text takes the device's address).</summary>
    public enum BluetoothStatusMessage
    {
        QueryingFriendlyName,
    }
}
