/*
 * Opens the device class editor on the class "240404" and checks that the class value follows the
 * service class checks. OK is enabled only while at least one service class is checked. Only the
 * service part changes, and the last four digits stay "0404".
 */
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class EditDeviceClassDialogTests
    {
        [Fact]
        public void TheClassOfDeviceFollowsItsPartsAndOkNeedsAServiceClass()
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            // 0x240404: rendering and audio services, an audio/video device, a headset.
            using (var dialog = new EditDeviceClassDialog("240404", true))
            {
                dialog.Show();
                var services = dialog.Controls.OfType<CheckedListBox>().Single();
                var ok = (Button)dialog.AcceptButton;
                Assert.Equal("240404", dialog.DeviceClass);
                // The class holds two service classes, so two items start checked.
                Assert.Equal(2, services.CheckedIndices.Count);
                Assert.True(ok.Enabled);

                // A class without any service class is refused.
                foreach (int index in services.CheckedIndices.Cast<int>().ToList())
                    services.SetItemChecked(index, false);
                Assert.Equal("000404", dialog.DeviceClass);
                Assert.False(ok.Enabled);

                // Checking only the last service item puts a service class back, which enables OK
                // again.
                services.SetItemChecked(services.Items.Count - 1, true);
                Assert.NotEqual("000404", dialog.DeviceClass);
                Assert.True(ok.Enabled);
            }
        }
    }
}
