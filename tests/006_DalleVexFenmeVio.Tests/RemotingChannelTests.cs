using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using DalleVex.Common.Remoting;
using DalleVex.FenmeVio.Services;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class RemotingChannelTests
    {
        /// <summary>What the program publishes stands in here: it tells whether it was called as a remote call.</summary>
        public class PublishedModel : MarshalByRefObject
        {
            public bool CalledRemotely() => RemoteTracking.Instance.IsInARemoteCall;
        }

        [Fact]
        public void TheModelPublishedOnLoopbackIsCalledThroughTheTrackingSink()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The channel as the program's start sets it up (Program.InitializeRemotingChannelForApplication).
            IDictionary properties = new Hashtable();
            properties["port"] = port;
            properties["rejectRemoteRequests"] = true;
            properties["bindTo"] = IPAddress.Loopback.ToString();
            var binaryProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            var customData = new ArrayList();
            var customTrackingData = new SinkProviderData("customData");
            var trackingConfigNode = new SinkProviderData("trackingServerSinkCall");
            trackingConfigNode.Properties["name"] = "DalleVex.FenmeVio.Services.RemoteTracking";
            customTrackingData.Children.Add(trackingConfigNode);
            customData.Add(customTrackingData);
            properties["apCustomSinkType"] = "DalleVex.Common.Remoting.TrackingServerSink";
            properties["name"] = "TelviRixServer";
            binaryProvider.Next = new CustomServerSinkProvider(properties, customData);
            var channel = new TcpChannel(properties, null, binaryProvider);
            ChannelServices.RegisterChannel(channel, false);
            var model = new PublishedModel();
            try
            {
                RemotingServices.Marshal(model, "DalleVex.FenmeVio");
                var remote = (PublishedModel)Activator.GetObject(typeof(PublishedModel), $"tcp://127.0.0.1:{port}/DalleVex.FenmeVio");

                Assert.True(remote.CalledRemotely());
                Assert.False(RemoteTracking.Instance.IsInARemoteCall);
                Assert.False(model.CalledRemotely());
            }
            finally
            {
                RemotingServices.Disconnect(model);
                ChannelServices.UnregisterChannel(channel);
            }
        }
    }
}
