/*
 * Imports CSV data into a freshly run signal acquisition measurement through the import dialog
 * without showing it. The file picker and progress dialog are bypassed by calling the dialog's
 * private DoImport and OK handler directly. Each CSV has a title row, a row of channel names, X
 * and Y headers, a unit row and then the data rows, and its units decide which result can take it.
 * After OK, the acquired waveform result holds an extra data set marked as imported, with one
 * channel per X/Y column pair.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DalleVex.API;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using Xunit;

namespace DalleVex.FenmeVio.Tests
{
    public class ImportDataDialogTests
    {
        /// <summary>
        /// Invokes a private instance method by name through reflection.
        /// </summary>
        private static void Call(ImportDataDialog dialog, string method, params object[] args)
        {
            try
            {
                typeof(ImportDataDialog).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception with its stack trace instead of the
                // TargetInvocationException wrapper, so Assert.Throws sees the APException itself.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        [Fact]
        public void TheImportDataDialogOpensAndImportsXyDataIntoAResult()
        {
            BaseMeasurement measurement = ReportProject.RunNewMeasurement(MeasurementType.SignalAcquisition);
            var waveform = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.AcquiredWaveform];
            // A GUID in the temp file name keeps tests and runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "import-dialog-" + Guid.NewGuid().ToString("N") + ".csv");
            // The file has two channels, each an X and Y pair in seconds and volts, over three
            // rows.
            File.WriteAllText(file, "Acquired Waveform,,,\r\nCh1,,Ch2,\r\nX,Y,X,Y\r\ns,V,s,V\r\n0,0.1,0,0.2\r\n0.001,0.3,0.001,0.4\r\n0.002,0.5,0.002,0.6\r\n");
            try
            {
                // The dialog as the measurement view's Import Data menu makes it (SequenceView.OnImportDataMenu).
                using (var dialog = new ImportDataDialog(measurement.ResultCollection.ImportExportResultsList, measurement.ResultCollection.ImportData))
                {
                    // What the progress dialog runs once the file picker, opened as the dialog shows, returns the file; then OK.
                    Call(dialog, "DoImport", file, (MeasurementProgressEventHandler)((progress, message) => { }));
                    // Only OK moves the loaded data into the result.
                    Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                }

                // Single finds the one data set whose type maps to Imported and fails if there is
                // none or more than one.
                OmDataChannelCollection imported = waveform.ResultKind.Data.Value.AsAppendedXY().AllData
                    .Single(d => d.DataType.ToSourceDataType() == SourceDataType.Imported);
                // Channel 0 gets Ch1's X and Y columns, and channel 1 gets Ch2's.
                Assert.Equal(new[] { 0.0, 0.001, 0.002 }, imported[0].XValues.ToArray());
                Assert.Equal(new[] { 0.1, 0.3, 0.5 }, imported[0].YValues.ToArray());
                Assert.Equal(new[] { 0.2, 0.4, 0.6 }, imported[1].YValues.ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AFileWhoseUnitsFitNoResultLeavesTheFileLoadedBeforeToBeImported()
        {
            BaseMeasurement measurement = ReportProject.RunNewMeasurement(MeasurementType.SignalAcquisition);
            var waveform = (AppendedGraphResult)measurement.ResultCollection[MeasurementResultType.AcquiredWaveform];
            string file = Path.Combine(Path.GetTempPath(), "import-dialog-" + Guid.NewGuid().ToString("N") + ".csv");
            string other = Path.Combine(Path.GetTempPath(), "import-dialog-" + Guid.NewGuid().ToString("N") + ".csv");
            // The first file is in seconds and volts like the acquired waveform; the other is in
            // hertz.
            File.WriteAllText(file, "Acquired Waveform,\r\nCh1,\r\nX,Y\r\ns,V\r\n0,0.1\r\n0.001,0.3\r\n");
            File.WriteAllText(other, "Spectrum,\r\nCh1,\r\nX,Y\r\nHz,V\r\n100,0.1\r\n200,0.3\r\n");
            try
            {
                using (var dialog = new ImportDataDialog(measurement.ResultCollection.ImportExportResultsList, measurement.ResultCollection.ImportData))
                {
                    Call(dialog, "DoImport", file, (MeasurementProgressEventHandler)((progress, message) => { }));
                    // The user then picks a file of frequency data, which no result of the measurement takes.
                    Assert.Throws<APException>(() => Call(dialog, "DoImport", other, (MeasurementProgressEventHandler)((progress, message) => { })));
                    Call(dialog, "buttonOK_Click", null, EventArgs.Empty);
                }

                OmDataChannelCollection imported = waveform.ResultKind.Data.Value.AsAppendedXY().AllData
                    .Single(d => d.DataType.ToSourceDataType() == SourceDataType.Imported);
                // Only the first file's two Y values arrive.
                Assert.Equal(new[] { 0.1, 0.3 }, imported[0].YValues.ToArray());
            }
            finally
            {
                // Both files are deleted even when a DoImport call or an assertion throws.
                File.Delete(file);
                File.Delete(other);
            }
        }
    }
}
