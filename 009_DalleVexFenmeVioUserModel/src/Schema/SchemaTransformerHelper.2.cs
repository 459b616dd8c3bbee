using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    internal class SchemaTransformerHelper
    {
        /// <summary>
        /// Joins XPath expressions with the union operator, so one SelectNodes call returns matches
        /// of every path in document order.
        /// </summary>
        public static string BuildOrQuery(string[] arr)
        {
            return String.Join("|", arr);
        }

        public static XmlElement MakeSimpleElement(XmlDocument doc, string name, string value)
        {
            XmlElement elm = doc.CreateElement(name);
            elm.InnerText = value;
            return elm;
        }

        /// <summary>
        /// Builds an empty element carrying a Name attribute, the form used for named sections such
        /// as step kinds and filter tuning.
        /// </summary>
        public static XmlElement MakeNamedElement(XmlDocument doc, string nodeName, string nameAttribute)
        {
            XmlElement elm = doc.CreateElement(nodeName);
            // ReSharper disable once AssignNullToNotNullAttribute
            elm.SetAttribute("Name", nameAttribute);
            return elm;
        }

        /// <summary>
        /// Copies attributes and deep-imports children into newDoc, so a node from another document
        /// can be inserted; a null newName keeps the old element name.
        /// </summary>
        public static XmlElement CopyElement(XmlNode oldElement, XmlDocument newDoc, string newName)
        {
            newName = newName ?? oldElement.Name;
            XmlElement newElm = newDoc.CreateElement(newName);
            if (oldElement.Attributes != null)
            {
                foreach (XmlAttribute attr in oldElement.Attributes)
                {
                    newElm.SetAttribute(attr.Name, attr.Value);
                }
            }
            foreach (XmlNode n in oldElement)
            {
                newElm.AppendChild(newDoc.ImportNode(n, true));
            }
            return newElm;
        }

        /// <summary>
        /// Only 1 maps to Right; every other channel value, including 0 and negatives, maps to
        /// Left.
        /// </summary>
        public static string ChanToTelvirixText(int val)
        {
            return val == 1 ? "Right" : "Left";
        }

        /// <summary>
        /// Walks one XPath step per argument; once a step finds nothing the rest stay null instead
        /// of throwing, and a null or empty list returns curNode.
        /// </summary>
        public static XmlNode GetxPath(XmlNode curNode, params string[] nodes)
        {
            XmlNode cn = curNode;
            foreach (string n in nodes == null ? new string[0] : nodes)
            {
                cn = cn?.SelectSingleNode(n);
            }
            return cn;
        }
        /// <summary>
        /// Returns val whether or not it was added, so the call can be used inline.
        /// </summary>
        public static T AddUniqueToList<T>(List<T> l, T val)
        {
            if (!l.Contains(val))
                l.Add(val);
            return val;
        }

        /// <summary>
        /// Each path is evaluated against parent and every match is detached from its own parent,
        /// which need not be parent itself.
        /// </summary>
        public static void DeleteNodes(XmlNode parent, IEnumerable<string> nodes)
        {
            foreach (string n in nodes.ToArray())
            {
                XmlNodeList bad = parent.SelectNodes(n);
                // ReSharper disable once PossibleNullReferenceException
                foreach (XmlNode badNode in bad)
                {
                    badNode.ParentNode.RemoveChild(badNode);
                }
            }
        }

        /// <summary>
        /// Every node matched by each path is cast to XmlElement, so a path matching an attribute
        /// or text node throws InvalidCastException.
        /// </summary>
        public static void DeleteNodeAttributes(XmlNode parent, IEnumerable<string> nodes, IEnumerable<string> attribs)
        {
            foreach (string n in nodes.ToArray())
            {
                XmlNodeList bad = parent.SelectNodes(n);
                // ReSharper disable once PossibleNullReferenceException
                foreach (XmlNode badNode in bad)
                {
                    // ReSharper disable once PossibleNullReferenceException
                    XmlElement xb = (XmlElement) badNode;

                    foreach (string a in attribs.ToArray())
                    {
                        xb.RemoveAttribute(a);
                    }
                }
            }
        }

        /// <summary>
        /// Tries name, then name1, name2 and so on until no node with that Name child exists under
        /// the xp.BaseURI path; the first free name wins.
        /// </summary>
        public static string GetUniqueNewName(XmlDocument doc, XmlNode xp, string name)
        {
            string newName = name;
            for (int i = 0; i != -1; i++)
            {
                string currentName = newName + (i == 0 ? "" : i.ToString(CultureInfo.InvariantCulture));
                // currentName goes into the XPath literal unescaped, so a name containing a single
                // quote breaks the query.
                XmlNode checkName = doc.SelectSingleNode(xp.BaseURI + "[Name='" + currentName + "']");
                if(checkName == null)
                    return currentName;
            }
            throw new Exception("No unique name can be found.");
        }

        public static bool Matches(XmlNode node, string xNodeName, string xNodeValue)
        {
            return xNodeName == node.Name && xNodeValue == node.InnerText;
        }

        /// <summary>
        /// Writes the count as arraySize and one converted value per line, so the text ends with a
        /// newline.
        /// </summary>
        public static XmlElement MakeValueTextTableType(XmlDocument doc, string tableName,
                IEnumerable<double> values, DalleVex.Core.XmlNumberToXmlStringHandler conv)
        {
            XmlElement par = doc.CreateElement(tableName);
            // values is enumerated twice, by Count and by the loop, so a lazy sequence runs twice.
            par.SetAttribute("arraySize", values.Count().ToString());
            StringBuilder sb = new StringBuilder();
            foreach (double val in values)
            {
                sb.AppendLine(conv(val)); 
            }
            // Also leaves the last table text in a static property shared by all callers.
            parameterContents = sb.ToString();
            par.InnerText = parameterContents;
            return par;
        }
        public static string parameterContents { get; set; }

    }

    public static class TypesConversionHelper
    {
        /// <summary>
        /// Appends a Pair with Name and Value children to parameterPairs.
        /// </summary>
        public static void AddMapPairElement(XmlElement parameterPairs, XmlDocument doc, string name, string value)
        {
            XmlElement elm = doc.CreateElement("Pair");
            parameterPairs.AppendChild(elm);
            elm.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Name", name));
            elm.AppendChild(SchemaTransformerHelper.MakeSimpleElement(doc, "Value", value));
        }
    }

    /// <summary>
    /// Process-wide flags; Reset clears them all to false before a new pass.
    /// </summary>
    public class RTTPreconditions
    {
        public static bool HasBitsPerSec { get; set; } = false;
        public static bool HasLatencyMs { get; set; } = false;
        public static bool HasTokenBucketSize { get; set; } = false;
        public static bool HasPeakDataRate { get; set; } = false;
        public static bool HasMinimumDataRate { get; set; } = false;
        public static bool HasMaxSduSize { get; set; } = false;
        public static bool HasSduArriveRate { get; set; } = false;

        public static void Reset()
        {
            HasBitsPerSec = false;
            HasLatencyMs = false;
            HasTokenBucketSize = false;
            HasPeakDataRate = false;
            HasMinimumDataRate = false;
            HasMaxSduSize = false;
            HasSduArriveRate = false;
        }
    }
}
