/*
 * Exercises the in-memory measurement data model: channel collections of X/Y arrays, their unit
 * conversion, table export, disk caching, XML round trip and interpolation onto an export grid. It
 * also covers sorting and equality of single arrays, data-set matching, setting enums, harmonic
 * bar data and bitstream comparison results. Most tests build the same fixture from TwoChannels,
 * whose two arrays have different lengths, so padding and per-array indexing show up in the
 * results. Each test builds its own data, so no state is shared and the tests can run in any
 * order.
 */
using System;
using System.Linq;
using System.Xml;
using DalleVex.Core;
using DalleVex.Om.Common;
using Xunit;

namespace DalleVex.Om.Tests
{
    public class DataTests
    {
        // Two channels of one trace: 1 V at 100 Hz rising to 2 V at 1 kHz, and 0.5 V flat.
        private static OmDataChannelCollection TwoChannels()
        {
            // The arrays have two and three points. The shorter one is why the table test sees NaN
            // padding and a maximum data length of 3.
            return new OmDataChannelCollection(new[] { "Left", "Right" }, 1,
                new[] { new OmDataArray(new[] { 100.0, 1000 }, new[] { 1.0, 2 }), new OmDataArray(new[] { 100.0, 1000, 10000 }, new[] { 0.5, 0.5, 0.5 }) },
                Unit.Hertz, Unit.Volts, DataType.Measured, new DateTime(2024, 1, 1));
        }

        [Fact]
        public void CollectionConvertsItsUnits()
        {
            OmDataChannelCollection data = TwoChannels();

            // Worked: 100 Hz becomes 0.1 kHz and 1 V becomes 1000 mV. Both are plain scalings, so
            // no reference values are given.
            OmDataChannelCollection converted = data.GetConvertedCollection(Unit.KiloHertz, Unit.mV, ReferencedValues.Empty);

            Assert.Equal(Unit.KiloHertz, converted.XUnit);
            Assert.Equal(new[] { 0.1, 1 }, converted[0].XValues.ToArray());
            Assert.Equal(new[] { 1000.0, 2000 }, converted[0].YValues.ToArray());
            // GetYValues takes the unit by its string name. The original collection still holds
            // volts after the conversion above, so 0.5 V reads as 500 mV.
            Assert.Equal(new[] { 500.0, 500, 500 }, data.GetYValues(1, "mV", ReferencedValues.Empty));
            // Indices 1, 0 select the three-point array. Skip(2) leaves only its last X, 10000 Hz,
            // shown as 10 kHz.
            Assert.Equal(new[] { 10.0 }, data.GetConvertedArray(1, 0, Unit.KiloHertz, Unit.Volts, ReferencedValues.Empty).XValues.Skip(2));
            // Hertz is already the base unit for frequency, so X comes back unchanged.
            Assert.Equal(new[] { 100.0, 1000 }, data.GetConvertedCollectionInBaseUnits(ReferencedValues.Empty)[0].XValues.ToArray());
        }

        [Fact]
        public void CollectionTablesHaveARowPerPointAndTwoColumnsPerArray()
        {
            OmDataChannelCollection data = TwoChannels();

            // With no arguments the table holds doubles. It has one row per point up to the
            // longest array, and an X and a Y column for each array: 3 rows and 2 arrays × 2 = 4
            // columns.
            double[,] table = data.ConvertToMultiDimArray();
            // The flags pick arrays. The expected 10 at row 2, column 0 can only be the second
            // array's 10000 Hz in kHz, so false leaves the first array out and the sheet starts
            // with the second.
            object[,] sheet = data.ConvertToMultiDimArray(new[] { false, true }, Unit.KiloHertz, Unit.Volts, ReferencedValues.Empty);

            Assert.Equal(3, table.GetLength(0));
            Assert.Equal(4, table.GetLength(1));
            // table[1, 1] is the first array's second Y (2 V). That array has no third point, so
            // its row 2 is filled with NaN.
            Assert.Equal(2.0, table[1, 1]);
            Assert.True(double.IsNaN(table[2, 0]));
            Assert.Equal(10.0, sheet[2, 0]);
            Assert.Equal(2, data.ChannelCount);
            Assert.Equal(3, data.MaxDataLength);
            // The smallest X over channels with valid data is 100 Hz, where the first array
            // starts.
            Assert.Equal(100, data.MinMaxXValidChannels.Min);
        }

