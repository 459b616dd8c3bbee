/*
 * Checks that the first input's EQ array follows that input's trace count, raises a single
 * aggregate event when one channel's handle changes, and survives a project round trip. The state
 * is written under an OmEnvelope element and read back into a freshly initialized OmManager.
 */
using System;
using System.Xml;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class InputEqKindsTests
    {
        public InputEqKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static SignalPathSetupContext Setup => OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;

        [Fact]
        public void InputEqFollowsTheInputsChannelsNotifiesAndRoundTripsThroughTheProjectXml()
        {
            SignalPathInputConnectorSettingsKind input = Setup.InputSettings[0];
            InputEqArrayKind eq = input.InputEq;
            int events = 0;
            eq.AnyEqHandleChanged += (s, e) => events++;

            // Two channels are active by default, and raising NumTraces to 6 raises the array's
            // active count with it.
            Assert.Equal(2, eq.NumActiveChannels.Value);
            input.NumTraces.Value = 6;
            eq.TrackFirst.Value = true;
            // Clearing channel 1's table raises AnyEqHandleChanged once and turns off editing for
            // that channel.
            Setup.SelectInputEqTable(null, eq[1]);

            Assert.Equal(6, eq.NumActiveChannels.Value);
            Assert.Equal(1, events);
            Assert.False(eq[1].EditEnabled.Value);

            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);

            // The XML holds an element for InputEq_15, well beyond the six active channels, so
            // channels are written whether or not they are active.
            Assert.NotNull(document.SelectSingleNode("//InputEqArray[@Name='InputEq']/InputEq[@Name='InputEq_15']/EqHandle"));
            // Writing again after reading gives the same XML, so nothing is lost or added in the
            // round trip.
            Assert.Equal(written, Write());
            Assert.True(Setup.InputSettings[0].InputEq.TrackFirst.Value);
            Assert.Equal(6, Setup.InputSettings[0].InputEq.NumActiveChannels.Value);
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
