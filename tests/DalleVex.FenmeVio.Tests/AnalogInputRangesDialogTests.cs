/*
 * Checks the analog input ranges dialog's grid against the signal path setup: one row per active
 * range and column 1 holding each range's text. An edit in the grid must be written to the setup
 * context, and a range changed in the model must show in its row.
 */
using System.Linq;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Measurements;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class AnalogInputRangesDialogTests
    {
        [Fact]
        public void TheSignalPathsRangeGridShowsARangeAChannelAndWritesAnEditedRangeToTheSetup()
        {
            // The manager is shared across tests and is initialized here only if no earlier test
            // did so.
            if (OmManager.Instance == null)
                OmManager.Initialize(null);
            var context = OmManager.Instance.Statebase.SignalPaths[0].SignalPathSetup;
            using (var setup = SignalPathSetupMeasurement.Create(context))
            using (var dialog = new AnalogInputRangesDialog(setup))
            {
                var ranges = setup.InternalAnalogInputRanges;
                // Both are switched off before the edit; the assert below expects row 1's value to
                // land on channel 1 alone.
                ranges.AutoRange = false;
                ranges.TrackFirstChannel = false;
                var sheet = ((APSpread)dialog.Controls.Find("fpSpreadInputChannels", true).Single()).Sheets[0];

                Assert.Equal(ranges.ActiveRangeCount, sheet.RowCount);
                Assert.Equal(ranges[1].Text, sheet.Cells[1, 1].Text);

                // The user types a range into the second channel's row.
                sheet.Cells[1, 1].Text = "4";
                // Compared to six decimal places, the typed text "4" must arrive as the value 4.0
                // in the setup context's range array.
                Assert.Equal(4.0, context.AnalogInputRanges.RangeArray[1].Value, 6);

                // A range set elsewhere shows in its row.
                ranges[0].Text = "2";
                Assert.Equal(ranges[0].Text, sheet.Cells[0, 1].Text);
            }
        }
    }
}
