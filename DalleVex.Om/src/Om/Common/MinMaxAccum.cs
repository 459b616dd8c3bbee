using System;
using System.Xml;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// The range of a set of values: smallest, largest and smallest positive (the lower end a log
    /// axis can show). NaN values are left out; an empty range has Min = +INF and Max = -INF.
    /// </summary>
    public sealed class MinMaxAccum : IEquatable<MinMaxAccum>
    {
        /// <summary>Relative difference within which two ranges count as the same.</summary>
        private const double FuzzyTolerance = 1e-9;

        public static readonly MinMaxAccum Empty = new MinMaxAccum(double.PositiveInfinity, double.NegativeInfinity, double.PositiveInfinity);

        public MinMaxAccum(double[] values)
            : this(double.PositiveInfinity, double.NegativeInfinity, double.PositiveInfinity)
        {
            foreach (double v in values ?? new double[0])
            {
                if (double.IsNaN(v))
                    continue;
                Min = Math.Min(Min, v);
                Max = Math.Max(Max, v);
                if (v > 0)
                    PosMin = Math.Min(PosMin, v);
            }
        }

        public MinMaxAccum(double min, double max, double posMin)
        {
            Min = min;
            Max = max;
            PosMin = posMin;
        }

        public double Min { get; private set; }

        public double Max { get; private set; }

        public double PosMin { get; private set; }

        public bool IsEmpty
        {
            get { return Min > Max; }
        }

        /// <summary>The range holding both ranges.</summary>
        public MinMaxAccum Union(MinMaxAccum other)
        {
            return new MinMaxAccum(Math.Min(Min, other.Min), Math.Max(Max, other.Max), Math.Min(PosMin, other.PosMin));
        }

        /// <summary>Whether both ranges are the same to within a relative tolerance.</summary>
        public bool FuzzyEquals(MinMaxAccum other)
        {
            return other != null && Near(Min, other.Min) && Near(Max, other.Max) && Near(PosMin, other.PosMin);
        }

        private static bool Near(double a, double b)
        {
            if (a.Equals(b))
                return true;
            return Math.Abs(a - b) <= FuzzyTolerance * Math.Max(Math.Abs(a), Math.Abs(b));
        }

        public bool Equals(MinMaxAccum other)
        {
            return other != null && Min.Equals(other.Min) && Max.Equals(other.Max) && PosMin.Equals(other.PosMin);
        }

        public override bool Equals(object obj) => Equals(obj as MinMaxAccum);

        public override int GetHashCode() => Min.GetHashCode() ^ (Max.GetHashCode() * 397) ^ PosMin.GetHashCode();

        /// <summary>Writes the range as the attributes of <paramref name="element"/>.</summary>
        public void SerializeToXml(XmlElement element)
        {
            element.SetAttribute("Maximum", XmlConvert.ToString(Max));
            element.SetAttribute("Minimum", XmlConvert.ToString(Min));
            element.SetAttribute("PositiveMinimum", XmlConvert.ToString(PosMin));
        }

        public static MinMaxAccum DeserializeFromXml(XmlElement element)
        {
            return new MinMaxAccum(XmlConvert.ToDouble(element.GetAttribute("Minimum")), XmlConvert.ToDouble(element.GetAttribute("Maximum")), XmlConvert.ToDouble(element.GetAttribute("PositiveMinimum")));
        }
    }
}
