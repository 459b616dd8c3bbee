/*
 * Round-trips result data through DataExportHelper and DataImport, using temporary files in CSV
 * and XLSX form. It also covers appending a second run's columns to a workbook, the errors raised
 * for a bad file or a missing one, a sweep table that holds X values only, and the import options
 * the data dialog passes. The last test checks that Thiele-Small driver data measures each
 * parameter against its lower and upper limits. Every file test gives its file a new Guid in the
 * name and deletes the file in a finally block, so a failed assertion still removes it.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Core.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    public class DataExportImportTests
    {
        public DataExportImportTests()
        {
            // xUnit creates a new instance for each test, so the state engine is initialized
            // before every one of them.
            OmManager.Initialize(null);
        }

        /// <summary>
        /// The two runs differ only in the extension of the file name, so one export and import
        /// call must handle both formats.
        /// </summary>
        [Theory]
        [InlineData(".csv")]
        [InlineData(".xlsx")]
        public void ResultDataExportedToAFileIsImportedBackAsXyData(string extension)
        {
            var frequencies = new[] { 100.0, 1000.0, 10000.0 };
            // Both channels share the same frequency array, so after import each channel is
            // expected to carry the same X values.
            var data = new OmDataChannelCollection(null, 1,
                new[] { new OmDataArray(frequencies, new[] { 0.5, 0.25, 0.125 }), new OmDataArray(frequencies, new[] { 1.5, 2.0, 2.5 }) },
                Unit.Hertz, Unit.Volts, DataType.Measured, DateTime.Now);
            string file = Path.Combine(Path.GetTempPath(), "um-results-export-" + Guid.NewGuid() + extension);
            try
            {
                // The last argument gives the channel names, which come back as ChannelNames. The
                // units are passed as Hz and V and are read back as the text "Hz" and "V".
                DataExportHelper.ExportData("Level", string.Empty, data, Unit.Hertz, Unit.Volts, file, ReferencedValues.Empty, null, new[] { "Left", "Right" });

                // The import callback is given a lambda that does nothing.
                ImportDataResult imported = DataImport.ImportXYData(file, _ => { });
                Assert.Equal("Level", imported.Name);
                Assert.Equal(new[] { "Left", "Right" }, imported.ChannelNames);
                Assert.Equal("Hz", imported.XUnit);
                Assert.Equal("V", imported.YUnit);
                // The channels come back in the order they were exported: Left first, then Right.
                OmDataArray[] channels = imported.Data.ToArray();
                Assert.Equal(2, channels.Length);
                Assert.Equal(frequencies, channels[0].XValues.ToArray());
                Assert.Equal(new[] { 0.5, 0.25, 0.125 }, channels[0].YValues.ToArray());
                Assert.Equal(new[] { 1.5, 2.0, 2.5 }, channels[1].YValues.ToArray());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void XyDataAppendedToAWorkbookGoesBesideEachRowOnce()
        {
            // The results export appends the Y columns of a second run beside the first run's sheet.
            var frequencies = new[] { 100.0, 1000.0, 10000.0 };
            string file = Path.Combine(Path.GetTempPath(), "um-results-append-" + Guid.NewGuid() + ".xlsx");
            try
            {
                // The export runs twice on the same path, each time with a one-channel sheet. The
                // first run writes the levels 0.5, 0.25 and 0.125, and the second writes 1.5, 2.0
                // and 2.5.
                foreach (var levels in new[] { new[] { 0.5, 0.25, 0.125 }, new[] { 1.5, 2.0, 2.5 } })
                {
                    var data = new OmDataChannelCollection(null, 1, new[] { new OmDataArray(frequencies, levels) }, Unit.Hertz, Unit.Volts, DataType.Measured, DateTime.Now);
                    using (var spread = new FakeSpreadsheet())
                    {
                        spread.Sheets.Add(DataExportHelper.PopulateSheet("Level", string.Empty, data, Unit.Hertz, Unit.Volts, ReferencedValues.Empty, new[] { "Left" }));
                        // A new FakeSpreadsheet is created and disposed on every pass. Whatever
                        // the second pass adds therefore reaches the file only through this export
                        // call with its flags.
                        DataExportHelper.ExportSpreadsheet(spread, file, true, true, null, true);
                    }
                }

                using (var document = SpreadsheetDocument.Open(file, false))
                {
                    // Single() fails if the second run added a worksheet, so both runs must share
                    // one sheet.
                    var rows = document.WorkbookPart.WorksheetParts.Single().Worksheet.Descendants<Row>().ToList();
                    // Each row index appears only once, which means the second run wrote its
                    // values into the existing rows instead of adding new ones.
                    Assert.Equal(rows.Select(r => r.RowIndex.Value).Distinct().Count(), rows.Count);
                    // The last row holds the X value 10000, then the first run's 0.125, then the
                    // second run's 2.5, in that order.
                    Assert.Equal(new[] { "10000", "0.125", "2.5" }, rows.Last().Elements<Cell>().Select(c => c.CellValue.Text));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ImportingAFileThatHoldsNoXyDataFails()
        {
            string file = Path.Combine(Path.GetTempPath(), "um-results-import-" + Guid.NewGuid() + ".csv");
            // The file has a name line and then a text row with no numbers in it, so it holds no
            // XY table.
            File.WriteAllText(file, "Level\r\nnot,a,table\r\n");
            try
            {
                // ToList forces the lazy result to be read, so the invalid-file error is raised
                // inside the lambda. A missing file is reported by the call itself, before
                // anything is enumerated.
                var error = Assert.Throws<APException>(() => DataImport.ImportData(file, _ => { }).ToList());
                Assert.Equal(APError.Meter_InvalidDataFile, error.ErrorCode);
                Assert.Equal(APError.Meter_FileNotFound, Assert.Throws<APException>(() => DataImport.ImportData(file + ".none", _ => { })).ErrorCode);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ATableOfXValuesAloneIsReadOnlyWhenNoYAxisIsRequired()
        {
            // The sweep table editor imports sweep points: a column of X values with no Y column.
            string file = Path.Combine(Path.GetTempPath(), "um-sweep-import-" + Guid.NewGuid() + ".csv");
            // The layout is one value per line: a name, a channel name, an axis row that holds
            // only X, a unit row, and then two X values.
            File.WriteAllText(file, "Sweep\r\nCh1\r\nX\r\nHz\r\n100\r\n1000\r\n");
            try
            {
                // With requireYAxis false the table is accepted. Each point gets its X value, and
                // its Y value is NaN.
                ImportDataResult imported = DataImport.ImportData(file, _ => { }, requireYAxis: false, inThread: true).Single();
                Assert.Equal(new[] { 100.0, 1000.0 }, imported.Data.First().XValues);
                Assert.All(imported.Data.First().YValues, y => Assert.True(double.IsNaN(y)));
                // The default call requires a Y axis, so the same file is refused.
                Assert.Throws<APException>(() => DataImport.ImportData(file, _ => { }).ToList());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void TheImportDialogReadsASingleReadingAsMeterDataAndCanLeaveTheAxisScalesUnread()
        {
            // The data import dialog passes skipLogarithmicUpdate and importAsDataAndMeterResult.
            string file = Path.Combine(Path.GetTempPath(), "um-meter-import-" + Guid.NewGuid() + ".csv");
            // The axis header "X(Logarithmic)" marks the X axis as logarithmic, and the file holds
            // a single reading of 0.5 V at 1 kHz.
            File.WriteAllText(file, "Level\r\nCh1,Ch1\r\nX(Logarithmic),Y\r\nHz,V\r\n1000,0.5\r\n");
            try
            {
                // With the default options the single reading is imported as normal data, and
                // IsXLog is read from the header.
                ImportDataResult asData = DataImport.ImportData(file, _ => { }).Single();
                Assert.Equal(ImportResultType.Normal, asData.ResultType);
                Assert.True(asData.IsXLog);

                // With skipLogarithmicUpdate the log flag is not read, so IsXLog stays null. With
                // importAsDataAndMeterResult set to false, the single reading comes back as
                // Points.
                ImportDataResult forDialog = DataImport.ImportData(file, _ => { }, skipLogarithmicUpdate: true, importAsDataAndMeterResult: false).Single();
                Assert.Equal(ImportResultType.Points, forDialog.ResultType);
                Assert.Null(forDialog.IsXLog);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AThieleSmallDriverFailsAParameterOutsideItsLimits()
        {
            // Fs is limited to 40 to 60, and Re has only an upper limit of 6. Qts gets no limits
            // at all.
            var limits = new ThieleSmallLimitCollectionKind();
            limits[ThieleSmallParameter.Fs].LowerLimit.Value = 40;
            limits[ThieleSmallParameter.Fs].UpperLimit.Value = 60;
            limits[ThieleSmallParameter.Re].UpperLimit.Value = 6;
            // The measured values are Fs 52, which lies inside its limits, Re 6.4, which is above
            // its upper limit, and Qts 0.4.
            var measured = new ThieleSmallMetaData("Woofer") { [ThieleSmallParameter.Fs] = 52, [ThieleSmallParameter.Re] = 6.4, [ThieleSmallParameter.Qts] = 0.4 };
            var parameters = new[] { ThieleSmallParameter.Fs, ThieleSmallParameter.Re, ThieleSmallParameter.Qts };

            var driver = new ThieleSmallDriverData(parameters, measured, limits);

            Assert.Equal("Woofer", driver.Name);
            Assert.True(driver.PassedLimits(ThieleSmallParameter.Fs));
            // Re fails its upper limit but passes its lower one, because it has no lower limit.
            // One failed parameter is enough to fail the driver as a whole.
            Assert.False(driver.PassedUpper(ThieleSmallParameter.Re));
            Assert.True(driver.PassedLower(ThieleSmallParameter.Re));
            Assert.True(driver.PassedLimits(ThieleSmallParameter.Qts));
            Assert.False(driver.DriverPassedLimits);
            Assert.True(driver.HasData);

            // Re is moved to 5.8, under its upper limit, and Qts is removed from the measured
            // data.
            measured[ThieleSmallParameter.Re] = 5.8;
            measured.Remove(ThieleSmallParameter.Qts);
            // The rebuilt driver passes all its limits. It reports HasData false because Qts is in
            // the parameter list but has no measured value, and its value reads as NaN.
            driver = new ThieleSmallDriverData(parameters, measured, limits);
            Assert.True(driver.DriverPassedLimits);
            Assert.False(driver.HasData);
            Assert.True(double.IsNaN(driver.GetValue(ThieleSmallParameter.Qts)));
        }
    }
}
