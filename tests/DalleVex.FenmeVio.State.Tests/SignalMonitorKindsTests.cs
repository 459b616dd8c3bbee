/*
 * Checks that monitor results turn active when the matching input of the active setup gets a
 * connector, and that monitor settings survive a write and read of the project XML. The
 * constructor reinitializes the manager, and xUnit builds a new instance for each test, so every
 * test starts from a fresh statebase.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class SignalMonitorKindsTests
    {
        public SignalMonitorKindsTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// Read on every access rather than cached, so after a reinitialization inside a test it
        /// returns the new statebase and not the discarded one.
        /// </summary>
        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void MonitorInputsFollowTheActiveSignalPathsConnectors()
        {
            ScopeMonitorResultsCollectionKind second = Statebase.ScopeMonitor.Results[1];
            int events = 0;
            // The handler is attached before the connector change, so a count of one proves a
            // single notification for that change.
            second.IsActive.ValueChanged += (s, e) => events++;
            Assert.True(Statebase.ScopeMonitor.Results[0].IsActive.Value);
            Assert.False(second.IsActive.Value);

            // Giving input 1 a connector is what activates the second scope result and the second
            // spectrum input; result 0 was already active before.
            Statebase.ActiveSetup.InputSettings[1].SetInputConnector(InputConnectorType.AnalogUnbalanced);

            Assert.Equal(1, events);
            Assert.True(second.IsActive.Value);
            Assert.True(Statebase.FftSpectrumMonitor.SpectrumResults[1].IsInputActive.Value);
        }

        [Fact]
        public void MonitorSettingsRoundTripAndResetAveragingDropsTheSpectrum()
        {
            Statebase.ScopeMonitor.Results[1].MonitorWaveformResultConfig.Cycles.Value = 7;
            Statebase.FftSpectrumMonitor.SpectrumResults[1].Averages.Value = 12;
            Statebase.PsioMonitor.Line3.Signal.Value = PsioMonitorSignal.FrameClock;
            var spectrum = Statebase.FftSpectrumMonitor.SpectrumResults[0];
            // Gives the first spectrum non-null data, so the later null check shows that
            // ResetAveraging cleared it rather than that it was never set.
            ChangeBatch.Commit(new ScalarChange(spectrum.Data, new Om.Common.OmDataChannelCollectionList()));
            string written = Write();

            OmManager.Instance.FFTSpectrumMonitor.ResetAveraging(0);
            // After the reset, the manager is reinitialized so every value asserted below must
            // come from the XML; the saved spectrum variable still points at the old statebase's
            // object.
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            // FirstChild skips the OmEnvelope root that Write adds and hands the serialized
            // element itself to the reader.
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            Assert.Null(spectrum.Data.Value);
            Assert.Equal(written, Write());
            Assert.Equal(7, Statebase.ScopeMonitor.Results[1].MonitorWaveformResultConfig.Cycles.Value);
            Assert.Equal(12, Statebase.FftSpectrumMonitor.SpectrumResults[1].Averages.Value);
            Assert.Equal(PsioMonitorSignal.FrameClock, Statebase.PsioMonitor.Line3.Signal.Value);
        }

        /// <summary>
        /// Serializes the whole manager under an OmEnvelope root and returns the text, so two calls
        /// can be compared as strings to prove an exact round trip.
        /// </summary>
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
