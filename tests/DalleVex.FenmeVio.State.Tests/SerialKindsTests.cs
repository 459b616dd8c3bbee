/*
 * Covers the serial transmitter and receiver settings and the PSIO settings of the first signal
 * path setup. Setup is read through OmManager.Instance on every access, so it follows each
 * re-initialization. The first test commits a batch, checks the computed clocks and round-trips
 * the whole project. The second checks the rates and validity flags PSIO works out, and when the
 * receiver follows the transmitter. The third writes only PsioTx into its own envelope and reads
 * it back into the same object.
 */
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class SerialKindsTests
    {
        public SerialKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static SignalPathSetupContext Setup => OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;

        [Fact]
        public void SerialSettingsNotifyWorkOutTheClocksAndRoundTripThroughTheProjectXml()
        {
            int events = 0;
            // Only the transmitter's handler is counted: its three changed values give 3, and the
            // four receiver changes do not.
            Setup.SerialTx.ValuesChanged += (s, e) => events++;

            OmManager.Instance.CommitMultipleChanges(new StatebaseChange[]
            {
                new ScalarChange(Setup.SerialTx.SampleRate, 96000),
                new ScalarChange(Setup.SerialTx.MckMultiplier, 128),
                new ScalarChange(Setup.SerialTx.DataLineSelector[2], true),
                new ScalarChange(Setup.SerialRx.SelectedDataLine, 3),
                new ScalarChange(Setup.SerialRx.MckOff, false),
                new ScalarChange(Setup.SerialRx.MckRate, 12288000),
                new ScalarChange(Setup.SerialRx.SampleRate, 500000),
            });

            Assert.Equal(3, events);
            // The computed clock is the sample rate times the multiplier: 96000 × 128 = 12288000.
            Assert.Equal(96000 * 128, Setup.SerialTx.ComputedMckRate.Value);
            Assert.True(Setup.SerialTx.ComputedMckRateActive.Value);
            Assert.False(Setup.SerialTx.IsSlaveMode.Value);
            // The receiver's 500000 sample rate is clipped to SerialVars.MaxSampleRate.
            Assert.Equal(SerialVars.MaxSampleRate, Setup.SerialRx.SampleRateClip.Value);
            // With the receiver clock on, the computed multiplier reads -1 but stays active.
            Assert.Equal(-1, Setup.SerialRx.ComputedMckMultiplier.Value);
            Assert.True(Setup.SerialRx.ComputedMckMultiplier.IsActive(ActiveRuleType.StateActive));
            Assert.True(Setup.SerialRx.FrameClkRate.IsActive(ActiveRuleType.StateActive));

            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, OmManager.Instance.Statebase);

            // The receiver element is written with the Name attribute SerialRxVars1.
            Assert.NotNull(document.SelectSingleNode("//SerialRxVars[@Name='SerialRxVars1']/SelectedDataLine"));
            // Computed values are not written; ComputedMckRate comes back from the stored rate and
            // multiplier.
            Assert.Null(document.SelectSingleNode("//SerialTxVars/ComputedMckRate"));
            Assert.Equal(written, Write());
            Assert.Equal(96000 * 128, Setup.SerialTx.ComputedMckRate.Value);
            Assert.True(Setup.SerialTx.DataLineSelector[2].Value);
            Assert.Equal(3, Setup.SerialRx.SelectedDataLine.Value);
        }

        [Fact]
        public void PsioWorksOutItsRatesAndLimitsAndTheReceiverFollowsTheTransmitterOnlyWithThePsioOutput()
        {
            PsioTxKind tx = Setup.PsioTx;
            tx.SampleRate.Value = 192000;
            tx.NumChsPerDataLine.Value = 16;

            // The master clock is 192000 × 256 = 49152000 and the bit rate is 192000 × 16 channels
            // × 32 = 98304000. Both the clock rate and the clock ratio are flagged invalid.
            Assert.Equal(192000 * 256, tx.CalculatedMasterClockRate.Value);
            Assert.Equal(192000 * 16 * 32, tx.CalculatedBitRate.Value);
            Assert.False(tx.IsClockRateValid.Value);
            Assert.False(tx.IsMasterClockFrameClockRatioValid.Value);
            // With two data lines the throughput is invalid, and a warning text is given.
            tx.NumDataLines.Value = 2;
            Assert.False(tx.IsDataThroughputValid.Value);
            Assert.NotEmpty(tx.GetDataThroughputWarning());

            PsioRxKind rx = Setup.PsioRx;
            // Left at its defaults, the receiver gives a NaN sample rate while its clock rate
            // still counts as valid.
            Assert.True(double.IsNaN(rx.CalculatedSampleRate.Value));
            Assert.True(rx.IsClockRateValid.Value);
            // SyncRxToTx is visible and takes effect only once the output connector is PSIO.
            // Before that the receiver's own settings stay active; after it they are not.
            rx.SyncRxToTx.Value = true;
            Assert.False(rx.SyncRxToTxVisible.Value);
            Assert.True(rx.SettingsActive.Value);
            Setup.OutputConnector.Value = OutputConnectorType.PSIO;
            Assert.True(rx.SyncRxToTxVisible.Value);
            Assert.False(rx.SettingsActive.Value);
        }

        [Fact]
        public void ASettingsFileKeepsOneInterfaceAndReadsBackIntoIt()
        {
            // A custom frame shift is what enables the frame delay.
            Setup.PsioTx.FrameShift.Value = FrameShift.ShiftCustom;
            Setup.PsioTx.FrameDelay.Value = 9;
            Assert.True(Setup.PsioTx.FrameDelayEnabled.Value);
            var document = new XmlDocument();
            XmlElement envelope = document.CreateElement("ProgrammableSerialEnvelope");
            document.AppendChild(envelope);
            // Only the PSIO transmitter is written, as a single PsioTx element in the envelope.
            Setup.PsioTx.SerializeToXml(envelope, new XmlProtectedDocument(document));
            // The value is changed after writing, so getting 9 back shows it came from the XML.
            Setup.PsioTx.FrameDelay.Value = 2;

            OmManager.Instance.DeserializeFromXml(envelope, 1, Setup.PsioTx);

            Assert.Equal("PsioTx", envelope.FirstChild.Name);
            Assert.Equal(9, Setup.PsioTx.FrameDelay.Value);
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
