using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// One trace of XY data: x and y values of equal count, and the x ranges where the data
    /// dropped out (each a start and an end x). The arrays are the caller's, not copies.
    /// <para>
    /// In the project XML it is a DataSegment element holding XValues and YValues (each a
    /// ListOfDouble), MinMaxX and MinMaxY, and the StartDropout and EndDropout lists.
    /// </para>
    /// </summary>
    public class OmDataArray : IEquatable<OmDataArray>
    {
        public const string ElementName = "DataSegment";

        public static readonly OmDataArray Empty = new OmDataArray();

        public OmDataArray()
            : this(new double[0], new double[0])
        {
        }

        public OmDataArray(double[] xValues, double[] yValues, double[][] dropOuts = null)
        {
            if (xValues == null || yValues == null)
                throw new ArgumentNullException(xValues == null ? nameof(xValues) : nameof(yValues));
            if (xValues.Length != yValues.Length)
                throw new ArgumentException("The data has " + xValues.Length + " x values and " + yValues.Length + " y values.");
            XValues = xValues;
            YValues = yValues;
            DropOuts = dropOuts;
        }

        public TelviRixDoubleArray XValues { get; }

        public TelviRixDoubleArray YValues { get; }

        /// <summary>The x ranges where data is missing, each {start, end}; null when there are none.</summary>
        public double[][] DropOuts { get; }

        /// <summary>Whether the array holds no points.</summary>
        public bool IsEmpty => Length == 0;

        public int Length
        {
            get { return XValues.Length; }
        }

        public MinMaxAccum MinMaxX
        {
            get { return new MinMaxAccum(XValues); }
        }

        public MinMaxAccum MinMaxY
        {
            get { return new MinMaxAccum(YValues); }
        }

        /// <summary>Whether every x value is at least the one before it.</summary>
        public bool AreXValuesSorted
        {
            get { return Pairs().All(p => p.Item2 >= p.Item1); }
        }

        /// <summary>Whether every x value is greater than the one before it.</summary>
        public bool AreXvaluesMonotonicallyIncreasing
        {
            get { return Pairs().All(p => p.Item2 > p.Item1); }
        }

        public bool AreAllXValuesUnique
        {
            get { return XValues.Distinct().Count() == Length; }
        }

        public bool IsAllNonNan
        {
            get { return !XValues.Any(double.IsNaN) && !YValues.Any(double.IsNaN); }
        }

        /// <summary>Whether the array holds numbers only, in ascending x order.</summary>
        public bool IsValid
        {
            get { return IsAllNonNan && AreXValuesSorted; }
        }

        private IEnumerable<Tuple<double, double>> Pairs()
        {
            for (int i = 1; i < Length; i++)
                yield return Tuple.Create(XValues[i - 1], XValues[i]);
        }

        /// <summary>A copy with its points in ascending x order (points of equal x keep their order).</summary>
        public static OmDataArray SortAscending(OmDataArray array)
        {
            int[] order = Enumerable.Range(0, array.Length).OrderBy(i => array.XValues[i]).ThenBy(i => i).ToArray();
            return new OmDataArray(order.Select(i => array.XValues[i]).ToArray(), order.Select(i => array.YValues[i]).ToArray(), array.DropOuts);
        }

        /// <summary>A copy with the x values converted from one unit to another, and the y values too.</summary>
        public OmDataArray ConvertArray(IReferencedValues refs, Unit fromX, Unit toX, Unit fromY, Unit toY)
        {
            double[][] dropOuts = DropOuts?.Select(d => refs.ConvertTo(d, fromX, toX)).ToArray();
            return new OmDataArray(refs.ConvertTo(XValues, fromX, toX), refs.ConvertTo(YValues, fromY, toY), dropOuts);
        }

        /// <summary>A copy in the base units of the given units.</summary>
        public OmDataArray ConvertToBase(IReferencedValues refs, Unit xUnit, Unit yUnit)
        {
            return ConvertArray(refs, xUnit, xUnit.GetBaseUnit(), yUnit, yUnit.GetBaseUnit());
        }

        /// <summary>A copy without the points whose x or y is NaN.</summary>
        public OmDataArray WithoutNaN()
        {
            int[] keep = Enumerable.Range(0, Length).Where(i => !double.IsNaN(XValues[i]) && !double.IsNaN(YValues[i])).ToArray();
            return new OmDataArray(keep.Select(i => XValues[i]).ToArray(), keep.Select(i => YValues[i]).ToArray(), DropOuts);
        }

        public bool Equals(OmDataArray other)
        {
            if (ReferenceEquals(this, other))
                return true;
            if (other == null || !XValues.AreArraysEqual(other.XValues) || !YValues.AreArraysEqual(other.YValues))
                return false;
            double[][] a = DropOuts ?? new double[0][], b = other.DropOuts ?? new double[0][];
            return a.Length == b.Length && a.Zip(b, (p, q) => p.SequenceEqual(q)).All(e => e);
        }

        public override bool Equals(object obj) => Equals(obj as OmDataArray);

        /// <summary>A hash of the values, so that equal data gives an equal hash.</summary>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = Length;
                foreach (double v in XValues)
                    hash = hash * 31 + v.GetHashCode();
                foreach (double v in YValues)
                    hash = hash * 31 + v.GetHashCode();
                return hash;
            }
        }

        public void SerializeToXml(XmlNode parent)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = doc.CreateElement(ElementName);
            element.AppendChild(SerializeDoubleList(doc, "XValues", XValues));
            element.AppendChild(SerializeDoubleList(doc, "YValues", YValues));
            XmlElement minMaxX = doc.CreateElement("MinMaxX");
            MinMaxX.SerializeToXml(minMaxX);
            element.AppendChild(minMaxX);
            XmlElement minMaxY = doc.CreateElement("MinMaxY");
            MinMaxY.SerializeToXml(minMaxY);
            element.AppendChild(minMaxY);
            double[][] dropOuts = DropOuts ?? new double[0][];
            element.AppendChild(SerializeDoubleList(doc, "StartDropout", dropOuts.Select(d => d[0]).ToArray()));
            element.AppendChild(SerializeDoubleList(doc, "EndDropout", dropOuts.Select(d => d[1]).ToArray()));
            parent.AppendChild(element);
        }

        /// <summary>Reads a DataSegment element (MinMaxX and MinMaxY are worked out again from the values).</summary>
        public static OmDataArray DeserializeFromXml(XmlElement element)
        {
            double[] x = DeserializeDoubleList(element.SelectSingleNode("XValues"));
            double[] y = DeserializeDoubleList(element.SelectSingleNode("YValues"));
            double[] starts = DeserializeDoubleList(element.SelectSingleNode("StartDropout"));
            double[] ends = DeserializeDoubleList(element.SelectSingleNode("EndDropout"));
            double[][] dropOuts = starts.Length == 0 ? null : starts.Zip(ends, (s, e) => new[] { s, e }).ToArray();
            return new OmDataArray(x, y, dropOuts);
        }

        /// <summary>An element named <paramref name="name"/> holding a ListOfDouble (arraySize = count) with one value per line.</summary>
        private static XmlElement SerializeDoubleList(XmlDocument doc, string name, double[] values)
        {
            XmlElement element = doc.CreateElement(name);
            XmlElement list = doc.CreateElement("ListOfDouble");
            list.SetAttribute("arraySize", XmlConvert.ToString(values.Length));
            var text = new System.Text.StringBuilder();
            foreach (double v in values)
                text.Append(XmlConvert.ToString(v)).Append('\n');
            list.InnerText = text.ToString();
            element.AppendChild(list);
            return element;
        }

        /// <summary>The values of the ListOfDouble under <paramref name="node"/>; none when the node is missing.</summary>
        private static double[] DeserializeDoubleList(XmlNode node)
        {
            XmlNode list = node?.SelectSingleNode("ListOfDouble");
            if (list == null)
                return new double[0];
            double[] values = list.InnerText.Split(new[] { '\n', '\r', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(XmlConvert.ToDouble).ToArray();
            string size = ((XmlElement)list).GetAttribute("arraySize");
            if (size.Length > 0 && XmlConvert.ToInt32(size) != values.Length)
                throw new FormatException("The list " + node.Name + " holds " + values.Length + " values where " + size + " are announced.");
            return values;
        }
    }
}
