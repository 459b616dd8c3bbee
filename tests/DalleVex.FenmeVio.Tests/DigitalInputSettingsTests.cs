/*
 * Checks that the serial digital input panel puts a warning on its fixed-rate panel when the
 * real-time status shows the digital input's fixed rate differing from the rate it measures. The
 * test borrows the shared engine's statebase, swaps in a made-up status, reads the panel's private
 * error provider by reflection and puts the earlier status back afterwards.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class DigitalInputSettingsTests
    {
        [Fact]
        public void TheSerialInputsFixedRateWarningNamesTheDigitalInputsFixedRate()
        {
            // An engine already started by another test in the run is reused; one is started only
            // when none exists.
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            // The write-enabled view lets the test replace the status, and the earlier value is
            // kept so the finally block can restore it for other tests sharing the engine.
            var status = (ICustomKind_ReadWrite<RealTimeStatusInfo>)OmManager.Instance.Statebase.RealTimeStatus;
            var reported = status.Value;
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            try
            {
                using (var setup = SignalPathSetupMeasurement.Create(context))
                using (var serial = new AdvancedSignalPathSetupSerialInput())
                {
                    serial.Connect(setup.DigitalInputBitDepthSetting, setup.SerialRxModSettings,
                        context.SerialRx.MckMultiplierValid, context.InputSettings[0].GenMon);
                    // The analog input runs at its fixed 44.1 kHz; the digital input, fixed at 96 kHz, measures 48 kHz.
                    status.Value = new RealTimeStatusInfo(new[] { InputDomain.Analog, InputDomain.Digital },
                        new[] { 44100.0, 48000.0 }, new[] { 44100.0, 96000.0 }, 48000, null, null);
                    // The warnings sit in a private field of the base control, so they are read by
                    // reflection, and the field name must match.
                    var warnings = (ErrorProvider)typeof(DigitalInputSettingsBaseControl)
                        .GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(serial);

                    // The expected text is the mismatch message naming 96000 in hertz, the digital
                    // input's fixed rate, not the 48 kHz it measures.
                    Assert.Equal(ResourceService.GetString(ResourceString.RealTimeStatus_CaptureDevicesMismatchSampleRates,
                            UnitServices.GetString(ReferencedValues.Empty, 96000.0, Unit.Hertz, Unit.Hertz)),
                        warnings.GetError(serial.Controls.Find("panelFixedRate", true).Single()));
                }
            }
            finally
            {
                status.Value = reported;
            }
        }
    }
}
