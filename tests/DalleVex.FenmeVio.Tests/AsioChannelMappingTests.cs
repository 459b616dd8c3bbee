/*
 * Checks that dragging a file from another application over the ASIO profile dialog's input
 * channel grid leaves its rows' text unchanged. The test fakes a driver's buffer sizes on the
 * active profile and opens the dialog. It then finds a pixel over the grid's second row, raises
 * the drag-over handler there with a file drop, and compares the first column before and after.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class AsioChannelMappingTests
    {
        [Fact]
        public void AFileDraggedOverTheAsioInputChannelGridLeavesItsRowsAsTheyAre()
        {
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            using (var setup = SignalPathSetupMeasurement.Create(context))
            {
                // The active profile's driver reports its buffer sizes, as a connected device does.
                var device = setup.AsioSettings.ActiveDevice.Profile.Device;
                // Kept so the finally block can put the shared setup back for later tests.
                DeviceInfo noDevice = device.Value;
                device.Value = new DeviceInfo { minBufferSize = 64, maxBufferSize = 2048, preferredBufferSize = 512, granularity = -1 };
                try
                {
                    using (var dialog = new AsioProfileSettingsDialog(setup.AsioSettings))
                    {
                        dialog.Show();
                        var spread = (APSpread)dialog.Controls.Find("spreadInputChannels", true).Single();
                        var sheet = spread.ActiveSheet;
                        // Text of the first column of every row, to compare after the drag.
                        string[] before = Enumerable.Range(0, sheet.RowCount).Select(i => sheet.Cells[i, 0].Text).ToArray();

                        // The pointer rests on the grid's second row, carrying a file from another application.
                        int x = spread.Width / 2;
                        // Scans downward from the top at the horizontal middle until a pixel lies
                        // in row 1. Pixels outside any cell give null, which the ?. operator
                        // passes over. First throws if no pixel falls in row 1.
                        int y = Enumerable.Range(0, spread.Height).First(py => spread.GetRootWorkbook().GetCellFromPixel(x, py)?.Row == 1);
                        // DragEventArgs takes screen coordinates, so the client point is
                        // converted.
                        var screen = spread.PointToScreen(new System.Drawing.Point(x, y));
                        var data = new DataObject(DataFormats.FileDrop, new[] { "take.wav" });
                        // Allowed effects All, current effect None, and no key state.
                        var drag = new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.All, DragDropEffects.None);
                        try
                        {
                            // OnDragOver is protected, so it is called by reflection.
                            typeof(Control).GetMethod("OnDragOver", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(spread, new object[] { drag });
                        }
                        catch (TargetInvocationException ex)
                        {
                            // Rethrows the handler's own exception with its stack instead of the
                            // reflection wrapper, so a failure names the real cause.
                            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                        }

                        Assert.Equal(before, Enumerable.Range(0, sheet.RowCount).Select(i => sheet.Cells[i, 0].Text).ToArray());
                    }
                }
                finally
                {
                    device.Value = noDevice;
                }
            }
        }
    }
}
