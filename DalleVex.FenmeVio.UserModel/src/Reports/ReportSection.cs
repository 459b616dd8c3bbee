/*
 * Collects a report section's setting rows and results in memory and writes them as XML into an
 * element the caller supplies. Rows come in through the AddSetting overloads, which fill a missing
 * display name or field name from the label enum and skip inactive settings. Results are Result
 * objects that carry their own parameters and readings. SerializeReportData sets the section's
 * attributes and writes the Settings rows. It then asks each result that passes the ReportContents
 * filter to write itself under a shared Results element, and each Result subclass writes its own
 * reading layout through SerializeReadings. LocalXPath lets the caller find again the element a
 * section was written to.
 */
namespace DalleVex.FenmeVio.UserModel.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Xml;

    using DalleVex.API;
    using DalleVex.Core;
    using DalleVex.FenmeVio.UserModel.Properties;

    /// <summary>
    /// One part of a report (a signal path, a measurement, the summary, ...): the settings and the
    /// results that it shows, written into the report data as an element whose name is
    /// <see cref="SectionTagName"/>, with Settings/Setting and Results/Result children as the
    /// report templates read them.
    /// </summary>
    public abstract class ReportSection : IDisposable
    {
        /// <summary>
        /// Setting rows in the order they were added, which is also the order they are written.
        /// Nothing is merged, so adding the same label twice gives two rows.
        /// </summary>
        private readonly List<SettingEntry> _settings = new List<SettingEntry>();
        /// <summary>
        /// Results in the order they were added. The Results property returns this same list, so
        /// changes made through it are serialized too.
        /// </summary>
        private readonly List<Result> _results = new List<Result>();

        protected ReportSection(string title)
        {
            Title = title;
        }

        public string Title { get; }

        /// <summary>The object the section was made for (a signal path or measurement context).</summary>
        public object Tag { get; set; }

        /// <summary>An error of the measurement; the section then shows it and all its results.</summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// A null or empty message counts as no error. Such a message neither stops the section
        /// from being empty nor writes an ErrorMessage attribute.
        /// </summary>
        public bool HasError => !string.IsNullOrEmpty(ErrorMessage);

        public abstract string SectionTagName { get; }

        protected abstract ReportSectionType SectionType { get; }

        /// <summary>The name that tells this section apart from others of its tag, or null.</summary>
        protected virtual string SectionFieldName => null;

        /// <summary>The 1-based position among sections of the same name; 0 for none.</summary>
        protected virtual int SectionIndex => 0;

        public IList<Result> Results => _results;

        /// <summary>
        /// A section holding only an error is not empty, so by default it still goes into the
        /// report to show that error.
        /// </summary>
        public virtual bool IsEmpty => _settings.Count == 0 && _results.Count == 0 && !HasError;

        /// <summary>
        /// The path, relative to the parent element, of the element this section was written to
        /// before, so that a later write fills that element again.
        /// </summary>
        public string LocalXPath
        {
            get
            {
                // For example, tag "Measurement", field name "Level" and index 2 give
                // Measurement[@FieldName='Level'][2]. With no field name and index 0, the path is
                // just the tag name.
                var path = SectionTagName;
                if (SectionFieldName != null)
                    path += $"[@FieldName='{SectionFieldName}']";
                if (SectionIndex > 0)
                    path += $"[{SectionIndex}]";
                return path;
            }
        }

        /// <summary>
        /// Derived sections can override this to decide by the contents. The base checks only
        /// emptiness, not which results the contents would keep.
        /// </summary>
        public virtual bool IncludeSectionInReport(ReportContents contents) => !IsEmpty;

        /// <summary>
        /// This overload always adds the row, even for a null value, which is written as an empty
        /// Value attribute.
        /// </summary>
        public void AddSetting(Enum label, string value) => AddSetting(label, null, value, null);

        /// <summary>
        /// The ISetting overloads pass false for alwaysOnReport, so an inactive setting leaves no
        /// row.
        /// </summary>
        public void AddSetting(Enum label, ISetting setting) => AddSetting(label, null, setting, null, false);

        public void AddSetting(Enum label, string name, ISetting setting) => AddSetting(label, name, setting, null, false);

        public void AddSetting(Enum label, string name, ISetting setting, string fieldName) => AddSetting(label, name, setting, fieldName, false);

        public void AddSetting(Enum label, string name, string value) => AddSetting(label, name, value, null);

        /// <summary>
        /// Adds a row; a null name shows the label's text, a null field name the label's name.
        /// </summary>
        public void AddSetting(Enum label, string name, string value, string fieldName)
        {
            // For example, label ReportLabel.Averages with a null name and field name gives the
            // field "Averages" (the enum member's name). The display name is ResourceService's
            // text for that label.
            _settings.Add(new SettingEntry(fieldName ?? label.ToString(), name ?? ResourceService.GetString(label), value));
        }

        /// <summary>
        /// Adds the setting's text, if the setting is active or is to be shown always.
        /// </summary>
        public void AddSetting(Enum label, string name, ISetting setting, string fieldName, bool alwaysOnReport)
        {
            // A null setting is always skipped; alwaysOnReport overrides only the Active check.
            if (setting == null || !(setting.Active || alwaysOnReport))
                return;
            AddSetting(label, name, setting.Text, fieldName);
        }

        /// <summary>Adds a read-only setting's text, if the setting is active.</summary>
        public void AddSetting(Enum label, StringReadOnlySetting setting) => AddSetting(label, null, setting, null);

        public void AddSetting(Enum label, string name, StringReadOnlySetting setting, string fieldName)
        {
            // Read-only settings have no alwaysOnReport switch, so inactive ones are always left
            // out.
            if (setting == null || !setting.Active)
                return;
            AddSetting(label, name, setting.Text, fieldName);
        }

        /// <summary>
        /// Takes all three texts as given, with no label lookup and no defaults.
        /// </summary>
        public void AddSetting(string field, string name, string value)
        {
            _settings.Add(new SettingEntry(field, name, value));
        }

        /// <summary>
        /// Every result is kept here; filtering by report contents happens only when the section is
        /// serialized.
        /// </summary>
        public void AddResult(Result result)
        {
            _results.Add(result);
        }

        /// <summary>
        /// Writes the section into its element: title, field name and error as attributes, then
        /// the settings and the results that the contents ask for.
        /// </summary>
        public void SerializeReportData(XmlProtectedDocument doc, bool withImages, ReportContents contents, XmlElement node)
        {
            // SetAttribute replaces an attribute of the same name, so writing into the same
            // element again keeps a single Name attribute.
            node.SetAttribute("Name", Title);
            if (SectionFieldName != null)
                node.SetAttribute("FieldName", SectionFieldName);
            if (HasError)
                node.SetAttribute("ErrorMessage", ErrorMessage);

            if (_settings.Count > 0)
            {
                // An existing Settings child of the node is reused, and the rows are appended
                // after whatever it already holds.
                var settingsNode = GetOrAddChild(doc, node, "Settings");
                foreach (var setting in _settings)
                {
                    var settingNode = doc.CreateElement("Setting");
                    settingNode.SetAttribute("FieldName", setting.Field);
                    // Field is written as stored; a null name or value becomes an empty attribute.
                    settingNode.SetAttribute("Name", setting.Name ?? string.Empty);
                    settingNode.SetAttribute("Value", setting.Value ?? string.Empty);
                    settingsNode.AppendChild(settingNode);
                }
            }

            // Results are written after the settings; derived sections can replace how they are
            // written.
            SerializeResults(doc, node, withImages, contents);
        }

        protected virtual void SerializeResults(XmlProtectedDocument doc, XmlElement parentNode, bool withImages, ReportContents contents)
        {
            XmlElement resultsNode = null;
            foreach (var result in _results)
            {
                if (!result.IncludeInReport(contents))
                    continue;
                // The Results element is created only for the first result that passes the filter,
                // so a section whose results are all filtered out gets no Results element.
                resultsNode = resultsNode ?? GetOrAddChild(doc, parentNode, "Results");
                result.Serialize(doc, resultsNode, withImages);
            }
        }

        private static XmlElement GetOrAddChild(XmlProtectedDocument doc, XmlElement parent, string name)
        {
            // The name is used as a relative XPath, so this finds the first child element of that
            // name directly under parent.
            if (parent.SelectSingleNode(name) is XmlElement child)
                return child;
            child = doc.CreateElement(name);
            parent.AppendChild(child);
            return child;
        }

        public void Dispose()
        {
            // This follows the standard dispose pattern: derived sections release their own data
            // in an override of Dispose(bool) and call the base.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the lists are emptied; Result has no disposal of its own.
                _settings.Clear();
                _results.Clear();
            }
        }

        /// <summary>
        /// One setting row, made of a field name, a display name and a value text, all fixed when
        /// it is created.
        /// </summary>
        private sealed class SettingEntry
        {
            public readonly string Field;
            public readonly string Name;
            public readonly string Value;

            public SettingEntry(string field, string name, string value)
            {
                Field = field;
                Name = name;
                Value = value;
            }
        }

        /// <summary>
        /// One result in a section: its name, type and time, its verdict, and the parameters it
        /// was computed with.
        /// </summary>
        public abstract class Result
        {
            /// <summary>
            /// Each parameter is a triple of field name (the label's enum name), display name and
            /// value, and the triples are written in the order added.
            /// </summary>
            private readonly List<string[]> _parameters = new List<string[]>();

            protected Result(long resultId, string name, MeasurementResultType resultType, string fieldName, int fieldNameIndex, LimitEvalType limitEval, string timestamp)
            {
                ResultId = resultId;
                Name = name;
                ResultType = resultType;
                FieldName = fieldName;
                FieldNameIndex = fieldNameIndex;
                LimitEval = limitEval;
                Timestamp = timestamp;
            }

            public long ResultId { get; }
            public string Name { get; }
            public MeasurementResultType ResultType { get; }
            public string FieldName { get; }
            public int FieldNameIndex { get; }
            public LimitEvalType LimitEval { get; }
            public string Timestamp { get; }

            /// <summary>
            /// Four evaluations count as failed. None, and any value in neither this set nor the
            /// Passed set, gives no verdict, and then no pass or fail label or image is written.
            /// </summary>
            public bool Failed => LimitEval == LimitEvalType.Failed || LimitEval == LimitEvalType.UserFailed
                                  || LimitEval == LimitEvalType.MachineFailed || LimitEval == LimitEvalType.BoolFail;

            public bool Passed => LimitEval == LimitEvalType.Passed || LimitEval == LimitEvalType.UserPassed || LimitEval == LimitEvalType.Pass
                                  || LimitEval == LimitEvalType.MachinePassed || LimitEval == LimitEvalType.BoolPass;

            /// <summary>
            /// A failed-only report takes the failed results, an overview those with a verdict;
            /// every other report takes all.
            /// </summary>
            public bool IncludeInReport(ReportContents contents)
            {
                // For example, a result with LimitEval None is left out of an overview, and a
                // Passed one is left out of a failed-only report. Both appear in any other kind of
                // report.
                switch (contents)
                {
                    case ReportContents.FailedOnly:
                        return Failed;
                    case ReportContents.Overview:
                        return LimitEval != LimitEvalType.None;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// The display name is the label's resource text.
            /// </summary>
            public void AddParameter(Enum label, string value) => AddParameter(label, ResourceService.GetString(label), value);

            public void AddParameter(Enum label, ISetting setting)
            {
                // A null or inactive setting adds no parameter.
                if (setting != null && setting.Active)
                    AddParameter(label, setting.Text);
            }

            public void AddParameter(Enum label, string name, string value)
            {
                _parameters.Add(new[] { label.ToString(), name, value });
            }

            internal void Serialize(XmlProtectedDocument doc, XmlElement parent, bool withImages)
            {
                // The element is filled completely before it is attached to parent at the end.
                var node = doc.CreateElement("Result");
                node.SetAttribute("Name", Name ?? string.Empty);
                node.SetAttribute("TimeStamp", Timestamp ?? string.Empty);
                // An index above 1 is appended to the field name, so "Thd" with index 2 gives
                // "Thd2", while index 0 or 1 leaves "Thd".
                node.SetAttribute("FieldName", FieldNameIndex > 1 ? FieldName + FieldNameIndex.ToString(CultureInfo.InvariantCulture) : FieldName ?? string.Empty);
                // A null result type writes an empty ResultType attribute.
                node.SetAttribute("ResultType", ResultType?.Name ?? string.Empty);
                node.SetAttribute("ResultId", ResultId.ToString(CultureInfo.InvariantCulture));
                // Only a result with a verdict gets a label and an image; the image is written as
                // the enum's numeric value.
                if (Passed || Failed)
                {
                    node.SetAttribute("ResultLabel", Passed ? UserModelResources.ResultPass : UserModelResources.ResultFail);
                    node.SetAttribute("Image", ((int)(Passed ? UserModelImageDescriptor.ResultPass : UserModelImageDescriptor.ResultFail)).ToString(CultureInfo.InvariantCulture));
                }

                // The parameters element is written only when there are parameters, and it carries
                // a localized column title.
                if (_parameters.Count > 0)
                {
                    var parametersNode = doc.CreateElement("ResultParameters");
                    parametersNode.SetAttribute("ResultParametersTitle", UserModelResources.ColumnHeader_Parameter);
                    foreach (var parameter in _parameters)
                    {
                        var parameterNode = doc.CreateElement("ResultParameter");
                        parameterNode.SetAttribute("FieldName", parameter[0]);
                        parameterNode.SetAttribute("Name", parameter[1] ?? string.Empty);
                        parameterNode.SetAttribute("Value", parameter[2] ?? string.Empty);
                        parametersNode.AppendChild(parameterNode);
                    }
                    node.AppendChild(parametersNode);
                }

                // Readings follow the parameters inside the result element, and each subclass
                // decides their layout.
                SerializeReadings(doc, node, withImages);
                parent.AppendChild(node);
            }

            /// <summary>Writes what the result shows (readings, graph) under its element.</summary>
            protected abstract void SerializeReadings(XmlProtectedDocument doc, XmlElement resultNode, bool withImages);

            /// <summary>
            /// Shared by the subclasses: a null name or value becomes an empty attribute, and Image
            /// is written only when the image is not None.
            /// </summary>
            protected static XmlElement MakeReading(XmlProtectedDocument doc, string elementName, string fieldName, string name, string value, UserModelImageDescriptor image)
            {
                var node = doc.CreateElement(elementName);
                node.SetAttribute("FieldName", fieldName);
                node.SetAttribute("Name", name ?? string.Empty);
                node.SetAttribute("Value", value ?? string.Empty);
                if (image != UserModelImageDescriptor.None)
                    node.SetAttribute("Image", ((int)image).ToString(CultureInfo.InvariantCulture));
                return node;
            }
        }

        /// <summary>
        /// A result shown as rows of a name and a text value.
        /// </summary>
        public class GenericMeterResult : Result
        {
            /// <summary>
            /// Meter rows in the order they were added.
            /// </summary>
            private readonly List<XmlReading> _readings = new List<XmlReading>();

            public GenericMeterResult(long resultId, string name, MeasurementResultType resultType, string fieldName, int fieldNameIndex, LimitEvalType limitEval, string timestamp)
                : base(resultId, name, resultType, fieldName, fieldNameIndex, limitEval, timestamp)
            {
            }

            /// <summary>
            /// Here an empty name, not only a null one, falls back to the label's resource text.
            /// These rows have no limits and no image.
            /// </summary>
            public void AddReading(Enum label, string name, string value) =>
                _readings.Add(new XmlReading(label.ToString(), string.IsNullOrEmpty(name) ? ResourceService.GetString(label) : name, value, null, null, UserModelImageDescriptor.None));

            protected void AddReading(XmlReading reading) => _readings.Add(reading);

            /// <summary>
            /// MeterResult can turn the row images off; this base always shows them.
            /// </summary>
            protected virtual bool ShowReadingImages => true;

            /// <summary>Headers of the name, lower limit, value and upper limit columns; null for the usual ones.</summary>
            protected string[] ColumnHeaders { get; set; }

            protected override void SerializeReadings(XmlProtectedDocument doc, XmlElement resultNode, bool withImages)
            {
                if (_readings.Count == 0)
                    return;
                var readingsNode = doc.CreateElement("Readings");
                // The length of the header array sets how many attributes are written. The default
                // four give ColumnHeader1 to ColumnHeader4, and a caller's array of three gives
                // only three.
                var headers = ColumnHeaders ?? new[] { UserModelResources.ColumnHeader_Channel, UserModelResources.ColumnHeader_LowerLimit, UserModelResources.ColumnHeader_Value, UserModelResources.ColumnHeader_UpperLimit };
                for (int i = 0; i < headers.Length; i++)
                    readingsNode.SetAttribute("ColumnHeader" + (i + 1).ToString(CultureInfo.InvariantCulture), headers[i]);
                foreach (var reading in _readings)
                {
                    var node = MakeReading(doc, "MeterReading", reading.Field, reading.Name, null, ShowReadingImages ? reading.Image : UserModelImageDescriptor.None);
                    // MakeReading always writes a Value attribute, so it is removed here because
                    // the reading and its limits go into child elements instead.
                    node.RemoveAttribute("Value");
                    // All three children are always written; a missing limit gives an element with
                    // an empty Value and SIValue.
                    AppendValue(doc, node, "Reading", reading.Value);
                    AppendValue(doc, node, "LowerLimit", reading.LowerLimit);
                    AppendValue(doc, node, "UpperLimit", reading.UpperLimit);
                    readingsNode.AppendChild(node);
                }
                resultNode.AppendChild(readingsNode);
            }

            private static void AppendValue(XmlProtectedDocument doc, XmlElement parent, string name, string value)
            {
                // One child element per value, holding the same text in both attributes; a null
                // value becomes empty.
                var node = doc.CreateElement(name);
                node.SetAttribute("Value", value ?? string.Empty);
                // The Word report's meter table shows a reading and its limits by this name.
                node.SetAttribute("SIValue", value ?? string.Empty);
                parent.AppendChild(node);
            }

            /// <summary>
            /// One meter row as it was added; the limits are text that the caller has already
            /// formatted.
            /// </summary>
            protected sealed class XmlReading
            {
                public readonly string Field;
                public readonly string Name;
                public readonly string Value;
                public readonly string LowerLimit;
                public readonly string UpperLimit;
                public readonly UserModelImageDescriptor Image;

                public XmlReading(string field, string name, string value, string lowerLimit, string upperLimit, UserModelImageDescriptor image)
                {
                    Field = field;
                    Name = name;
                    Value = value;
                    LowerLimit = lowerLimit;
                    UpperLimit = upperLimit;
                    Image = image;
                }
            }
        }

        /// <summary>
        /// A meter result: one reading a channel, with the limits it was checked against and a
        /// pass/fail mark.
        /// </summary>
        public class MeterResult : GenericMeterResult
        {
            private readonly bool _showReadingImages;

            public MeterResult(long resultId, string name, MeasurementResultType resultType, string fieldName, int fieldNameIndex, LimitEvalType limitEval, string timestamp,
                bool showReadingImages = true, string[] columnHeaders = null)
                : base(resultId, name, resultType, fieldName, fieldNameIndex, limitEval, timestamp)
            {
                // False makes every row of this result serialize without its image.
                _showReadingImages = showReadingImages;
                // A null array keeps the default column headers.
                ColumnHeaders = columnHeaders;
            }

            protected override bool ShowReadingImages => _showReadingImages;

            /// <summary>Adds a row of a name and a text value.</summary>
            public void Add(Enum label, string name, string value, UserModelImageDescriptor image) =>
                AddReading(new XmlReading(label.ToString(), name, value, null, null, image));

            /// <summary>Adds a channel's reading in the display unit, with its limits where set.</summary>
            public void AddMeterReading(Enum label, string channelName, IReferencedValues unitRefs, Unit unit, double value, double? lowerLimit, double? upperLimit, UserModelImageDescriptor image) =>
                AddReading(new XmlReading(label.ToString(), channelName, unitRefs.GetString(value, unit, unit),
                    lowerLimit.HasValue ? unitRefs.GetString(lowerLimit.Value, unit, unit) : null,
                    upperLimit.HasValue ? unitRefs.GetString(upperLimit.Value, unit, unit) : null, image));

            /// <summary>Adds a channel's reading written with a format (e.g. hexadecimal).</summary>
            public void AddMeterReading(Enum label, string channelName, long value, long? lowerLimit, long? upperLimit, string format, UserModelImageDescriptor image) =>
                AddReading(new XmlReading(label.ToString(), channelName, string.Format(CultureInfo.InvariantCulture, format, value),
                    lowerLimit.HasValue ? string.Format(CultureInfo.InvariantCulture, format, lowerLimit.Value) : null,
                    upperLimit.HasValue ? string.Format(CultureInfo.InvariantCulture, format, upperLimit.Value) : null, image));
        }

        /// <summary>
        /// A graph result: the graph's picture, and a status row for each channel checked
        /// against limits.
        /// </summary>
        public class XYGraphResult : Result
        {
            private readonly List<XmlElementData> _readings = new List<XmlElementData>();

            public XYGraphResult(long resultId, string name, MeasurementResultType resultType, string fieldName, int fieldNameIndex, LimitEvalType limitEval, string timestamp)
                : base(resultId, name, resultType, fieldName, fieldNameIndex, limitEval, timestamp)
            {
            }

            /// <summary>
            /// The channel is 0-based here and 1-based in the field name, so channel 0 gives
            /// "Channel1".
            /// </summary>
            public void AddChannelStatusReading(int channel, string label, UserModelImageDescriptor image, string status) =>
                _readings.Add(new XmlElementData("Channel" + (channel + 1).ToString(CultureInfo.InvariantCulture), label, status, image));

            protected override void SerializeReadings(XmlProtectedDocument doc, XmlElement resultNode, bool withImages)
            {
                var graphNode = doc.CreateElement("Graph");
                // Only reports with images get a GraphID, built from the result id: id 42 gives
                // "APrId42". The Graph element itself is always written.
                if (withImages)
                    graphNode.SetAttribute("GraphID", string.Format(CultureInfo.InvariantCulture, "APrId{0}", ResultId));
                // The Readings element appears only when at least one channel status was added.
                if (_readings.Count > 0)
                {
                    var readingsNode = doc.CreateElement("Readings");
                    foreach (var reading in _readings)
                        readingsNode.AppendChild(MakeReading(doc, "Reading", reading.Field, reading.Name, reading.Value, reading.Image));
                    graphNode.AppendChild(readingsNode);
                }
                resultNode.AppendChild(graphNode);
            }
        }

        /// <summary>
        /// A table of distortion products: header rows (frequencies) and a row of levels for
        /// each channel, under the given column headers.
        /// </summary>
        public class DistortionProductResult : Result
        {
            /// <summary>
            /// Column header texts, written as ColumnHeader1, ColumnHeader2 and so on; the caller's
            /// array sets how many there are.
            /// </summary>
            private readonly string[] _headerLabels;
            private readonly List<Row> _rows = new List<Row>();

            public DistortionProductResult(long resultId, string name, MeasurementResultType resultType, string fieldName, int fieldNameIndex, string[] headerLabels, LimitEvalType limitEval, string timestamp)
                : base(resultId, name, resultType, fieldName, fieldNameIndex, limitEval, timestamp)
            {
                _headerLabels = headerLabels;
            }

            /// <summary>Adds a row of the given element name (e.g. "DataRow") and cells.</summary>
            public void AddRow(Enum label, string elementName, string name, string[] values) =>
                _rows.Add(new Row(elementName, label.ToString(), name, values));

            /// <summary>
            /// Channel rows use the element name Reading, while AddRow lets header rows use another
            /// name.
            /// </summary>
            public void AddDistortionProductReading(Enum label, string channelName, string[] values) =>
                _rows.Add(new Row("Reading", label.ToString(), channelName, values));

            protected override void SerializeReadings(XmlProtectedDocument doc, XmlElement resultNode, bool withImages)
            {
                // Readings and DistortionProductReading are written even when no rows were added.
                var readingsNode = doc.CreateElement("Readings");
                var productNode = doc.CreateElement("DistortionProductReading");
                for (int i = 0; i < _headerLabels.Length; i++)
                    productNode.SetAttribute("ColumnHeader" + (i + 1).ToString(CultureInfo.InvariantCulture), _headerLabels[i]);
                foreach (var row in _rows)
                {
                    var rowNode = doc.CreateElement(row.ElementName);
                    rowNode.SetAttribute("FieldName", row.Field);
                    rowNode.SetAttribute("Name", row.Name ?? string.Empty);
                    // Cells become numbered attributes, so values {"-80", "-95"} give Value1="-80"
                    // and Value2="-95"; a null cell is written empty.
                    for (int i = 0; i < row.Values.Length; i++)
                        rowNode.SetAttribute("Value" + (i + 1).ToString(CultureInfo.InvariantCulture), row.Values[i] ?? string.Empty);
                    productNode.AppendChild(rowNode);
                }
                readingsNode.AppendChild(productNode);
                resultNode.AppendChild(readingsNode);
            }

            private sealed class Row
            {
                public readonly string ElementName;
                public readonly string Field;
                public readonly string Name;
                public readonly string[] Values;

                public Row(string elementName, string field, string name, string[] values)
                {
                    ElementName = elementName;
                    Field = field;
                    Name = name;
                    // A null values array becomes an empty one, so such a row is written with no
                    // Value attributes.
                    Values = values ?? new string[0];
                }
            }
        }

        /// <summary>
        /// One graph status row, used by XYGraphResult, which writes it through MakeReading.
        /// </summary>
        private sealed class XmlElementData
        {
            public readonly string Field;
            public readonly string Name;
            public readonly string Value;
            public readonly UserModelImageDescriptor Image;

            public XmlElementData(string field, string name, string value, UserModelImageDescriptor image)
            {
                Field = field;
                Name = name;
                Value = value;
                Image = image;
            }
        }
    }
}