        [Fact]
        public void CollectionCachedToDiskGivesBackTheSameData()
        {
            OmDataChannelCollection data = TwoChannels();
            // Turning the cache on and then off must not change what the indexers return. Both
            // reads are checked against the fixture values.
            data.CachedToDisk = true;

            Assert.True(data.CachedToDisk);
            Assert.Equal(new[] { 0.5, 0.5, 0.5 }, data[1].YValues.ToArray());
            data.CachedToDisk = false;
            // data[0, 0] reaches the same first array that data[0] gives in the other tests.
            Assert.Equal(new[] { 1.0, 2 }, data[0, 0].YValues.ToArray());
        }

        [Fact]
        public void CollectionRoundTripsThroughXml()
        {
            OmDataChannelCollection data = TwoChannels();
            // DataIndex becomes part of the lookup key. The list is read back under
            // DataSet(Measured, 2), so the index must survive serialization.
            data.DataIndex = 2;
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateElement("Data"));
            // SerializeToXml appends a child under the element it is given, which is why the
            // reading side starts from FirstChild.
            new OmDataChannelCollectionList(data).SerializeToXml(doc.DocumentElement);

            var list = OmDataChannelCollectionList.DeserializeFromXml((XmlElement)doc.DocumentElement.FirstChild);

            OmDataChannelCollection back = list[new DataSet(DataType.Measured, 2)];
            // Arrays compare by content, as ArrayChecksAndSorting shows, so an array rebuilt from
            // XML equals the original.
            Assert.Equal(data[1], back[1]);
            Assert.Equal(new[] { "Left", "Right" }, back.ChannelNames);
            Assert.Equal(Unit.Volts, back.YUnit);
            Assert.Equal(data.EndTime, back.EndTime);
        }

        [Fact]
        public void ArrayChecksAndSorting()
        {
            var array = new OmDataArray(new[] { 3.0, 1, 2, 2 }, new[] { 30.0, 10, 20, double.NaN });

            // Worked: X {3,1,2,2} with Y {30,10,20,NaN} sorts to X {1,2,2,3}. Each Y moves with
            // its X, and the two points at X = 2 keep their input order, so 20 stays before NaN.
            OmDataArray sorted = OmDataArray.SortAscending(array);

            Assert.Equal(new[] { 1.0, 2, 2, 3 }, sorted.XValues.ToArray());
            Assert.Equal(new[] { 10.0, 20, double.NaN, 30 }, sorted.YValues.ToArray());
            Assert.True(sorted.AreXValuesSorted);
            // Sorted allows equal neighbours while monotonically increasing does not, so the
            // repeated 2 is what separates these two checks.
            Assert.False(sorted.AreXvaluesMonotonicallyIncreasing);
            Assert.False(sorted.AreAllXValuesUnique);
            Assert.False(sorted.IsAllNonNan);
            // WithoutNaN drops the whole point whose Y is NaN, leaving 3 of 4.
            Assert.Equal(3, sorted.WithoutNaN().Length);
            // Two separate sorts give distinct instances that must still be equal and hash alike,
            // because equality is by content.
            Assert.Equal(sorted, OmDataArray.SortAscending(array));
            Assert.Equal(sorted.GetHashCode(), OmDataArray.SortAscending(array).GetHashCode());
        }

        [Fact]
        public void DataSetsMatchAndAllMatchesEverySetButNone()
        {
            var second = new DataSet(DataType.Measured, 1);

            // All matches any set, and None does not match this one. Default is a distinct set,
            // not a wildcard, so it fails to match index 1.
            Assert.True(DataSet.All.Matches(second));
            Assert.True(second.Matches(new DataSet(DataType.Measured, 1)));
            Assert.False(second.Matches(DataSet.Default));
            Assert.False(DataSet.None.Matches(second));
            // Name counts from one, so index 1 shows as Measured 2.
            Assert.Equal("Measured 2", second.Name);
        }
    

