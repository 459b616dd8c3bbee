namespace DalleVex.Core
{
    /// <summary>What the Bluetooth 5 link of a signal path is doing: the profile it runs (or whether one is chosen), and whether it still connects.</summary>
    public enum BleConnectStatus
    {
        Disconnected,
        ConnectingProfileActive,
        ConnectedProfileActive,
        ConnectingProfileDisabled,
        ConnectedProfileDisabled,
        ConnectingA2dp,
        ConnectedA2dp,
        ConnectingHfp,
        ConnectedHfp,
    }
}
