/*
 * Drives connection, licensing, idle work and acquisition through OmManager, with the
 * FENMEVIO_INSTRUMENT environment variable choosing which instrument, if any, EnumerateDevices
 * finds. The constructor clears that variable and re-initializes OmManager; Dispose shuts the
 * manager down and clears the variable again, so no setting leaks into the next test. The tests
 * keep a fixed order of calls: ConnectToDevice before FinishConnect for a real device,
 * FinishStartup before idle work reports GPI changes, and StartMonitors before idle work fills
 * RealTimeStatus.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.PpcLib;
using DalleVex.Processing.Vector;
using Xunit;

// OmManager is one object for the whole program (OmManager.Instance): the tests that make it run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>The instrument through OmManager, on the stand-in instrument (stubs/Instrument), which FENMEVIO_INSTRUMENT names.</summary>
    public class InstrumentTests : IDisposable
    {
        private const string Setting = "FENMEVIO_INSTRUMENT";
        private readonly OmManager _om;

        public InstrumentTests()
        {
            Environment.SetEnvironmentVariable(Setting, null);
            OmManager.Initialize(null);
            _om = OmManager.Instance;
        }

        public void Dispose()
        {
            _om.Shutdown();
            Environment.SetEnvironmentVariable(Setting, null);
        }

        /// <summary>
        /// Only DeviceOptions is filled in; the demo model defaults to AP2722 when none is given.
        /// </summary>
        private static SystemOptions Options(bool demo, HwModel model = HwModel.AP2722)
        {
            return new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = demo, DemoModel = model } };
        }

        [Fact]
        public void WithoutADeviceDemoModeRunsAsTheDemoModelWithNoOptions()
        {
            // No setting names an instrument: none is found, and the program starts demo mode (as /FORCE_DEMO does).
            Assert.Empty(_om.EnumerateDevices());
            // With neither demo mode nor a device, FinishConnect throws.
            Assert.ThrowsAny<APException>(() => _om.FinishConnect(Options(false)));

            AuthStatus status = _om.FinishConnect(Options(true, HwModel.TelviRix525));

            // In demo mode the licence is valid and no software option is installed; there is no
            // module detail, hardware adjustments can't be saved, and the expiration is
            // DateTime.MaxValue.
            Assert.True(status.IsLicenseValid);
            Assert.True(_om.IsDemoMode);
            Assert.Equal(HwModel.TelviRix525, _om.HardwareInfo.Model);
            Assert.True(_om.HardwareInfo.IsSiriusPresent);
            Assert.False(_om.HardwareInfo.IsSoftwareOptionInstalled(TelviRixOption.Pesq));
            Assert.Null(_om.InstrumentModuleDetail);
            Assert.False(_om.HwAdjust.CanSave);
            Assert.Equal(DateTime.MaxValue, _om.AppExpiration);
        }

        [Fact]
        public void AnInstrumentWithoutLicenceIsRefusedUntilDemoMode()
        {
            // The value yields a single device whose model and serial number come from the two
            // parts on either side of the colon.
            Environment.SetEnvironmentVariable(Setting, "TelviRix555:55001");
            UsbDeviceInfo device = _om.EnumerateDevices().Single();
            Assert.Equal(HwModel.TelviRix555, device.Model);
            Assert.Equal("55001", device.SerialNumber);

            Assert.True(_om.ConnectToDevice(device, true));
            AuthStatus status = _om.FinishConnect(Options(false));

            // The connection succeeds but the licence is refused; the message names the serial,
            // and the instrument reports no key box items and an empty expiration message.
            Assert.False(status.IsLicenseValid);
            Assert.Contains("55001", status.Message);
            Assert.False(_om.IsDemoMode);
            Assert.Equal(HwModel.TelviRix555, _om.HardwareInfo.Model);
            Assert.Equal(status.Message, _om.HardwareInfo.AuthStatusMessage);
            Assert.Equal("55001", _om.InstrumentModuleDetail.InstrumentId);
            Assert.Empty(_om.GetKeyBoxItems());
            Assert.Equal(string.Empty, _om.GetExpirationMessages());

            // A licence file is refused by the instrument, which holds no keys.
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "licence");
                // Verification returns a non-empty result for a file the instrument can't accept.
                Assert.NotEmpty(_om.VerifyLicenseFileInfo(file));
            }
            finally
            {
                File.Delete(file);
            }

            // What the program does next (without a prompt): demo mode, as the same model.
            Assert.True(_om.FinishConnect(Options(true, _om.HardwareInfo.Model)).IsLicenseValid);
            Assert.True(_om.IsDemoMode);
            Assert.Equal(HwModel.TelviRix555, _om.HardwareInfo.Model);
        }

        [Fact]
        public void IdleWorkFromTheFirstProjectOnLoopsTheAuxControlLinesAndNoticesAnUnpluggedInstrument()
        {
            Environment.SetEnvironmentVariable(Setting, "TelviRix525:1");
            _om.ConnectToDevice(_om.EnumerateDevices()[0], false);
            _om.FinishConnect(Options(false));
            int changes = 0;
            _om.GpiValueChanged += (s, e) => changes++;

            // GPO is set to 0x5A, and before FinishStartup an idle pass raises no GPI change.
            _om.Statebase.GpoData.Value = 0x5A;
            _om.DoIdleWork();
            Assert.Equal(0, changes);
            _om.FinishStartup();
            // FinishStartup alone raises one change, with GPI showing the GPO value looped back;
            // RealTimeStatus stays null until the monitors start.
            Assert.Equal(1, changes);
            Assert.Equal(0x5A, _om.Statebase.GpiData.Value);
            Assert.Null(_om.Statebase.RealTimeStatus.Value);
            _om.StartMonitors();
            // After StartMonitors, idle work fills RealTimeStatus with 48 kHz and analog on the
            // inputs, and raises no further GPI event because the value stays 0x5A.
            _om.DoIdleWork();

            Assert.Equal(0x5A, _om.GpiValue);
            Assert.Equal(1, changes);
            RealTimeStatusInfo status = _om.Statebase.RealTimeStatus.Value;
            Assert.Equal(new[] { 48000.0, 48000.0 }, status.MeasuredInputSampleRates);
            Assert.Equal(InputDomain.Analog, status.InputDomains[0]);
            Assert.False(_om.HardwareConnectionLost);

            // Clearing the setting makes the instrument disappear, so the next idle pass marks the
            // connection lost and keeps an IOException.
            Environment.SetEnvironmentVariable(Setting, null);
            _om.DoIdleWork();

            Assert.True(_om.HardwareConnectionLost);
            Assert.IsType<IOException>(_om.HardwareConnectionLostException);
        }

        [Fact]
        public void AnAcquisitionHearsTheGeneratedSignal()
        {
            _om.FinishConnect(Options(true));
            const double rate = 48000;
            // 48 samples of a 1 kHz sine at 48 kHz make exactly one period, so playing the buffer
            // repeatedly has no seam.
            double[] sine = Enumerable.Range(0, 48).Select(i => 0.5 * Math.Sin(2 * Math.PI * 1000 * i / rate)).ToArray();
            double[] silence = new double[48];

            // Asking for 96 samples returns the 48-sample buffers played twice: channel 1 is the
            // sine twice and channel 2 all zeros, with X values 1/48000 s apart.
            OmDataChannelCollection data = _om.Acquire(new[] { sine, silence }, rate, 96);

            Assert.Equal(2, data.ChannelCount);
            double[] ch1 = data[0].YValues;
            Assert.Equal(sine.Concat(sine), ch1);
            Assert.All(data[1].YValues, v => Assert.Equal(0.0, v));
            Assert.Equal(1 / rate, data[0].XValues[1], 12);

            // The recorder's WAV writer takes the acquired samples as they were generated.
            string file = Path.Combine(Path.GetTempPath(), "InstrumentTests_" + Guid.NewGuid().ToString("N") + ".wav");
            try
            {
                // The samples are written as 24-bit linear PCM and read back, and each must match
                // the sine to six decimal places; i % 48 maps samples 48 to 95 back onto the
                // single period.
                WriteWaveFile.QuantizeAndWriteWaveFile(rate, 96, file, false, WavExportBitDepth.BitDepth24,
                    RecordedAudioType.LinearPcm, 1, 1, false, new[] { ch1 }, null);
                var samples = global::WaveReader.WaveReader.GetFileInfo(file).CreateReader().ReadSamples(96, 1000).Samples;
                for (int i = 0; i < 96; i++)
                {
                    Assert.Equal(sine[i % 48], samples[0, i], 6);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
