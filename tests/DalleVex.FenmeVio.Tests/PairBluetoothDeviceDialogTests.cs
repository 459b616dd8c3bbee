using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APError = DalleVex.API.APError;
using APException = DalleVex.API.APException;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Services;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class PairBluetoothDeviceDialogTests
    {
        [Fact]
        public void PairingWithoutAReachableDeviceReportsThePairFailureAndKeepsTheDialogOpenForARetry()
        {
            // The engine other tests of this run started is kept (starting it anew would drop
            // their project's state); no module is connected in either.
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var reported = new List<APException>();
            ErrorService.SetExceptionReportDelegate((ex, isWarning, details, forceThrow) => reported.Add(ex));
            var statebase = OmManager.Instance.Statebase;
            var settings = new BluetoothSettings(statebase.Bluetooth, statebase.UnitReferences);
            using (var dialog = new PairBluetoothDeviceDialog(settings, "00:11:22:33:44:55"))
            {
                dialog.Show();
                var pin = (TextBox)dialog.Controls.Find("textBoxPin", true).Single();
                var pinRequired = (CheckBox)dialog.Controls.Find("checkBoxPinRequired", true).Single();

                // The PIN is typed only when the device asks for one.
                pinRequired.Checked = false;
                Assert.False(pin.Enabled);
                pinRequired.Checked = true;
                Assert.True(pin.Enabled);

                // No module is connected, so the pairing fails: the failure is reported and the
                // dialog stays open with the address and PIN as they were.
                ((Button)dialog.Controls.Find("buttonStartPairing", true).Single()).PerformClick();

                Assert.Contains(reported, ex => ex.ErrorCode == APError.BluetoothPairFailure);
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                Assert.True(dialog.Visible);
                Assert.Equal("00:11:22:33:44:55", dialog.DeviceAddress);
            }
            settings.Dispose();
        }
    }
}
