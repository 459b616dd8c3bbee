using System;
using System.IO;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// Which x values exported XY data is given at: the points of the data in range, a number of
    /// points spread over a range (linear or log), or a list of points. Saved as an XML file
    /// (an ExportSpec blob of the project).
    /// </summary>
    public sealed class ExportXyDataSpec
    {
        public const string FileExtension = ".xml";
        private const string RootName = "ExportXyDataSpec";

        public ExportXyDataSpec(Unit xUnit, XyDataRange rangeType, double minX, double maxX, SweepStepType stepType,
            double[] sweepPoints, NumberOfGraphPoints numPointsEntireRange, int numPointsCount)
        {
            XUnit = xUnit;
            RangeType = rangeType;
            MinX = minX;
            MaxX = maxX;
            StepType = stepType;
            SweepPoints = sweepPoints ?? new double[0];
            NumPointsEntireRange = numPointsEntireRange;
            NumPointsCount = numPointsCount;
        }

        /// <summary>The unit of the x values of the spec.</summary>
        public Unit XUnit { get; }

        public XyDataRange RangeType { get; }

        public double MinX { get; }

        public double MaxX { get; }

        public SweepStepType StepType { get; }

        /// <summary>The x values of a custom spec (in <see cref="XUnit"/>).</summary>
        public double[] SweepPoints { get; }

        /// <summary>All points, a count of <see cref="NumPointsCount"/>, or the count its name gives (GraphPoints30 is 30).</summary>
        public NumberOfGraphPoints NumPointsEntireRange { get; }

        public int NumPointsCount { get; }

        /// <summary>The number of points the spec asks for over its range, or 0 for all points of the data.</summary>
        public int PointCount
        {
            get
            {
                if (NumPointsEntireRange == NumberOfGraphPoints.GraphPointsAllPoints)
                    return 0;
                if (NumPointsEntireRange == NumberOfGraphPoints.NumberOfPoints)
                    return NumPointsCount;
                string digits = new string(NumPointsEntireRange.ToString().Where(char.IsDigit).ToArray());
                return digits.Length > 0 ? int.Parse(digits) : NumPointsCount;
            }
        }

        /// <summary>
        /// The x values (in <see cref="XUnit"/>) that data spanning <paramref name="dataMin"/> to
        /// <paramref name="dataMax"/> is given at; null to keep the data's own points in
        /// <paramref name="rangeMin"/> to <paramref name="rangeMax"/>.
        /// </summary>
        public double[] GetGrid(double dataMin, double dataMax, out double rangeMin, out double rangeMax)
        {
            if (RangeType == XyDataRange.Custom)
            {
                rangeMin = double.NegativeInfinity;
                rangeMax = double.PositiveInfinity;
                return SweepPoints;
            }
            bool ownRange = RangeType == XyDataRange.MinToMax;
            rangeMin = ownRange ? MinX : dataMin;
            rangeMax = ownRange ? MaxX : dataMax;
            int count = PointCount;
            if (count <= 0)
                return null;
            bool log = StepType == SweepStepType.Log && rangeMin > 0;
            double lo = rangeMin, hi = rangeMax;
            return Enumerable.Range(0, count).Select(i => Interpolation.GraphIdx2XValue(i, lo, hi, count, log)).ToArray();
        }

        /// <summary>The name with the spec file extension.</summary>
        public static string CheckFileExtension(string name)
        {
            return string.Equals(Path.GetExtension(name), FileExtension, StringComparison.OrdinalIgnoreCase) ? name : name + FileExtension;
        }

        /// <summary>The spec held in a blob of the project; null for no blob.</summary>
        public static ExportXyDataSpec FromBlobHandle(BlobHandle handle)
        {
            if (handle == null)
                return null;
            var doc = new XmlDocument { XmlResolver = null };
            using (Stream stream = BlobStore.Instance.GetBlob(handle))
                doc.Load(stream);
            return DeserializeFromXml(doc.DocumentElement);
        }

        /// <summary>Writes the spec to a file, given the spec's extension when it lacks it; returns the path written.</summary>
        public string SaveToFile(string fileName)
        {
            fileName = CheckFileExtension(fileName);
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement(RootName);
            doc.AppendChild(root);
            Append(root, "XUnit", XUnit.ToString());
            Append(root, "RangeType", RangeType.ToString());
            Append(root, "MinX", XmlProtectedDocument.DoubleToXmlString(MinX));
            Append(root, "MaxX", XmlProtectedDocument.DoubleToXmlString(MaxX));
            Append(root, "StepType", StepType.ToString());
            Append(root, "NumPointsEntireRange", NumPointsEntireRange.ToString());
            Append(root, "NumPointsCount", XmlProtectedDocument.IntToXmlString(NumPointsCount));
            XmlElement points = doc.CreateElement("SweepPoints");
            XmlElement array = doc.CreateElement("ArrayOfDouble");
            array.SetAttribute("arraySize", XmlProtectedDocument.IntToXmlString(SweepPoints.Length));
            foreach (double p in SweepPoints)
                Append(array, "Double", XmlProtectedDocument.DoubleToXmlString(p));
            points.AppendChild(array);
            root.AppendChild(points);
            doc.Save(fileName);
            return fileName;
        }

        public static ExportXyDataSpec DeserializeFromXml(XmlElement root)
        {
            string Text(string name) => root.SelectSingleNode(name)?.InnerText
                ?? throw new FormatException("The export specification lacks " + name + ".");
            T Parse<T>(string name) => (T)XmlProtectedDocument.ParseEnum(typeof(T), Text(name));
            return new ExportXyDataSpec(Parse<Unit>("XUnit"), Parse<XyDataRange>("RangeType"),
                XmlProtectedDocument.ParseDouble(Text("MinX")), XmlProtectedDocument.ParseDouble(Text("MaxX")),
                Parse<SweepStepType>("StepType"), SerializerHelper.DeserializeDoubleArrayList(root.SelectSingleNode("SweepPoints")),
                Parse<NumberOfGraphPoints>("NumPointsEntireRange"), XmlProtectedDocument.ParseInt(Text("NumPointsCount")));
        }

        private static void Append(XmlElement parent, string name, string text)
        {
            XmlElement child = parent.OwnerDocument.CreateElement(name);
            child.InnerText = text;
            parent.AppendChild(child);
        }
    }
}
