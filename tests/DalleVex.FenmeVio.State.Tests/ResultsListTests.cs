/*
 * Covers the results list of a measurement context. It checks adding and removing results together
 * with the derived and secondary results that depend on them, and the default results a new
 * context starts with. It also checks the data set infos, which follow the acquisitions the
 * results hold. Contexts are added and the project written and read back through the
 * MeterContextTests helpers. Acquisition builds a one-channel, two-point measured collection whose
 * DataIndex and timestamp day both follow the index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class ResultsListTests
    {
        public ResultsListTests()
        {
            OmManager.Initialize(null);
        }

        /// <summary>
        /// The day of the month is 1 plus the index, so index 1 gives the second day that
        /// GetTimestamp is checked against.
        /// </summary>
        private static OmDataChannelCollection Acquisition(int index)
        {
            var data = new OmDataChannelCollection(new[] { "Ch1" }, new[] { new OmDataArray(new[] { 0.0, 1.0 }, new[] { 1.0, 2.0 }) },
                Unit.s, Unit.V, new DateTime(2020, 1, 1 + index), 0, DataType.Measured);
            data.DataIndex = index;
            return data;
        }

        [Fact]
        public void ResultsAddRemoveWithWhatDependsOnThemAndRoundTripThroughTheProject()
        {
            var context = MeterContextTests.AddContext<ThdNContext>(MeasurementType.ThdN);
            ResultsListKind list = context.ResultList;
            // The context's default results are removed first, so the counts below come only from
            // this test.
            list.Remove(list.Items);
            var removed = new List<ResultKindBase>();
            list.ResultRemoved += r => removed.AddRange(r);

            ResultKindBase meter = list.AddResultOnInput(0, MeasurementResultType.ThdNLevelMeter);
            ResultKindBase waveform = list.AddResultOnInput(1, MeasurementResultType.AcquiredWaveform);
            ResultKindBase derived = context.AddDerivedResult(waveform, MeasurementResultType.Smooth, 0, null);
            // The meter, the waveform, the derived Smooth result and this secondary result make
            // the 4 counted.
            context.AddSecondaryResult(waveform, MeasurementResultType.AcquiredWaveform, 0);

            Assert.IsType<MeterKind>(meter);
            Assert.IsType<DataResultConfigKind>(waveform);
            Assert.Equal(new[] { waveform }, derived.Sources);
            Assert.Equal(4, list.Length);
            Assert.Contains(MeasurementResultType.AcquiredWaveform, list.GetPrimaryResultTypes(true, true));
            Assert.Contains(MeasurementResultType.Smooth, context.GetAvailableDerivedResults(waveform, true));
            Assert.DoesNotContain(MeasurementResultType.Smooth, context.GetAvailableDerivedResults(meter, false));
            Assert.True(MeasurementContextKind.CanCalculateRms(MeasurementResultType.LevelMeter));
            Assert.False(MeasurementContextKind.CanCalculateGeometricMean(MeasurementResultType.DcLevelMeter));
            // Removing the waveform also removes the two results built on it. ResultRemoved
            // reports 3, including the derived one, and only the meter is left.
            list.Remove(waveform);
            Assert.Equal(new[] { meter }, list.Items);
            Assert.Equal(3, removed.Count);
            Assert.Contains(derived, removed);

            // A derived result on the meter makes the read-back restore a source link:
            // read[1].Sources must be read[0].
            context.AddDerivedResult(meter, MeasurementResultType.Smooth, 0, null);
            // The GUIDs are captured before writing so the read list can be checked for the same
            // results in the same order.
            string[] guids = list.Items.Select(r => r.ResultGuid.ToString()).ToArray();
            string written = MeterContextTests.Write();
            Assert.Equal(written, MeterContextTests.ReadBack(written));
            var read = ((MeasurementContextKind)OmManager.Instance.Statebase.SignalPaths[0].Contexts[1]).ResultList;
            Assert.Equal(guids, read.Items.Select(r => r.ResultGuid.ToString()));
            Assert.IsType<MeterKind>(read[0]);
            Assert.Equal(read[0], read[1].Sources.Single());
        }

        [Fact]
        public void ANewMeasurementHasTheResultsItsMeasurementProduces()
        {
            var meter = MeterContextTests.AddContext<ThdNContext>(MeasurementType.ThdN);
            var transferFunction = MeterContextTests.AddContext<TransferFunctionContext>(MeasurementType.TransferFunction);

            Assert.Contains(MeasurementResultType.ThdNRatioMeter, meter.ResultList.Items.Select(r => r.ResultType));
            Assert.IsType<MeterKind>(meter.ResultList.Items.First(r => r.ResultType.Equals(MeasurementResultType.ThdNRatioMeter)));
            Assert.Contains(MeasurementResultType.FrfMagnitudeSpectrum, transferFunction.ResultList.Items.Select(r => r.ResultType));
            Assert.Contains(MeasurementResultType.FFTSpectrum, transferFunction.ResultList.GetPrimaryResultTypes(true, false));
            // Every default result of the new context sits on input 0.
            Assert.All(transferFunction.ResultList.Items, r => Assert.Equal(0, r.InputIndex));
        }

        [Fact]
        public void DataSetInfosFollowTheDataTheResultsHold()
        {
            var context = MeterContextTests.AddContext<ThdNContext>(MeasurementType.ThdN);
            ResultsListKind list = context.ResultList;
            ResultKindBase waveform = list.AddResultOnInput(0, MeasurementResultType.AcquiredWaveform);
            int enabledEvents = 0;
            // The counter is attached after the results are added, so it sees only the one Enabled
            // change made below.
            list.DataSetInfos.EnabledChanged += (s, e) => enabledEvents++;

            // The two acquisitions carry DataIndex 0 and 1, giving two data set infos.
            waveform.Data.Value = new OmDataChannelCollectionList(Acquisition(0), Acquisition(1));
            // This names the second acquisition, the measured data set with index 1.
            var second = new DataSet(DataType.Measured, 1);
            list.DataSetInfos[second].Enabled.Value = false;
            // Importing adds a third data set whose notes hold the string passed with the data.
            context.ImportResults(new Dictionary<long, Tuple<OmDataChannelCollection, string>> { { waveform.ResultID, Tuple.Create(Acquisition(0), "imported") } });

            Assert.Equal(3, list.DataSetInfos.Length);
            Assert.Equal(1, enabledEvents);
            Assert.Equal(1, list.GetCycleIndex(second));
            Assert.Equal(new DateTime(2020, 1, 2), list.GetTimestamp(second));
            Assert.Equal("imported", list.DataSetInfos[2].Notes.Value);
            // Clearing the second data set removes its info: the length drops to 2 and the lookup
            // returns null.
            list.ClearData(second);
            Assert.Equal(2, list.DataSetInfos.Length);
            Assert.Null(list.DataSetInfos[second]);
            Assert.True(list.DataSetInfos.CanEdit.IsActive(ActiveRuleType.HideDisable));
        }
    }
}