        [Fact]
        public void SettingEnumsInNumbersAndValidReadings()
        {
            Assert.Equal(4096, Enums.LengthInSamples(DalleVex.API.FFTLength.FFT_4096));
            Assert.Equal(DalleVex.API.FFTLength.FFT_24000, Enums.FromSamples(24000));
            Assert.Equal(DalleVex.API.FFTLength.LARGER_THAN_MAX_FFT_LENGTH_SETTING, Enums.FromSamples(1000));
            Assert.True(Enums.SampleRate(DalleVex.API.AdcBandwidth.bw20k) < Enums.SampleRate(DalleVex.API.AdcBandwidth.bw45k));
            // Bits is refused on a balanced analog input and accepted on an optical digital one.
            // Cmrr is refused on an unbalanced analog input, and Level is accepted on digital.
            Assert.False(Enums.IsValid(DalleVex.API.AxisDataType.Bits, InputDomain.Analog, DalleVex.API.InputConnectorType.AnalogBalanced));
            Assert.True(Enums.IsValid(DalleVex.API.AxisDataType.Bits, InputDomain.Digital, DalleVex.API.InputConnectorType.DigitalOptical));
            Assert.False(Enums.IsValid(DalleVex.API.AxisDataType.Cmrr, InputDomain.Analog, DalleVex.API.InputConnectorType.AnalogUnbalanced));
            Assert.True(Enums.IsValid(DalleVex.API.AxisDataType.Level, InputDomain.Digital, DalleVex.API.InputConnectorType.DigitalOptical));
            Assert.Equal(2, Enums.NumChannels(DalleVex.API.PdmDataEdge.BothLR));
            // X8p33 is the non-integer ratio 8.33. Pdm16 ratios are reached through an extension
            // method instead.
            Assert.Equal(8.33, Enums.ToRatio(DalleVex.API.PdmDecimationRatio.X8p33));
            Assert.Equal(64, DalleVex.API.Pdm16DecimationRatio.X64.ToRatio());
            Assert.True(DalleVex.API.MeasurandType.Acoustic.CanMeasure(InputDomain.Digital));
            Assert.False(DalleVex.API.MeasurandType.Acoustic.CanMeasure(InputDomain.Pdm));
            Assert.False(DalleVex.API.MeasurandType.Voltage.CanMeasure(InputDomain.Digital));
            Assert.True(DalleVex.API.MeasurandType.Analog.CanMeasure(InputDomain.JitterUI));
            // Converting to the recorded audio type and back must give the starting file type.
            Assert.Equal(DalleVex.API.FileAudioType.LinearPcmMulti, Enums.ToFileAudioType(Enums.ToRecordedAudioType(DalleVex.API.FileAudioType.LinearPcmMulti)));
        }
    

        [Fact]
        public void CollectionIsInterpolatedOntoTheExportGrid()
        {
            // 0 V at 100 Hz, 2 V at 1 kHz, 4 V at 10 kHz: straight on a log frequency axis.
            var data = new OmDataChannelCollection(new[] { "Ch1" }, 1, new[] { new OmDataArray(new[] { 100.0, 1000, 10000 }, new[] { 0.0, 2, 4 }) },
                Unit.Hertz, Unit.Volts, DataType.Measured, DateTime.Now);
            // Both axes use this log setting. Its 10 to 20000 Hz display range covers all three
            // data points.
            var logAxis = new AxisStruct { DisplayUnit = Unit.Hertz, IsLog = true, Minimum = 10, Maximum = 20000 };
            // Three log-spaced points from 0.1 to 1 kHz. The middle one is the geometric mean,
            // sqrt(0.1 × 1) ≈ 0.316228 kHz.
            var threePoints = new ExportXyDataSpec(Unit.KiloHertz, DalleVex.API.XyDataRange.MinToMax, 0.1, 1, DalleVex.API.SweepStepType.Log,
                null, DalleVex.API.NumberOfGraphPoints.NumberOfPoints, 3);

            // Worked: 316.228 Hz lies halfway between 100 and 1000 Hz on a log scale (log10 =
            // 2.5). Linear interpolation on that axis therefore gives halfway between 0 and 2 V,
            // which is 1 V, shown as 1000 mV. The results are rounded to six places to absorb
            // float error.
            OmDataChannelCollection grid = data.InterpolateOmDataChannelCollection(threePoints, Unit.KiloHertz, logAxis, Unit.mV, logAxis, InterpolationType.Linear, ReferencedValues.Empty);

            Assert.Equal(new[] { 0.1, 0.316228, 1 }, grid[0].XValues.Select(v => Math.Round(v, 6)));
            Assert.Equal(new[] { 0.0, 1000, 2000 }, grid[0].YValues.Select(v => Math.Round(v, 6)));

            // With GraphPointsAllPoints the count of 0 does not limit the result. The original
            // points inside 500 to 20000 Hz are kept, which drops 100 Hz and leaves 1000 and
            // 10000.
            var allPoints = new ExportXyDataSpec(Unit.Hertz, DalleVex.API.XyDataRange.MinToMax, 500, 20000, DalleVex.API.SweepStepType.Log,
                null, DalleVex.API.NumberOfGraphPoints.GraphPointsAllPoints, 0);
            Assert.Equal(new[] { 1000.0, 10000 }, data.InterpolateOmDataChannelCollection(allPoints, Unit.Hertz, logAxis, Unit.Volts, logAxis, InterpolationType.Linear, ReferencedValues.Empty)[0].XValues.ToArray());
        }

