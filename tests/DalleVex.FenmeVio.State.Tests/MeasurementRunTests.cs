/*
 * Runs measurement contexts in demo mode, where the inputs hear the generator. The tests cover the
 * starting flag during a transfer function run, levels, frequency and appended waveforms from a
 * bandpass level run, generator on and off, and the refusal of file analysis without input files.
 * Each test clears FENMEVIO_INSTRUMENT, re-initializes OmManager and connects in demo mode;
 * Dispose shuts the manager down. Contexts are added through MeterContextTests.AddContext.
 */
using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.Csm;
using DalleVex.Om.PpcLib;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    /// <summary>A measurement run on the stand-in instrument (demo mode), whose inputs hear the generator.</summary>
    public class MeasurementRunTests : IDisposable
    {
        public MeasurementRunTests()
        {
            Environment.SetEnvironmentVariable("FENMEVIO_INSTRUMENT", null);
            OmManager.Initialize(null);
            OmManager.Instance.FinishConnect(new SystemOptions { DeviceOptions = new DeviceOptions { IsDemoMode = true, DemoModel = HwModel.AP2722 } });
        }

        public void Dispose()
        {
            OmManager.Instance.Shutdown();
        }

        [Fact]
        public void ATransferFunctionIsStartingWhileItMeasures()
        {
            var context = MeterContextTests.AddContext<TransferFunctionContext>(MeasurementType.TransferFunction);
            var seen = new System.Collections.Generic.List<bool>();
            // Both the change event and every progress callback record IsStarting, so the list
            // shows its value at each point of the run.
            context.Settings.IsStarting.ValueChanged += (s, e) => seen.Add(context.Settings.IsStarting.Value);

            context.StartMeasurement((percent, name) => seen.Add(context.Settings.IsStarting.Value));

            // Two change events (turning on and turning off) surround three progress callbacks,
            // and every callback arrives while IsStarting is still true.
            Assert.Equal(new[] { true, true, true, true, false }, seen);
        }

        [Fact]
        public void ARunMeasuresTheGeneratedSignalAndAppendsItsWaveform()
        {
            var context = MeterContextTests.AddContext<BandpassLevelContext>(MeasurementType.BandpassLevel);
            ResultKindBase level = context.ResultList.AddResultOnInput(0, MeasurementResultType.LevelMeter);
            ResultKindBase frequency = context.ResultList.AddResultOnInput(0, MeasurementResultType.FrequencyMeter);
            ResultKindBase waveform = context.ResultList.AddResultOnInput(0, MeasurementResultType.AcquiredWaveform);
            // The generator runs at 0.5 and 2500 Hz with channel 2 off, so the second input should
            // read a level of zero.
            context.Generator.On.Value = true;
            context.Generator.Ampl.Amplitude[0].Value = 0.5;
            context.Generator.Frequency.Variable.Value = 2500;
            context.Generator.ChannelsEnabled[1].Value = false;
            // Append keeps each run's waveform, so two runs leave data sets 0 and 1.
            context.ResultList.Append.Value = true;

            context.StartMeasurement(null);
            context.StartMeasurement(null);

            OmMeterDataChannelCollection levels = level.Data.Value.AsMeter();
            Assert.Equal(0.5, levels[0], 3);
            Assert.Equal(0.0, levels[1]);
            Assert.Equal(2500, frequency.Data.Value.AsMeter()[0], 0);
            Assert.Equal(new[] { 0, 1 }, waveform.Data.Value.AsAppendedXY().DataSets.Select(d => d.DataIndex));
            // Only the newest data set, index 1, is active after the second run.
            Assert.True(context.ResultList.GetDataSetActive(new DataSet(DataType.Measured, 1)));
            Assert.False(context.ResultList.GetDataSetActive(new DataSet(DataType.Measured, 0)));
            Assert.Null(context.ResultList.LastException);

            // StartGenerator sets the statebase's GeneratorOn, and StopGenerator through the
            // manager turns the generator off.
            context.StartGenerator(null, false);
            Assert.True(OmManager.Instance.Statebase.GeneratorOn.Value);
            OmManager.Instance.StopGenerator();
            Assert.False(OmManager.Instance.IsGeneratorOn);
        }

        [Fact]
        public void AnalyzingWithoutFilesIsRefused()
        {
            var context = MeterContextTests.AddContext<BandpassLevelContext>(MeasurementType.BandpassLevel);
            var error = Assert.Throws<APException>(() => context.AnalyzeFiles(null));
            Assert.Equal(APError.NoFileInputPathConfigured, error.ErrorCode);
        }
    }
}
