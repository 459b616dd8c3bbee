/*
 * The constructor starts OmManager in demo mode as an AP2722 and puts one BandpassLevel context on
 * signal path 0. It clears that context's results and adds only the acquired waveform. One test
 * runs the measurement and exports through ResultCollection.DoExport to CSV or XLSX. It then reads
 * the file back with DataImport and compares it with the measured data. Another writes a CSV by
 * hand and imports it into the result. Dispose frees the measurement before shutting OmManager
 * down and deleting the folder.
 */
using System;
using System.IO;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.PpcLib;
using Xunit;

namespace DalleVex.FenmeVio.UserModel.Tests
{
    /// <summary>
    /// A measurement's result data as the program moves it: the Export Data dialog's export of a
    /// run on the stand-in instrument (demo mode), and the Import Data step's import into a result.
    /// </summary>
    public class ResultDataJobsTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "um-data-" + Guid.NewGuid().ToString("N"));
        private readonly BandpassLevelContext _context;
        private readonly BaseMeasurement _measurement;

        public ResultDataJobsTests()
        {
            // The FENMEVIO_INSTRUMENT variable is removed from the process environment before
            // Initialize runs.
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            OmManager.Initialize(null);
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
            Directory.CreateDirectory(_folder);
            var path = OmManager.Instance.Statebase.SignalPaths[0];
            _context = (BandpassLevelContext)path.Contexts.Create(MeasurementType.BandpassLevel);
            path.Contexts.Add(_context);
            // Emptying the result list leaves only the results the tests add, so Single at the
            // import test finds exactly the acquired waveform.
            _context.ResultList.Remove(_context.ResultList.Items);
            _measurement = BandpassLevelMeasurement.Create(new object[] { _context });
            _measurement.ResultCollection.Add(MeasurementResultType.AcquiredWaveform);
        }

        public void Dispose()
        {
            _measurement.Dispose();
            OmManager.Instance.Shutdown();
            Directory.Delete(_folder, true);
        }

        [Theory]
        [InlineData(".csv")]
        [InlineData(".xlsx")]
        public void AMeasuredWaveformAndMeterAreExportedAsTheExportDataDialogDoes(string extension)
        {
            // The level meter is added only here, so the import test still sees a single result.
            _measurement.ResultCollection.Add(MeasurementResultType.LevelMeter);
            _context.Generator.On.Value = true;
            _context.Generator.Ampl.Amplitude[0].Value = 0.5;
            // The second channel's generator is off, which is why its read-back Y values are all
            // 0.0.
            _context.Generator.ChannelsEnabled[1].Value = false;
            Assert.True(_measurement.Run());
            string file = Path.Combine(_folder, "export" + extension);

            // Only results that can export data are written. Every data set is written, and the
            // dialog owner is null.
            ResultCollection.DoExport(null, file, _measurement.ResultCollection.ImportExportResultsList.Where(r => r.CanExportData), DataSet.All, false);

            // The measured waveform is the one data channel collection of the first result; index
            // 0 is the first channel.
            OmDataChannelCollection measured = _context.ResultList.Items[0].Data.Value.AsAppendedXY().AllData.Single();
            var read = DataImport.ImportData(file, _ => { }).ToList();
            ImportDataResult waveform = read.Single(r => r.Name == "Acquired Waveform");
            Assert.Equal(new[] { "s", "V" }, new[] { waveform.XUnit, waveform.YUnit });
            OmDataArray[] channels = waveform.Data.ToArray();
            // The comparison uses Near because the XLSX file keeps fewer digits than a double. The
            // CSV case passes under the same tolerance.
            Assert.Equal(measured[0].XValues.ToArray(), channels[0].XValues.ToArray(), new Near());
            Assert.Equal(measured[0].YValues.ToArray(), channels[0].YValues.ToArray(), new Near());
            Assert.All(channels[1].YValues, y => Assert.Equal(0.0, y));
            Assert.Equal("V", read.Single(r => r.Name == "Level Meter").XUnit);
        }

        /// <summary>Equal to the 15 digits a workbook keeps.</summary>
        private sealed class Near : System.Collections.Generic.IEqualityComparer<double>
        {
            /// <summary>
            /// The tolerance is relative above 1 and absolute below it. For x = 0.001 the limit is
            /// 1e-14; for x = 1000 it is 1e-11.
            /// </summary>
            public bool Equals(double x, double y) => Math.Abs(x - y) <= 1e-14 * Math.Max(1, Math.Abs(x));
            /// <summary>
            /// A constant hash keeps values that Equals treats as near from landing in different
            /// hash buckets.
            /// </summary>
            public int GetHashCode(double value) => 0;
        }

        [Fact]
        public void XyDataImportedIntoAResultBecomesItsImportedDataSetWithTheStepsNote()
        {
            string file = Path.Combine(_folder, "reference.csv");
            // The rows are a title, the channel names, the X/Y columns, the units, then three
            // samples. The test expects Ch1 to become channel 0 with X 0, 0.001, 0.002 and Y 0.1,
            // 0.3, 0.5. Ch2's Y values 0.2, 0.4, 0.6 become channel 1.
            File.WriteAllText(file, "Acquired Waveform,,,\r\nCh1,,Ch2,\r\nX,Y,X,Y\r\ns,V,s,V\r\n0,0.1,0,0.2\r\n0.001,0.3,0.001,0.4\r\n0.002,0.5,0.002,0.6\r\n");
            ImportExportResult target = _measurement.ResultCollection.ImportExportResultsList.Single();

            // The note passed here is expected in the notes of the data set the import creates.
            target.ImportData(file, "golden unit", null);

            OmDataChannelCollection imported = _context.ResultList.Items[0].Data.Value.AsAppendedXY().AllData.Single();
            Assert.Equal(SourceDataType.Imported, imported.DataType.ToSourceDataType());
            Assert.Equal("golden unit", _context.ResultList.DataSetInfos[imported.DataSet].Notes.Value);
            Assert.Equal(new[] { 0.0, 0.001, 0.002 }, imported[0].XValues.ToArray());
            Assert.Equal(new[] { 0.1, 0.3, 0.5 }, imported[0].YValues.ToArray());
            Assert.Equal(new[] { 0.2, 0.4, 0.6 }, imported[1].YValues.ToArray());
        }

        [Fact]
        public void TheCustomXyGraphsFileBrowserOffersTheDataFilesItImports()
        {
            // The CustomXY result is added to the context's result list before the measurement's
            // result collection is asked for it by kind.
            var kind = new State.Statebase.Statevars.Concrete.Results.CustomXYResultKind(MeasurementResultType.CustomXYResult);
            _context.ResultList.Add(kind);

            string filter = _measurement.ResultCollection[kind].ImportFileSetting.FileFilter;

            Assert.Contains("*.csv", filter);
            Assert.Contains("*.xlsx", filter);
        }
    }
}
