/*
 * Exercises individual result kinds without the manager: cloning an EQ trace, limit checks and
 * crossings on XY results, the left and right failure condition, meter channel limits, and XML
 * round trips of results and graph annotations. Sweep and Curve build the test data. Sweep gives
 * measured channels at three frequencies, and Curve gives flat limit lines. The round trip tests
 * serialize under a ResultsListElements root and deserialize into a new kind while collecting
 * StatebaseChange objects. The read values are checked only after ChangeBatch.Commit applies those
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using Xunit;

namespace DalleVex.FenmeVio.State.Tests
{
    public class ResultKindsTests
    {
        /// <summary>
        /// Each levels array becomes one channel sampled at 100, 1000 and 10000 Hz. All channels
        /// share one measured collection, which is wrapped in a list.
        /// </summary>
        private static OmDataChannelCollectionList Sweep(params double[][] levels)
        {
            var frequencies = new[] { 100.0, 1000.0, 10000.0 };
            OmDataArray[] channels = Array.ConvertAll(levels, l => new OmDataArray(frequencies, l));
            return new OmDataChannelCollectionList(new OmDataChannelCollection(null, 1, channels, Unit.Hertz, Unit.Volts, DataType.Measured, DateTime.Now));
        }

        /// <summary>
        /// Each level becomes one flat limit channel from 20 to 20000 Hz. For example, Curve(0.8,
        /// 0.1) gives channel 0 at 0.8 and channel 1 at 0.1.
        /// </summary>
        private static OmDataChannelCollection Curve(params double[] levels)
        {
            var frequencies = new[] { 20.0, 20000.0 };
            return new OmDataChannelCollection(null, 1, Array.ConvertAll(levels, l => new OmDataArray(frequencies, new[] { l, l })),
                Unit.Hertz, Unit.Volts, DataType.Limit, DateTime.Now);
        }

        [Fact]
        public void AnEqTraceOfASpecificDataSetKeepsItInItsCopyAndForgetsItForTheMostRecent()
        {
            var trace = new EqTraceConfigKind();
            trace.SetDataSet(MeterDataSetType.Specific, 3, SourceDataType.Imported);

            // The copy is taken while the trace still names the specific data set, so the later
            // switch on the original does not reach it.
            var copy = (EqTraceConfigKind)trace.CloneWithNewName("Trace 2");
            // Switching to MostRecent drops the passed 3 and Imported: the trace reads back -1 and
            // Measured.
            trace.SetDataSet(MeterDataSetType.MostRecent, 3, SourceDataType.Imported);

            Assert.Equal(new object[] { MeterDataSetType.Specific, 3, SourceDataType.Imported, "Trace 2" },
                new object[] { copy.DataSetType.Value, copy.SpecificAcq.Value, copy.SourceDataSetType.Value, copy.Name.Value });
            Assert.Equal(new object[] { MeterDataSetType.MostRecent, -1, SourceDataType.Measured },
                new object[] { trace.DataSetType.Value, trace.SpecificAcq.Value, trace.SourceDataSetType.Value });
        }

        [Fact]
        public void AnXyResultFailsWhereItsDataCrossesAnAppliedLimit()
        {
            var result = new DataResultConfigKind(MeasurementResultType.LevelVsFrequency);
            result.Data.Value = Sweep(new[] { 0.5, 0.9, 0.5 }, new[] { 0.2, 0.3, 0.2 });
            // The limit data is set but not enabled, so the first check still passes.
            result.UpperLimit.Data.Value = Curve(0.8, 0.1);

            Assert.Equal(LimitStatus.Pass, result.CheckPassedLimits(null));

            result.UpperLimit.EnableLimit.Value = true;
            // Once the limit is enabled, channel 0 peaks at 0.9 at 1000 Hz, above its 0.8 line,
            // while 0.5 at the other points stays under it. The only crossing is therefore at 1000
            // Hz.
            Assert.Equal(LimitStatus.Fail, result.CheckPassedLimits(null));
            OmDataArray crossed = result.UpperLimit.Crossings(new DataChannelInfo(DataType.Measured, 0, 0, 0));
            Assert.Equal(new[] { 1000.0 }, crossed.XValues.ToArray());
            // Channel 1 holds 0.2, 0.3 and 0.2, all above its own 0.1 line, so all 3 points cross.
            Assert.Equal(3, result.UpperLimit.Crossings(new DataChannelInfo(DataType.Measured, 0, 1, 0)).Length);
            Assert.False(result.UpperLimit.PassedOnChannel(0));

            // Tracking the first limit channel judges channel 1 against the 0.8 line, so none of
            // its points cross; the result still has 2 channels.
            result.TrackFirstLimitChannel.Value = true;
            Assert.Equal(0, result.UpperLimit.Crossings(new DataChannelInfo(DataType.Measured, 0, 1, 0)).Length);
            Assert.Equal(2, result.ChannelCount.Value);

            // A limit of 1.0 lies above every data point, so the result passes again.
            result.UpperLimit.Data.Value = Curve(1.0, 1.0);
            Assert.Equal(LimitStatus.Pass, result.CheckPassedLimits(null));
        }

        [Fact]
        public void TheFailureConditionCombinesTheLeftAndRightAxes()
        {
            var left = new DataResultConfigKind(MeasurementResultType.LevelVsFrequency);
            var right = new DataResultConfigKind(MeasurementResultType.GainVsFrequency);
            left.Data.Value = Sweep(new[] { 0.5, 0.5, 0.5 });
            right.Data.Value = Sweep(new[] { 0.5, 0.5, 0.5 });
            // Left's lower limit of 0.6 lies above all of its 0.5 data, so left fails on its own;
            // right has no limits and cannot fail.
            left.LowerLimit.Data.Value = Curve(0.6);
            left.LowerLimit.EnableLimit.Value = true;

            // Under the default condition a left failure alone fails the check. LeftAndRight needs
            // both axes to fail, so the check passes. Ignore turns the failure into a Warning.
            Assert.Equal(LimitStatus.Fail, left.CheckPassedLimits(right));
            left.FailureCondition.Value = FailureConditionType.LeftAndRight;
            Assert.Equal(LimitStatus.Pass, left.CheckPassedLimits(right));
            left.FailureCondition.Value = FailureConditionType.Ignore;
            Assert.Equal(LimitStatus.Warning, left.CheckPassedLimits(right));
        }

        [Fact]
        public void AMeterChannelFailsOutsideItsAppliedLimits()
        {
            var meter = new MeterKind(MeasurementResultType.LevelMeter);
            // The three channels read 0.5, 1.5 and 0.05.
            meter.Data.Value = new OmMeterDataChannelCollection(null, Unit.Volts, new[] { 0.5, 1.5, 0.05 }, DateTime.Now);
            Assert.Equal(3, meter.ChannelCount.Value);
            meter.MeterChannels[0].UpperLimit.Value = 1.0;
            meter.MeterChannels[2].LowerLimit.Value = 0.1;

            // Both limits are set, but neither limit flag is enabled yet, so no channel is
            // reported.
            Assert.Empty(meter.GetChannelInfoFailedLimits(ReferencedValues.Empty));

            meter.UpperLimitEnabled.Value = true;
            meter.LowerLimitEnabled.Value = true;
            // Only channel index 2 fails, with 0.05 below its 0.1 lower limit, and it is reported
            // as 3, the index plus one. Channel 1 has no upper limit of its own, so its 1.5 does
            // not fail.
            Assert.Equal(new[] { 3 }, meter.GetChannelInfoFailedLimits(ReferencedValues.Empty));

            // With tracking on, every channel is judged by channel 0's limits. The 1.5 at index 1
            // now breaks the 1.0 upper limit, so it is reported as 2, and index 2 is no longer
            // held to 0.1.
            meter.TrackFirstCh.Value = true;
            Assert.Equal(new[] { 2 }, meter.GetChannelInfoFailedLimits(ReferencedValues.Empty));
            Assert.Equal(LimitStatus.Fail, meter.CheckPassedLimits(null));
        }

        [Fact]
        public void AResultIsWrittenToTheProjectXmlAndReadBack()
        {
            // The 1 is the input index; it reads back as InputIndex 1.
            var result = new XYStatisticalResultKind(MeasurementResultType.LevelVsFrequency, 1);
            result.CustomName.Value = "Left level";
            result.UpperLimit.EnableLimit.Value = true;
            result.UpperLimit.Data.Value = Curve(0.8);
            result.SecondaryResultGuid.Value = Guid.NewGuid().ToString();
            result.TraceConfig.SetConfigArray(new IDataConfig[]
            {
                TraceConfig.Specific("First", 2, SourceDataType.Imported, false, new[] { true, false }, new[] { true }),
            });
            var document = new XmlDocument();
            document.AppendChild(document.CreateElement("ResultsListElements"));
            // The result writes its own element as a child of the root, so FirstChild is that
            // element.
            result.SerializeToXml(document.DocumentElement);
            var element = (XmlElement)document.DocumentElement.FirstChild;

            // The reader starts with None; the result type, GUID and name all come from the XML.
            var read = new XYStatisticalResultKind(MeasurementResultType.None);
            var changes = new List<StatebaseChange>();
            // Deserializing only collects changes; the read values appear only after the commit on
            // the next line.
            read.DeserializeFromXml(element, changes);
            ChangeBatch.Commit(changes);

            Assert.Equal("XYStatisticalResult", element.Name);
            // The result type is stored by its internal name under a nested ResultType element.
            Assert.Equal("LevelVsFrequency", element.SelectSingleNode("ResultType/ResultType/InternalName").InnerText);
            Assert.Equal(result.ResultGuid, read.ResultGuid);
            Assert.Equal(MeasurementResultType.LevelVsFrequency, read.ResultType);
            Assert.Equal("Left level", read.Name.Value);
            Assert.Equal(1, read.InputIndex);
            Assert.Equal(result.SecondaryResultGuid.Value, read.SecondaryResultGuid.Value);
            Assert.True(read.UpperLimit.EnableLimit.Value);
            // The single flat 0.8 channel comes back as its two points.
            Assert.Equal(new[] { 0.8, 0.8 }, read.UpperLimit.Data.Value[0, 0].YValues.ToArray());
            Assert.Equal(result.TraceConfig.TraceConfigs.Value, read.TraceConfig.TraceConfigs.Value);
        }

        [Fact]
        public void AGraphKeepsItsNotesTitleAndLegendInTheProjectXml()
        {
            var result = new DataResultConfigKind(MeasurementResultType.LevelVsFrequency);
            var added = new List<AnnotationKind>();
            var removed = new List<AnnotationKind>();
            result.Graph.Annotations.ItemAdded += added.Add;
            result.Graph.Annotations.ItemRemoved += removed.Add;
            // The first and third arguments come back as XPosition 1000 and Width 120.
            var note = new AnnotationKind(1000, 0.5, 120, 30);
            note.Text.Value = "Resonance";
            var spare = new AnnotationKind();
            result.Graph.Annotations.Add(note);
            result.Graph.Annotations.Add(spare);
            // Because spare is removed before writing, the note is the only annotation written,
            // and Single succeeds on read.
            result.Graph.Annotations.Remove(spare);
            result.Graph.Title.Visible.Value = false;
            result.Graph.LegendVisible.Value = false;

            Assert.Equal(new[] { note, spare }, added);
            Assert.Equal(new[] { spare }, removed);
            // Hiding the title leaves HasTitle true; visibility is kept separately.
            Assert.True(result.Graph.Title.HasTitle);

            var document = new XmlDocument();
            document.AppendChild(document.CreateElement("ResultsListElements"));
            result.SerializeToXml(document.DocumentElement);
            var element = (XmlElement)document.DocumentElement.FirstChild;
            XmlNode written = element.SelectSingleNode("Graph/Annotations/AnnotationListElements/Annotation");
            Assert.Equal("Resonance", written.SelectSingleNode("Text").InnerText);

            var read = new DataResultConfigKind(MeasurementResultType.None);
            var changes = new List<StatebaseChange>();
            read.DeserializeFromXml(element, changes);
            ChangeBatch.Commit(changes);

            AnnotationKind readNote = read.Graph.Annotations.Single();
            Assert.Equal("Resonance", readNote.Text.Value);
            Assert.Equal(1000, readNote.XPosition.Value);
            Assert.Equal(120, readNote.Width.Value);
            Assert.False(read.Graph.Title.Visible.Value);
            Assert.False(read.Graph.LegendVisible.Value);
        }
    }
}
