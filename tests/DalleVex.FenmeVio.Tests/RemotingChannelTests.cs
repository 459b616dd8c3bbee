/*
 * Sets up a TCP remoting channel on loopback with the same sink chain the program's start uses,
 * then calls published objects through it. The chain is a binary formatter with full type
 * filtering, followed by a custom provider that adds a tracking sink. During a call, that sink
 * reports RemoteTracking.Instance.IsInARemoteCall as true. One test checks that flag from both
 * sides. The other publishes the application model, writes the port to shared memory for the api2
 * client, and checks that a unit error reaches the client as an APException carrying its error
 * code. Each test unregisters its channel and disconnects what it published.
 */
extern alias api2;
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using DalleVex.API;
using DalleVex.Common.Remoting;
using DalleVex.FenmeVio.UserModel.Application;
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

        /// <summary>A free loopback port, and the channel on it as the program's start sets it up (Program.InitializeRemotingChannelForApplication).</summary>
        private static TcpChannel RegisterProgramChannel(out int port)
        {
            // Binding to port 0 makes the system pick a free port, which is read back and then
            // released so the channel can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            IDictionary properties = new Hashtable();
            properties["port"] = port;
            // With rejectRemoteRequests set and bindTo set to loopback, the channel accepts only
            // connections from the same machine.
            properties["rejectRemoteRequests"] = true;
            properties["bindTo"] = IPAddress.Loopback.ToString();
            // A Full filter level lets arguments of any serializable type be deserialized, as the
            // published API needs.
            var binaryProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            var customData = new ArrayList();
            var customTrackingData = new SinkProviderData("customData");
            var trackingConfigNode = new SinkProviderData("trackingServerSinkCall");
            trackingConfigNode.Properties["name"] = "DalleVex.FenmeVio.Services.RemoteTracking";
            customTrackingData.Children.Add(trackingConfigNode);
            customData.Add(customTrackingData);
            // The custom provider reads the sink type and the customData tree, whose
            // trackingServerSinkCall node names the type the sink reports calls to.
            properties["apCustomSinkType"] = "DalleVex.Common.Remoting.TrackingServerSink";
            properties["name"] = "TelviRixServer";
            binaryProvider.Next = new CustomServerSinkProvider(properties, customData);
            var channel = new TcpChannel(properties, null, binaryProvider);
            // Passing false registers the channel without transport security.
            ChannelServices.RegisterChannel(channel, false);
            return channel;
        }

        [Fact]
        public void TheModelPublishedOnLoopbackIsCalledThroughTheTrackingSink()
        {
            TcpChannel channel = RegisterProgramChannel(out int port);
            var model = new PublishedModel();
            try
            {
                RemotingServices.Marshal(model, "DalleVex.FenmeVio");
                var remote = (PublishedModel)Activator.GetObject(typeof(PublishedModel), $"tcp://127.0.0.1:{port}/DalleVex.FenmeVio");

                // Called through the proxy, the call passes through the tracking sink, so the flag
                // reads true inside it.
                Assert.True(remote.CalledRemotely());
                // Once the remote call has returned, the flag reads false again on the test's
                // thread.
                Assert.False(RemoteTracking.Instance.IsInARemoteCall);
                // A direct call on the local object skips the channel, so the sink never marks it
                // as remote.
                Assert.False(model.CalledRemotely());
            }
            finally
            {
                RemotingServices.Disconnect(model);
                ChannelServices.UnregisterChannel(channel);
            }
        }

        [Fact]
        public void AUnitErrorReachesTheRemoteClientWithItsCode()
        {
            MeasurementContextItemProxy item = ReportProject.AddNewMeasurement(MeasurementType.LevelAndGain);
            // The measurement is made as its page makes it when shown.
            item.GetMeasurement(true);
            TcpChannel channel = RegisterProgramChannel(out int port);
            // Published as the program's start publishes it, with the port the client reads once the program has loaded.
            var application = (MarshalByRefObject)ReportProject.Model.TelviRix;
            // The four bytes of shared memory hold one int, the port that the api2 client looks up
            // to find the program.
            using (var notification = DalleVex.Core.MemoryMappedFile.Create(@"Local\sharedMemoryAP_FenmeVio_PortNum", DalleVex.Core.MemoryMappedFile.FileAccess.ReadWrite, 4))
            {
                try
                {
                    RemotingServices.Marshal(application, "DalleVex.FenmeVio");
                    notification.WriteInt(port);
                    var client = new api2::DalleVex.API.FenmeVio_Application();
                    client.ShowMeasurement(0, item.Name);

                    // "300 furlongs" is not a unit a generator level accepts, so the server's unit
                    // error comes back to the client as an APException.
                    var error = Assert.Throws<APException>(() => client.LevelAndGain.Generator.Levels.SetValue(OutputChannelIndex.Ch1, "300 furlongs"));
                    Assert.Equal(APError.UnitError, error.ErrorCode);
                }
                finally
                {
                    // Writing 0 clears the published port before the channel goes away.
                    notification.WriteInt(0);
                    RemotingServices.Disconnect(application);
                    ChannelServices.UnregisterChannel(channel);
                }
            }
        }
    }
}
