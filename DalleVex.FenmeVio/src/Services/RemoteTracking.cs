using System.Threading;
using DalleVex.Common.Remoting;

namespace DalleVex.FenmeVio.Services
{
    /// <summary>
    /// Knows whether a call from a remote client (the API) is running: the program's remoting
    /// channel names this class to its TrackingServerSink, which tells <see cref="Instance"/> when
    /// each call starts and ends. While one runs, the program shows no dialogs and asks nothing.
    /// </summary>
    public sealed class RemoteTracking : IRemoteCallTracker
    {
        private int _callsRunning;

        private RemoteTracking()
        {
        }

        public static RemoteTracking Instance { get; } = new RemoteTracking();

        public bool IsInARemoteCall => Volatile.Read(ref _callsRunning) > 0;

        public void RemoteCallStarted()
        {
            Interlocked.Increment(ref _callsRunning);
        }

        public void RemoteCallEnded()
        {
            Interlocked.Decrement(ref _callsRunning);
        }
    }
}
