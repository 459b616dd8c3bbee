using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// The XML forms of arrays in the project file. A list of doubles is a ListOfDouble element
    /// (arraySize = count) with one value per line; other arrays are ArrayOf{Type} elements with one
    /// {Type} child per value.
    /// </summary>
    public static class SerializerHelper
    {
        /// <summary>An element named <paramref name="name"/> holding a ListOfDouble of the values.</summary>
        public static XmlElement SerializeDoubleArrayList(XmlDocument doc, string name, double[] values)
        {
            XmlElement element = doc.CreateElement(name);
            XmlElement list = doc.CreateElement("ListOfDouble");
            list.SetAttribute("arraySize", XmlConvert.ToString(values.Length));
            var text = new StringBuilder();
            foreach (double v in values)
                text.Append(XmlConvert.ToString(v)).Append('\n');
            list.InnerText = text.ToString();
            element.AppendChild(list);
            return element;
        }

        /// <summary>The values of the ListOfDouble under <paramref name="node"/>; none when the node is missing.</summary>
        public static double[] DeserializeDoubleArrayList(XmlNode node)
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
