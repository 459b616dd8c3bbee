/*
 * Opens the DCX port sweep editor on the sweep settings of a new signal acquisition measurement
 * and types values into Port A's table. A value a byte cannot hold is reported through the error
 * service, and the cell keeps the last accepted value. Clicking OK writes the table back to the
 * settings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APError = DalleVex.API.APError;
using APException = DalleVex.API.APException;
using DalleVex.Common.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class DcxPortEditSweepDialogTests
    {
        [Fact]
        public void APortValueNoByteHoldsIsReportedAndTheSweepTableKeepsTheValueBefore()
        {
            DcxSweepSettings settings = ReportProject.AddNewMeasurement(DalleVex.API.MeasurementType.SignalAcquisition)
                .GetMeasurement(true).NestedSweepSettings.DcxSweepSettings;
            var reported = new List<APException>();
            // Reported errors are collected here instead of shown, so the refused value can be
            // checked afterwards.
            ErrorService.SetExceptionReportDelegate((ex, isWarning, details, forceThrow) => reported.Add(ex));
            using (var dialog = new DcxPortEditSweepDialog(settings))
            {
                dialog.Show();
                ((CheckBox)dialog.Controls.Find("settingCheckBoxEnablePortA", true).Single()).Checked = true;
                var sheet = ((APSpread)dialog.Controls.Find("apSpread1", true).Single()).Sheets[0];

                // The user types a value into Port A's first step: 200 is taken, 300 is refused.
                sheet.Cells[0, 0].Text = "200";
                sheet.Cells[0, 0].Text = "300";

                Assert.Contains(reported, ex => ex.ErrorCode == APError.ValueOutOfRange);
                // The cell shows the kept value 200 in hexadecimal, as C8.
                Assert.Equal("C8", sheet.Cells[0, 0].Text);
                ((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
            }
            // Port A's 200 lands in the first of the four bytes; the others stay 0.
            Assert.Equal(new byte[] { 200, 0, 0, 0 }, settings.PortSweepTable.Value);
        }
    }
}