        [Fact]
        public void HarmonicReadingShowsMeasuredBarsAsXyDataInItsUnit()
        {
            var labels = new[] { new HarmonicLabel(1, "Fund", true), new HarmonicLabel(2, "H2", false), new HarmonicLabel(3, "H3", false) };
            var harm = new HarmonicDataChannelCollection(new[] { "Ch1", "Ch2" }, labels,
                new[] { new[] { 1.0, 0.01, double.NaN }, new[] { 2.0, 0.02, 0.002 } }, Unit.Volts, DateTime.Now);

            // AsHarmonic hands back the same object. AsXY on harmonic data throws
            // InvalidCastException rather than converting, and GetOmDataChannelCollection is the
            // conversion path.
            Assert.Same(harm, ((Data)harm).AsHarmonic());
            Assert.Throws<InvalidCastException>(() => ((Data)harm).AsXY());
            // Length counts channels (two), not harmonics.
            Assert.Equal(2, harm.Length);
            // IsActive takes the channel, then the bar index. Channel 0 bar 2 holds NaN and is
            // inactive, and channel 1 bar 2 holds 0.002 and is active. Channel 2 does not exist,
            // which gives false rather than an exception.
            Assert.False(harm.IsActive(0, 2));
            Assert.True(harm.IsActive(1, 2));
            Assert.False(harm.IsActive(2, 0));
            // Channel 1 bar 1 is 0.02 V, read as 20 mV. The 9-digit precision absorbs float error
            // from the scaling.
            Assert.Equal(20.0, harm.GetYValue(1, 1, Unit.mV, ReferencedValues.Empty), 9);
            OmDataChannelCollection xy = harm.GetOmDataChannelCollection();
            // The X values become the harmonic numbers of the labels, and Y keeps the stored volts
            // unconverted.
            Assert.Equal(Unit.Harmonic, xy.XUnit);
            Assert.Equal(new[] { 1.0, 2, 3 }, xy[1].XValues.ToArray());
            Assert.Equal(new[] { 2.0, 0.02, 0.002 }, xy[1].YValues.ToArray());
        }

        [Fact]
        public void BitstreamReadingEqualsTheDefaultOnlyBeforeSync()
        {
            // These constructor values (0, -1, -1 and no errors) build a reading that equals
            // Default.
            Data nothing = new CompareBitstreamMetaData(0, -1, -1, new CompareBitstreamErrorInfo[0]);
            var synced = new CompareBitstreamMetaData(100, 3, 99, new[] { new CompareBitstreamErrorInfo(50, 2, null, null, "x", false) });

            // AsBitstreamCompareData recovers the concrete type from the base Data reference.
            Assert.True(CompareBitstreamMetaData.Default.Equals(nothing.AsBitstreamCompareData()));
            Assert.False(CompareBitstreamMetaData.Default.Equals(synced));
            // Equality covers the error list too. The same numbers with no errors do not equal the
            // synced reading.
            Assert.False(synced.Equals(new CompareBitstreamMetaData(100, 3, 99, new CompareBitstreamErrorInfo[0])));
        }
    }
}
