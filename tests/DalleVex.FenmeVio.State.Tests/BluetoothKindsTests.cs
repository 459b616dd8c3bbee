/*
 * Checks that a connect-Bluetooth-device pre-sequence step keeps its codec settings consistent,
 * raises change events and survives a write and read of the project XML unchanged. The constructor
 * initializes a fresh OmManager, and re-initializing before the read proves the values come from
 * the document.
 */
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.BT;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Statebase.Statevars.Concrete;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class BluetoothKindsTests
    {
        public BluetoothKindsTests()
        {
            OmManager.Initialize(null);
        }

        private static CoronaKind Statebase => OmManager.Instance.Statebase;

        [Fact]
        public void ConnectStepCodecsReorderNotifyAndRoundTripThroughTheProjectXml()
        {
            var step = new ConnectBluetoothDeviceStepKind();
            Statebase.Sequencer.PreSequenceSteps.Add(step);
            BluetoothCodecSettingsCollectionKind codecs = step.ConnectSettings.CodecSettings;
            int events = 0;
            codecs.Aac.AnyValueChanged += (s, e) => events++;

            // Setting the legacy codec to AAC and turning on AAC's variable bit rate are expected
            // to raise two Aac change events, move AAC to the front of the codec order and add VBR
            // to its description.
            codecs.LegacyApiCodecValue = BluetoothA2dpCodec.AAC;
            codecs.Aac.VariableBitRate.Value = true;
            // The legacy sample rate is applied to the SBC codec, whose sample frequency becomes
            // 44100.
            codecs.LegacyApiSampleRateValue = BluetoothA2dpSampleRate.SampleRate_44k;
            step.ConnectSettings.InquiryFilterSettings.DeviceClass.Value = 0x240404;

            Assert.Equal(2, events);
            Assert.Equal(new BluetoothCodecSettingsKind[] { codecs.Aac, codecs.Sbc, codecs.Aptx, codecs.AptxLowLatency, codecs.AptxHd }, codecs.GetCodecOrder());
            Assert.Equal("MPEG-2, MPEG-4, VBR", codecs.Aac.Description);
            Assert.Equal(sbc_sample_freq.SBC_SAMPLE_FREQ_44100, codecs.Sbc.SampleFreq.Value);

            string written = Write();
            OmManager.Initialize(null);
            var document = new XmlDocument();
            document.LoadXml(written);
            OmManager.Instance.DeserializeFromXml(document.DocumentElement.FirstChild, 1, Statebase);

            // Writing the read state again must give identical XML text, so nothing is lost or
            // added by the round trip.
            Assert.Equal(written, Write());
            var read = Assert.IsType<ConnectBluetoothDeviceStepKind>(Statebase.Sequencer.PreSequenceSteps[0]);
            Assert.Equal(BluetoothA2dpCodec.AAC, read.ConnectSettings.CodecSettings.LegacyApiCodecValue);
            Assert.Equal(BluetoothA2dpSampleRate.SampleRate_44k, read.ConnectSettings.CodecSettings.LegacyApiSampleRateValue);
            Assert.Equal(0x240404, read.ConnectSettings.InquiryFilterSettings.DeviceClass.Value);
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
