/*
 * Opens the report settings dialog on a new sequence report. It checks that choosing the custom
 * Word document style hides the summary check box and that choosing the starting style again shows
 * it. The combo box indexes follow ReportType.
 */
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    /// <summary>
    /// Tests sharing ReportProject's collection never run at the same time as each other.
    /// </summary>
    [Collection(nameof(ReportProject))]
    public class EditReportSettingsDialogTests
    {
        [Fact]
        public void TheReportOptionsHiddenForTheCustomStyleShowAgainForTheStandardOne()
        {
            // Declared outside the try block so finally can dispose it; it stays null if the
            // constructor throws.
            SequenceReport report = null;
            try
            {
                report = new SequenceReport(ReportProject.NewProject());
                using (var dialog = new EditReportSettingsDialog(report, report.ReportInfoState, false))
                {
                    dialog.Show();
                    var style = (ComboBox)dialog.Controls.Find("comboBoxReportStyle", true).Single();
                    var summary = (CheckBox)dialog.Controls.Find("checkBoxShowSummary", true).Single();
                    // The starting index is remembered so the test can switch back to it.
                    int standard = style.SelectedIndex;
                    Assert.True(summary.Visible);

                    style.SelectedIndex = (int)ReportType.CustomWordDocument;
                    Assert.False(summary.Visible);
                    style.SelectedIndex = standard;
                    Assert.True(summary.Visible);
                }
            }
            finally
            {
                report?.Dispose();
            }
        }
    }
}
