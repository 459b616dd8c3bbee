/*
 * Adds start and end notifications around each remote call that the server sink chain forwards
 * synchronously. The constructor picks the tracker once: it reads the provider configuration,
 * turns the configured type name into a type with CustomServerSinkProvider.FindType, and reads
 * that type's public static Instance property. If any of these steps gives nothing, the tracker
 * stays null and the sink only forwards calls. ProcessMessage pairs each start notification with
 * an end notification around the call to the next sink, while the asynchronous response path
 * passes through without being tracked.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;

namespace DalleVex.Common.Remoting
{
    /// <summary>
    /// A server channel sink that tells the program's IRemoteCallTracker when each remote call
    /// starts and ends. The tracker is the Instance of the class that the provider data entry
    /// "trackingServerSinkCall" names.
    /// </summary>
    public class TrackingServerSink : BaseChannelSinkWithProperties, IServerChannelSink
    {
        private readonly IRemoteCallTracker _tracker;

        public TrackingServerSink(IServerChannelSink next, ICollection providerData)
        {
            NextChannelSink = next;
            // A null providerData is treated as empty. Only the children of each top-level entry
            // are searched, and the first child named "trackingServerSinkCall" wins.
            var trackerName = (providerData ?? new object[0]).OfType<SinkProviderData>()
                .SelectMany(d => d.Children.OfType<SinkProviderData>())
                .Where(d => d.Name == "trackingServerSinkCall")
                .Select(d => d.Properties["name"] as string)
                .FirstOrDefault();
            var trackerType = trackerName == null ? null : CustomServerSinkProvider.FindType(trackerName);
            // If the type has no public static Instance, or its value is not an
            // IRemoteCallTracker, the result is null and tracking is off.
            _tracker = trackerType?.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as IRemoteCallTracker;
        }

        public IServerChannelSink NextChannelSink { get; }

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg, ITransportHeaders requestHeaders,
                                               Stream requestStream, out IMessage responseMsg, out ITransportHeaders responseHeaders,
                                               out Stream responseStream)
        {
            _tracker?.RemoteCallStarted();
            try
            {
                return NextChannelSink.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream,
                                                      out responseMsg, out responseHeaders, out responseStream);
            }
            finally
            {
                // The call is in finally, so the end is reported even when the next sink throws.
                // That keeps every start paired with one end.
                _tracker?.RemoteCallEnded();
            }
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg,
                                         ITransportHeaders headers, Stream stream)
        {
            // The response is handed back up the stack unchanged.
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            // Null means this sink supplies no response stream of its own.
            return null;
        }
    }
}
