/*
 * Checks ASIO profiles. Choosing a driver creates and activates its profile, mapped input channels
 * are matched against the channels the device offers, and the profile survives an XML round trip.
 * Asio reads the current OmManager instance on every access, so after reinitialization it refers
 * to the reloaded tree.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class AsioKindsTests
    {
        public AsioKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static AsioKind Asio => OmManager.Instance.Statebase.ActiveSetup.AsioSettings;

        [Fact]
        public void ADriversProfileBecomesActiveAndItsMappedChannelsFollowTheDeviceAndRoundTrip()
        {
            var driver = new RegisteredDriverInfo("Loopback", Guid.NewGuid(), null);
            var offered = new ChannelInfo { channel = 3, isInput = true, channelName = "In 4" };

            // Creates a profile for this driver and makes it the active one.
            Asio.Profiles.SetActiveProfile(driver);
            AsioProfileKind profile = Asio.ActiveProfile.Value;
            // The mapped channel refers to the offered one, but the profile stays invalid until
            // the device's InputChannels list also contains that channel.
            profile.MappedInputChannels.MapChannelChanges(new List<ChannelInfo> { offered });
            Assert.False(profile.HasValidChannels);
            profile.InputChannels.Value = new List<ChannelInfo> { offered };

            Assert.Equal(driver, profile.Driver);
            Assert.True(profile.MappedInputChannels[0].DeviceChannelAvailable.Value);
            Assert.True(profile.HasValidChannels);
            // Choosing the same driver again reuses its profile, so the count stays at 1.
            Asio.Profiles.SetActiveProfile(driver);
            Assert.Equal(1, Asio.Profiles.Length);
            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);
            // After reading back, the driver and the channel info must compare equal to the
            // originals.
            Assert.Equal(driver, Asio.ActiveProfile.Value.Driver);
            Assert.Equal(offered, Asio.ActiveProfile.Value.MappedInputChannels[0].DeviceChannelInfo.Value);
            Assert.Equal(written, Write());
        }

        private static string Write()
        {
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("OmEnvelope");
            document.AppendChild(envelope);
            OmManager.Instance.SerializeToXml(envelope, new XmlProtectedDocument(document));
            return document.OuterXml;
        }
    }
}
