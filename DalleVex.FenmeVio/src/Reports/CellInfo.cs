/*
 * Describes the columns of report tables built from XML: each CellInfo pairs an XPath-style select
 * expression and an attribute name with a width, two flags and optional header and footer tag
 * names. Fixed layouts are shared as static arrays. ComputeDistortionProdInfo builds one at run
 * time by counting the ColumnHeader attributes on a readings node. Most fixed layouts have widths
 * that sum to 9000, the same total the computed layout divides among its columns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DalleVex.FenmeVio.Reports
{
    class CellInfo
    {
        public readonly bool XmlTag;
        public readonly string XmlSelect;
        public readonly string XmlAttributeName;
        public readonly int Width;
        public readonly bool ForceEmptyTag;

        public readonly string ColumnHeaderTag;
        public readonly string ColumnFooterTag;


        /// <summary>
        /// The parameter order differs from the field order: tag comes fourth and sets XmlTag, and
        /// forceEmptyTag comes fifth. The positional calls in the tables below must follow this
        /// signature.
        /// </summary>
        public CellInfo(string xmlselect, string attributeName, int width, bool tag, bool forceEmptyTag, string columnHeader, string columnFooter)
        {
            XmlSelect = xmlselect;
            XmlAttributeName = attributeName;
            Width = width;
            XmlTag = tag;
            ForceEmptyTag = forceEmptyTag;

            ColumnHeaderTag = columnHeader;
            ColumnFooterTag = columnFooter;
        }

        /// <summary>
        /// Returns an empty array when the node is null or has no attribute whose name starts with
        /// ColumnHeader. Otherwise it returns one name column plus one value column for each
        /// remaining header. Example: three ColumnHeader attributes give a width of 9000 / 3 =
        /// 3000, a name cell under ColumnHeader1, and value cells selecting Reading1 and Reading2
        /// under ColumnHeader2 and ColumnHeader3.
        /// </summary>
        internal static CellInfo[] ComputeDistortionProdInfo(XmlNode readingsNode)
        {
            if (readingsNode == null)
            {
                return new CellInfo[0];
            }

            int readingsWidth = 0;
            foreach (XmlAttribute attr in readingsNode.Attributes)
            {
                if (attr.Name.StartsWith("ColumnHeader"))
                {
                    readingsWidth += 1;
                }
            }
            if (readingsWidth == 0)
            {
                return new CellInfo[0];
            }

            // Integer division drops the remainder, so with seven headers each column is 1285 wide
            // and the row totals 8995 rather than 9000.
            int tableWidth = 9000 / readingsWidth;
            List<CellInfo> res = new List<CellInfo>
            {
                new CellInfo("DistortionProductReading", "Name", tableWidth, true, true, "ColumnHeader" + "1", ""),
            };

            // Runs readingsWidth - 1 times because the first header is already taken by the name
            // column; i + 1 numbers the reading and i + 2 the header.
            for (int i = 0; i < readingsWidth - 1; i++)
            {
                res.Add(new CellInfo(string.Format(distortionReadingFormat, i + 1), "Value", tableWidth, true, true, "ColumnHeader" + (i + 2).ToString(CultureInfo.InvariantCulture), ""));
            }
            return res.ToArray();
        }

        /// <summary>
        /// In XPath "." selects the context node, so these cells read attributes of the current
        /// element itself rather than of a child.
        /// </summary>
        internal static readonly CellInfo[] SequenceResultInfo = new[]{
            new CellInfo(".", "Name", 2160, false, true,"",""),
            new CellInfo(".", "Image", 360, true, true,"",""),
            new CellInfo(".", "Value", 6480, true, true,"","")
        };


        internal static readonly CellInfo[] SummaryTableInfo = new[]{
            new CellInfo("Measurement", "Name", 2160, true, true, "", ""),
            new CellInfo("Measurement", "Image", 360, true, true, "", ""),
            new CellInfo("Measurement", "Value", 6480, true, true, "", "")
        };

        internal static readonly CellInfo[] MeasurementSummaryInfo = new[]{
            new CellInfo(".", "Name", 2160, true, true, "", ""),
            new CellInfo(".", "Image", 360, true, true,"",""),
            new CellInfo(".", "Value", 6480, true, true,"","")
        };

        internal static readonly CellInfo[] SettingTableInfo = new[]{
            new CellInfo("Setting", "Name", 2160, false, true,"",""),
            new CellInfo("Setting", "Value", 6840, true, true,"","")
        };

        /// <summary>
        /// The two Reading cells read different attributes of the same element: SIValue for the
        /// value column and Unit for the unit column beside it.
        /// </summary>
        internal static readonly CellInfo[] MeterReadingTablInfo = new[]{
            new CellInfo("MeterReading", "Name", 2160, true, true,"ColumnHeader" + "1","ResultLabel"),
            new CellInfo(string.Format("./{0}/{1}", "MeterReading", "LowerLimit"), "SIValue", 1440, true, false,"ColumnHeader" + "2",""),
            new CellInfo(string.Format("./{0}/{1}", "MeterReading", "Reading"), "SIValue", 1440, true, true,"ColumnHeader" + "3","Image"),
            new CellInfo(string.Format("./{0}/{1}", "MeterReading", "UpperLimit"), "SIValue", 1440, true, false,"ColumnHeader" + "4", "Value"),
            new CellInfo(string.Format("./{0}/{1}", "MeterReading", "Reading"), "Unit", 720, true, true,"ColumnHeader" + "5",""),
            new CellInfo("MeterReading", "Image", 360, true, false,"","")
        };

        internal static readonly string distortionReadingFormat = string.Format("./{0}/{1}[@FieldName='Reading{2}']", "DistortionProductReading", "Reading", "{0}");


        internal static readonly CellInfo[] InstrumentTableInfo = new[]{
            new CellInfo("Setting", "Name", 2160, false, true,"",""),
            new CellInfo("Setting", "Value", 6480, true, true,"","")
        };

        internal static readonly CellInfo[] ResultParamsTableInfo = new[]{
            new CellInfo("ResultParameter", "Name",  2160, false, true, "", ""),
            new CellInfo("ResultParameter", "Value", 6840, true, true, "", "")
        };

        internal static readonly CellInfo[] MeasurementErrorInfo = new[]{
            new CellInfo(".", "Image", 360, true, true, "", ""),
            new CellInfo(".", "ErrorMessage", 8640, true, true, "", "")
        };

        internal static readonly CellInfo[] LimitFailureInfo = new[]{
            new CellInfo("Reading", "Name", 2160, true, true, "", ""),
            new CellInfo("Reading", "Image", 360, true, true, "", ""),
            new CellInfo(string.Format("./{0}/{1}", "Reading", "Reading"), "Value", 6480, true, true, "", "")
        };


    }
}
