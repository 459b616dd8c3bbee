namespace DalleVex.Core
{
    /// <summary>The Bluetooth LE audio profile a connection runs, per role.</summary>
    public enum BleProfile
    {
        None,
        ANone = None,
        Disconnected,
        /// <summary>Music (unicast media).</summary>
        Music,
        UnicastMusicSource,
        /// <summary>Voice (unicast conversational).</summary>
        Voice,
        UnicastVoiceSource,
        Broadcast,
        BroadcastSource,
        /// <summary>Broadcast audio scan service over unicast.</summary>
        BassUnicast,
        Slave,
        /// <summary>Classic A2DP audio.</summary>
        A2dp,
        AAudio = A2dp,
        /// <summary>Classic hands-free profile.</summary>
        Hfp
    }
}
