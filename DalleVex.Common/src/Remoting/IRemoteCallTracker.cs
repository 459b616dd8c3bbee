namespace DalleVex.Common.Remoting
{
    /// <summary>
    /// Told by TrackingServerSink when a call from a remote client starts and ends. The program's
    /// tracker (the class that the channel's "trackingServerSinkCall" entry names, through its
    /// static Instance property) implements it to know when it runs inside a remote call.
    /// </summary>
    public interface IRemoteCallTracker
    {
        void RemoteCallStarted();

        void RemoteCallEnded();
    }
}
