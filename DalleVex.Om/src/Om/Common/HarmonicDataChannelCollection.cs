using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>The label of one harmonic bar: where it stands on the harmonic axis and what it reads.</summary>
    public sealed class HarmonicLabel
    {
        public HarmonicLabel(double position, string text, bool isFund)
        {
            Position = position;
            Text = text;
            IsFund = isFund;
        }

        /// <summary>The bar's place on the x axis, in harmonic numbers (1 is the fundamental) or in the collection's X unit.</summary>
        public double Position { get; }

        public string Text { get; }

        /// <summary>Whether the bar is the fundamental rather than a distortion product.</summary>
        public bool IsFund { get; }
    }

    /// <summary>Harmonic distortion products of each input channel, one bar per harmonic.</summary>
    public interface IHarmonicDataChannelCollectionBase
    {
        /// <summary>The number of channels.</summary>
        int Length { get; }

        /// <summary>The labels of the bars, the same for every channel.</summary>
        IList<HarmonicLabel> XLabels { get; }

        /// <summary>The value of bar <paramref name="index"/> of a channel, in <paramref name="unit"/>.</summary>
        double GetYValue(int channel, int index, Unit unit, IReferencedValues refs);

        /// <summary>Whether the bar was measured on the channel.</summary>
        bool IsActive(int channel, int index);

        /// <summary>The bars as XY data: per channel the bars' positions (in <see cref="Unit.Harmonic"/>) and values.</summary>
        OmDataChannelCollection GetOmDataChannelCollection();
    }

    /// <summary>
    /// A harmonic distortion reading: per channel one value per harmonic bar, all in one unit. A bar
    /// the analyzer could not measure on a channel (above its bandwidth, or missing) holds NaN and is
    /// not active there.
    /// </summary>
    public sealed class HarmonicDataChannelCollection : Data, IHarmonicDataChannelCollectionBase
    {
        private readonly double[][] _values;

        public HarmonicDataChannelCollection(string[] channelNames, IList<HarmonicLabel> labels, double[][] values, Unit yUnit, DateTime endTime, Unit xUnit = Unit.Harmonic)
        {
            XUnit = xUnit;
            XLabels = labels ?? throw new ArgumentNullException(nameof(labels));
            _values = values ?? throw new ArgumentNullException(nameof(values));
            if (_values.Any(v => v == null || v.Length != labels.Count))
                throw new ArgumentException("Every channel holds one value per label (" + labels.Count + ").", nameof(values));
            ChannelNames = channelNames;
            YUnit = yUnit;
            EndTime = endTime;
        }

        public override DatumType DatumType
        {
            get { return DatumType.Harm; }
        }

        public override HarmonicDataChannelCollection AsHarmonic()
        {
            return this;
        }

        public string[] ChannelNames { get; }

        public Unit YUnit { get; }

        /// <summary>The unit of the bars' positions: harmonic numbers, or Hz for products over frequency.</summary>
        public Unit XUnit { get; }

        public DateTime EndTime { get; }

        public IList<HarmonicLabel> XLabels { get; }

        public int Length
        {
            get { return _values.Length; }
        }

        public override int ChannelCount
        {
            get { return _values.Length; }
        }

        public bool IsActive(int channel, int index)
        {
            return channel >= 0 && channel < _values.Length && index >= 0 && index < XLabels.Count
                && !double.IsNaN(_values[channel][index]);
        }

        public double GetYValue(int channel, int index, Unit unit, IReferencedValues refs)
        {
            return refs.ConvertTo(_values[channel][index], YUnit, unit);
        }

        public OmDataChannelCollection GetOmDataChannelCollection()
        {
            double[] x = XLabels.Select(l => l.Position).ToArray();
            OmDataArray[] data = _values.Select(v => new OmDataArray((double[])x.Clone(), (double[])v.Clone())).ToArray();
            return new OmDataChannelCollection(ChannelNames, data, XUnit, YUnit, EndTime, double.NaN, DataType.Harmonic);
        }
    }
}
