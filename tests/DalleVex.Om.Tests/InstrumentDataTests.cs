/*
 * Checks the rules for instrument-side data. These cover encoding and decoding of consumer and
 * professional digital channel status blocks and audio info frames, and how a metadata reading
 * judges channel status validity. They also cover licence options measured against the
 * instrument's own clock, measurement restrictions by hardware model, the out-of-range check on
 * measured input rates, the TEDS system check against a stored reference, and timestamp-ordered
 * command logs. The system check uses two in-test fakes: Microphone keeps its user area in memory
 * and Measurer reports a settable level. The reference and later check runs share state through
 * those same instances, so that test depends on call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.PpcLib;
using DalleVex.Om.RealTimeComm;
using DalleVex.TEDS;
using SecuritySupport.KeyBoxOptionInfo;
using Xunit;

namespace DalleVex.Om.Tests
{
    /// <summary>The rules of the instrument's data: channel status and info frame fields, options by the instrument's clock, rates, logs.</summary>
    public class InstrumentDataTests
    {
        /// <summary>
        /// Enum.GetValues orders members by their underlying value. This gives a member's rank in
        /// that order, which the status-bit tests write as the field code.
        /// </summary>
        private static int IndexOf(Enum value) => Array.IndexOf(Enum.GetValues(value.GetType()), value);

        [Fact]
        public void ConsumerStatusFieldsLieWhereTheStandardPutsThem()
        {
            // A consumer block is 24 bytes, 192 bits. The fields are set by the rank that IndexOf
            // returns.
            var values = new ConsumerStatusBitsValues(new byte[24]);
            values.SetValue(CommonStatusBits.SamplingFrequency, IndexOf(StatusBitsSamplingFrequencyConsumer.Frequency48k));
            values.SetValue(CommonStatusBits.Emphasis, IndexOf(StatusBitsEmphasisConsumerAudio.Pre_50_15us));
            values.SetValue(ConsumerStatusBits.CategoryCode, IndexOf(StatusBitsCategoryCode.DVD));

            // Byte 3 holds the sampling frequency field, as the validity checks below show by
            // rewriting only that byte.
            byte[] bytes = values.GetBytes();
            Assert.Equal(0x02, bytes[3]);       // bit 25
            Assert.Equal(0x08, bytes[0]);       // bit 3
            Assert.Equal(0x19, bytes[1]);
            // Reading back from the raw bytes returns the enum members, not their ranks.
            var read = new ConsumerStatusBitsValues(bytes);
            Assert.Equal(StatusBitsSamplingFrequencyConsumer.Frequency48k, read.GetRawValue(CommonStatusBits.SamplingFrequency));
            Assert.Equal(StatusBitsCategoryCode.DVD, read.GetRawValue(ConsumerStatusBits.CategoryCode));

            bytes[3] = 0x0F;                    // "Reserved" is a named code
            Assert.True(new ConsumerStatusBitsValues(bytes).HasValidValue(CommonStatusBits.SamplingFrequency));
            bytes[3] = 0x07;                    // no code
            Assert.False(new ConsumerStatusBitsValues(bytes).HasValidValue(CommonStatusBits.SamplingFrequency));
        }

        [Fact]
        public void ProfessionalStatusCarriesItsCrcAndChannelNumber()
        {
            var values = new ProfessionalStatusBitsValues(null);
            // Under Undefined the channel number 100 is kept. Under Mode1, 5 is accepted and 17 is
            // refused with APException, so the allowed range depends on the mode. Setting a number
            // under Mode1 also writes the MultichannelMode field.
            values.SetChannelNumber(StatusBitsMultichannelMode.Undefined, 100);
            Assert.Equal(100, values.GetRawValue(CommonStatusBits.ChannelNumber));
            values.SetChannelNumber(StatusBitsMultichannelMode.Mode1, 5);
            Assert.Equal(5, values.GetRawValue(CommonStatusBits.ChannelNumber));
            Assert.Equal(StatusBitsMultichannelMode.Mode1, values.GetRawValue(ProfessionalStatusBits.MultichannelMode));
            Assert.ThrowsAny<APException>(() => values.SetChannelNumber(StatusBitsMultichannelMode.Mode1, 17));
            // true stores the text as channel origin, and false stores the number as time of day,
            // as the decoded fields below show. Time of day decodes as its decimal text.
            values.SetChannelOriginOrDest(true, "ST1");
            values.SetLocalAddressOrTimeOfDay(false, 123456u);

            // GetBytes produces the full block including its CRC, which the reading checks next.
            byte[] block = values.GetBytes();
            Assert.Equal("ST1", new ProfessionalStatusBitsValues(block).GetDecodedValue(ProfessionalStatusBits.ChannelOrigin));
            Assert.Equal("123456", new ProfessionalStatusBitsValues(block).GetDecodedValue(ProfessionalStatusBits.TimeOfDay));
            // The block fills the first status slot, so validity A is Valid. With no second block
            // given, B is None.
            var reading = new DigitalMetaDataReading(0, InputType.Digital, false, false, block, null, null, null, null);
            Assert.Equal(ChannelStatusValidity.Valid, reading.GetChannelStatusValidityA);
            Assert.Equal(ChannelStatusValidity.None, reading.GetChannelStatusValidityB);
            // Flipping one bit in byte 5 after the CRC was computed makes the check fail, so A
            // turns Invalid.
            block[5] ^= 0x10;
            Assert.Equal(ChannelStatusValidity.Invalid, new DigitalMetaDataReading(0, InputType.Digital, false, false, block, null, null, null, null).GetChannelStatusValidityA);
        }

        [Fact]
        public void InfoFrameFieldsHoldTheirCodes()
        {
            var frame = new AudioInfoFrameValues(null);
            frame.SetValue(AudioInfoFrameBits.CodingType, (int)AudioInfoFrameCodingType.AC3);
            frame.SetValue(AudioInfoFrameBits.ChannelCount, (int)AudioInfoFrameChannelCount.SixChannel);
            frame.SetValue(AudioInfoFrameBits.Downmix, (int)AudioInfoFrameInhibitDownmixFlag.Prohibited);

            // Only bytes 0 and 4 are set. The rest of the 10-byte frame stays zero.
            Assert.Equal(new byte[] { 0x25, 0, 0, 0, 0x80, 0, 0, 0, 0, 0 }, frame.GetBytes());
            // The frame goes into the info-frame slot of the reading. With no other blocks given,
            // a Dolby field reports NotPresent.
            var reading = new DigitalMetaDataReading(0, InputType.Digital, false, false, null, null, null, frame.GetBytes(), null);
            Assert.Equal(frame.GetDecodedValue(AudioInfoFrameBits.CodingType), reading.GetDecodedValue(MetadataField.HdmiAifCodingType));
            Assert.Equal(MetaDataState.NotPresent, reading.GetValue(MetadataField.DolbyBsid, out _));
            // LookupB maps a field of the A status block to its B counterpart, and that B field
            // belongs to the StatusBitsPro group.
            Assert.Equal(MetadataField.CsB_Lock, MetaDataGroups.LookupB(MetadataField.CsA_Lock));
            Assert.True(MetaDataGroups.ContainsKey(MetaDataGroupEnum.StatusBitsPro, MetadataField.CsB_Lock));
        }

        [Fact]
        public void AnOptionCountsUntilItExpiresByTheInstrumentClock()
        {
            var clock = new DateTime(2030, 1, 1);
            var options = new[]
            {
                new OptionInfo(OptionType.TelviRix, OptionInfo.CodeOf(TelviRixOption.Pesq), clock.AddDays(1)),
                new OptionInfo(OptionType.TelviRix, OptionInfo.CodeOf(TelviRixOption.Polqa), clock.AddDays(-1)),
            };
            // HwInfo is given its own clock, and expiry is judged against it rather than the
            // machine time. Pesq expires a day after it and Polqa a day before, so only Pesq
            // counts.
            var hw = new HwInfo(HwModel.TelviRix555, options, clock, string.Empty);

            Assert.True(hw.IsSoftwareOptionInstalled(TelviRixOption.Pesq));
            Assert.False(hw.IsSoftwareOptionInstalled(TelviRixOption.Polqa));
            Assert.Single(hw.GetNonExpiredOptions(clock));
            // Two days on, both options have expired and none remain.
            Assert.Empty(new HwInfo(HwModel.TelviRix555, options, clock.AddDays(2), string.Empty).GetNonExpiredOptions(clock.AddDays(2)));
            Assert.True(hw.IsEagPresent && hw.SupportsExtSync);
            // The 555 reports the EAG and external sync features, while the 515 refuses a balanced
            // digital output connector.
            Assert.False(new HwInfo(HwModel.TelviRix515, options, clock, string.Empty).IsValidOutputConnector(OutputConnectorType.DigitalBalanced));
        }

        [Fact]
        public void AMeasurementNeedsItsHardwareAndLicence()
        {
            var clock = new DateTime(2030, 1, 1);
            // DateTime.MaxValue gives a licence that does not expire.
            var pesq = new[] { new OptionInfo(OptionType.TelviRix, OptionInfo.CodeOf(TelviRixOption.Pesq), DateTime.MaxValue) };
            var restrictions = MeasurementRestrictionsManager.Instance;

            // CmrrI is supported on the 555 and not on the 515. The 515 reports a non-empty
            // required option for it, and passing true as the second argument gives an empty list
            // for the same model.
            Assert.True(restrictions.IsSupported(MeasurementType.CmrrI, new HwInfo(HwModel.TelviRix555, null, clock, "")));
            Assert.False(restrictions.IsSupported(MeasurementType.CmrrI, new HwInfo(HwModel.TelviRix515, null, clock, "")));
            Assert.NotEmpty(restrictions.GetRequiredOption(MeasurementType.CmrrI, false, new HwInfo(HwModel.TelviRix515, null, clock, "")));
            Assert.Empty(restrictions.GetRequiredOption(MeasurementType.CmrrI, true, new HwInfo(HwModel.TelviRix515, null, clock, "")));
            // Pesq needs a licence on the 515 until the pesq option is passed in.
            Assert.NotEmpty(restrictions.GetRequiredOption(MeasurementType.Pesq, false, new HwInfo(HwModel.TelviRix515, null, clock, "")));
            Assert.Empty(restrictions.GetRequiredOption(MeasurementType.Pesq, false, new HwInfo(HwModel.TelviRix515, pesq, clock, "")));
        }

        [Fact]
        public void AMeasuredRateFarFromItsFixedRateIsOutOfRange()
        {
            var domains = new[] { InputDomain.Digital };
            // Against 48000, a first-array rate of 48100 is within range and 44100 is not. When
            // the second array holds 0, no out-of-range is reported.
            Assert.False(new RealTimeStatusInfo(domains, new[] { 48100.0 }, new[] { 48000.0 }, 48000, null, null).MeasuredInputRateOutOfRangeFromFixedRate);
            Assert.True(new RealTimeStatusInfo(domains, new[] { 44100.0 }, new[] { 48000.0 }, 48000, null, null).MeasuredInputRateOutOfRangeFromFixedRate);
            Assert.False(new RealTimeStatusInfo(domains, new[] { 44100.0 }, new[] { 0.0 }, 48000, null, null).MeasuredInputRateOutOfRangeFromFixedRate);
        }

        private sealed class Microphone : ITedsDataModule
        {
            /// <summary>
            /// The user area persists between calls, so a reference written by one step is read by
            /// the next.
            /// </summary>
            private readonly Dictionary<string, string> _userArea = new Dictionary<string, string>();
            public TedsScanModule Module => TedsScanModule.InternalMic;
            public TransducerTedsChannel Channel => TransducerTedsChannel.Mic1Unbalanced;
            public byte[] ReadMemory() => new byte[] { 0x12, 0x34, 0x56, 0x78, 0x9A, 0xBC, 0xDE, 0xF0 };
            /// <summary>
            /// Returns a copy, so the stored area changes only through WriteUserData, which
            /// replaces it whole.
            /// </summary>
            public IDictionary<string, string> ReadUserData() => new Dictionary<string, string>(_userArea);
            public void WriteUserData(IDictionary<string, string> values) { _userArea.Clear(); foreach (var v in values) _userArea[v.Key] = v.Value; }
        }

        private sealed class Measurer : ISysCheckLevelMeasurer
        {
            /// <summary>
            /// Level is what the next run reports. AskedFrequency records the generator frequency
            /// so the test can check which one was used.
            /// </summary>
            public double Level;
            public double AskedFrequency;
            public SysCheck2.SysCheckResultCode Run(double genFreq, out double measuredFreq, out double measuredLevel)
            {
                AskedFrequency = genFreq;
                // The asked frequency is echoed back as the measured one.
                measuredFreq = genFreq;
                measuredLevel = Level;
                return SysCheck2.SysCheckResultCode.Success;
            }
        }

        [Fact]
        public void ASysCheckPassesWithinItsAcceptanceOfTheReference()
        {
            var mic = new Microphone();
            var measurer = new Measurer { Level = 0.05 };

            // With no reference in the user area yet, the check returns MissingValues. Making the
            // reference at 0.05 stores it at DefaultReferenceFrequency, after which two values can
            // be read.
            Assert.Equal(SysCheck2.SysCheckResultCode.MissingValues, SysCheck2.RunSysCheck(mic, TedsSysCheckAcceptanceLevel.Point5dB, measurer).Code);
            Assert.Equal(SysCheck2.SysCheckResultCode.Success, SysCheck2.MakeSysCheckReference(mic, measurer).Code);
            Assert.Equal(SysCheck2.DefaultReferenceFrequency, measurer.AskedFrequency);
            Assert.Equal(2, SysCheckOperations.ReadSysCheckValues(mic, true).Count());

            // Worked: 10^(0.4/20) ≈ 1.0471, so the level is about 0.05236. That is inside the 0.5
            // dB acceptance and outside 0.3 dB.
            measurer.Level = 0.05 * Math.Pow(10, 0.4 / 20);     // 0.4 dB above the reference
            SysCheckResult passed = SysCheck2.RunSysCheck(mic, TedsSysCheckAcceptanceLevel.Point5dB, measurer);
            Assert.Equal(SysCheck2.SysCheckResultCode.Success, passed.Code);
            Assert.NotNull(passed.AcquireResult);
            Assert.Equal(SysCheck2.SysCheckResultCode.Failure, SysCheck2.RunSysCheck(mic, TedsSysCheckAcceptanceLevel.Point3dB, measurer).Code);
            // A null module yields the Exception code instead of throwing.
            Assert.Equal(SysCheck2.SysCheckResultCode.Exception, SysCheck2.RunSysCheck(null, TedsSysCheckAcceptanceLevel.Point3dB, measurer).Code);
        }

        [Fact]
        public void LoggedCommandsStayInTimestampOrder()
        {
            var t = new DateTime(2030, 1, 1);
            var log = new List<BluetoothAtCommandInfo>();
            // Insertion keeps timestamp order, and an item whose time equals an existing one goes
            // after it. A therefore moves to the front and C lands after B.
            log.InsertItemInOrder(new BluetoothAtCommandInfo(t.AddSeconds(2), "B", false));
            log.InsertItemInOrder(new BluetoothAtCommandInfo(t, "A", true));
            log.InsertItemInOrder(new BluetoothAtCommandInfo(t.AddSeconds(2), "C", false));

            Assert.Equal(new[] { "A", "B", "C" }, log.ConvertAll(c => c.Command));
        }
    }
}
