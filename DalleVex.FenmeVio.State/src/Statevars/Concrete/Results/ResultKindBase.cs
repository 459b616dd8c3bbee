using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// A result of a measurement: what it shows (<see cref="ResultType"/>), on which input, under
    /// which name, its graph and its data. In the project XML a result is an element named after
    /// its class (Meter, DataResultConfig, ...) with the result type's name as Name attribute and
    /// its <see cref="ResultGuid"/> as GUID attribute.
    /// <para>
    /// A result may have a secondary result, shown on the right axis of its graph
    /// (<see cref="SecondaryResultGuid"/>); a derived result is computed from the results it names
    /// as its <see cref="Sources"/>. Both are found by GUID in the result list that holds them.
    /// </para>
    /// </summary>
    public abstract class ResultKindBase : ContainerKind
    {
        public const string GuidAttribute = "GUID";

        private static long _lastResultId;
        private readonly CustomKind<MeasurementResultType> _resultType;
        private readonly BoolKind _isSecondary;
        private readonly IntKind _inputIndex;
        private readonly BoolKind _isActive;
        private readonly BoolKind _isValid;

        protected ResultKindBase(MeasurementResultType resultType, int inputIndex = 0)
            : base((resultType ?? throw new ArgumentNullException(nameof(resultType))).ToString())
        {
            ResultGuid = Guid.NewGuid();
            ResultID = Interlocked.Increment(ref _lastResultId);
            CustomName = Add(new StringKind("CustomName"));
            Name = AddTransient(new StringKind("DisplayName", resultType.Name));
            CheckedState = Add(new CheckedStateKind());
            _resultType = Add(new CustomKind<MeasurementResultType>("ResultType", resultType)
            {
                Writer = (element, value) => element.AppendChild(SerializeResultType(value, new XmlProtectedDocument(element.OwnerDocument))),
                Reader = ReadResultType,
            });
            _isSecondary = Add(new BoolKind("IsSecondary"));
            SecondaryResultGuid = Add(new StringKind("SecondaryResultGuid"));
            SourceResultGuids = Add(new CustomKind<string[]>("SourceResultGuids", new string[0]));
            _inputIndex = Add(new IntKind("InputIndex", inputIndex, 0));
            ReportInfo = Add(new ResultReportInfoKind());
            Graph = Add(new GraphKind(resultType));
            Data = AddTransient(ResultValueKinds.ResultData("Data"));
            ChannelCount = AddTransient(new IntKind("DataChannelCount", 2, 0));
            UserPassed = AddTransient(new CustomKind<bool?>("UserPassed"));
            CustomTraceStyles = Add(new CustomKind<DataInfoTraceStyleCollection>("CustomTraceStyles", DataInfoTraceStyleCollection.Empty)
            {
                Writer = (element, value) => value.SerializeToXml(element),
                Reader = DataInfoTraceStyleCollection.DeserializeFromXml,
            });
            TraceNames = Add(new CustomKind<DataInfoTraceNameCollection>("DataInfoTraceNames", DataInfoTraceNameCollection.Empty)
            {
                Writer = (element, value) => value.SerializeToXml(element),
                Reader = DataInfoTraceNameCollection.DeserializeFromXml,
            });
            _isActive = AddTransient(new BoolKind("IsActive"));
            _isValid = AddTransient(new BoolKind("IsValid", true));
            CustomName.ValueChanged += (s, e) => UpdateName();
            _resultType.ValueChanged += (s, e) => UpdateName();
            Data.ValueChanged += (s, e) => OnDataChannelCountChanged();
        }

        /// <summary>The name the result is shown under: its custom name, else the name of its type.</summary>
        public new StringKind Name { get; }

        /// <summary>A name the user gave the result, or empty.</summary>
        public StringKind CustomName { get; }

        public CheckedStateKind CheckedState { get; }

        /// <summary>What the result shows.</summary>
        public MeasurementResultType ResultType
        {
            get { return _resultType.Value; }
        }

        /// <summary>Identifies the result within the project (the GUID attribute of its element).</summary>
        public Guid ResultGuid { get; private set; }

        /// <summary>Identifies the result among the results of this run of the program (sequence results and reports refer to it).</summary>
        public long ResultID { get; }

        /// <summary>The GUID of the result shown on the right axis of this result's graph, or empty.</summary>
        public StringKind SecondaryResultGuid { get; }

        public bool HasSecondary
        {
            get { return !string.IsNullOrEmpty(SecondaryResultGuid.Value); }
        }

        /// <summary>Whether this result is shown on the right axis of another result's graph.</summary>
        public bool IsSecondary
        {
            get { return _isSecondary.Value; }
        }

        /// <summary>The GUIDs of the results a derived result is computed from (empty for a measured result).</summary>
        public CustomKind<string[]> SourceResultGuids { get; }

        /// <summary>The input of the signal path the result is of.</summary>
        public int InputIndex
        {
            get { return _inputIndex.Value; }
        }

        /// <summary>How the report of this result alone (its graph or readings) is laid out.</summary>
        public ResultReportInfoKind ReportInfo { get; }

        public GraphKind Graph { get; }

        /// <summary>The result's latest data (XY data by data set, or a meter reading); null before the first measurement.</summary>
        public CustomKind<Data> Data { get; }

        /// <summary>The number of channels of the result's data (as the latest data holding channels has them).</summary>
        public IntKind ChannelCount { get; }

        private void OnDataChannelCountChanged()
        {
            int count = Data.Value?.ChannelCount ?? 0;
            if (count > 0)
                ChangeBatch.Commit(new List<StatebaseChange> { new ScalarChange(ChannelCount, count) });
        }

        /// <summary>The pass or fail the user gave the result in a sequence (a pass/fail step), or null.</summary>
        public CustomKind<bool?> UserPassed { get; }

        /// <summary>The trace styles the user picked for single traces, in place of the trace style cycle's.</summary>
        public CustomKind<DataInfoTraceStyleCollection> CustomTraceStyles { get; }

        /// <summary>The names the user gave single traces, in place of their default labels.</summary>
        public CustomKind<DataInfoTraceNameCollection> TraceNames { get; }

        /// <summary>Names a trace; an empty name gives it its default label back.</summary>
        public void SetDataInfoChannelName(DataChannelInfo info, string name)
        {
            TraceNames.Value = TraceNames.Value.With(info, name);
        }

        /// <summary>Whether this is the result its measurement shows.</summary>
        public IBoolKind_ReadOnly IsActive
        {
            get { return _isActive; }
        }

        /// <summary>Whether the result can be shown: its input has a connector in the signal path setup.</summary>
        public IBoolKind_ReadOnly IsValid
        {
            get { return _isValid; }
        }

        /// <summary>Whether the result is computed from other results.</summary>
        public bool IsDerived
        {
            get { return ResultType.IsDerived; }
        }

        /// <summary>The results this one is computed from, found in its result list; null for a result that is measured.</summary>
        public IEnumerable<ResultKindBase> Sources
        {
            get
            {
                if (!IsDerived)
                    return null;
                IReadOnlyList<ResultKindBase> siblings = Siblings;
                return SourceResultGuids.Value
                    .Select(guid => siblings.FirstOrDefault(r => r.ResultGuid.ToString() == guid))
                    .Where(r => r != null)
                    .ToList();
            }
        }

        /// <summary>How many traces the result shows per input channel (harmonics, distortion products).</summary>
        public virtual int NumTracesPerChannel
        {
            get { return 1; }
        }

        /// <summary>The names of the traces of a channel when there are several, else an empty list.</summary>
        public virtual string[] GetTraceIndexLabels()
        {
            return new string[0];
        }

        /// <summary>
        /// The label of a trace: <paramref name="label"/> where one is given, else the name of its
        /// input channel among <paramref name="channelNames"/>, followed by the trace's name where
        /// a channel has several traces.
        /// </summary>
        public string GetDefaultLabel(string[] channelNames, DataChannelInfo info, string label)
        {
            if (!string.IsNullOrEmpty(label))
                return label;
            string name = channelNames != null && info.Channel >= 0 && info.Channel < channelNames.Length
                ? channelNames[info.Channel]
                : info.ShortChannelName;
            string[] traces = GetTraceIndexLabels();
            if (traces.Length > 1 && info.ChannelIndex >= 0 && info.ChannelIndex < traces.Length)
                name += " " + traces[info.ChannelIndex];
            return name;
        }

        /// <summary>Whether the result holds data of the data set (a meter reading holds that of any).</summary>
        public bool HasData(DalleVex.Om.DataType dataType, int dataIndex)
        {
            switch (Data.Value)
            {
                case OmDataChannelCollectionList list:
                    return list.Lookup(dataType, dataIndex) != null;
                case OmDataChannelCollection xy:
                    return xy.DataSet.Matches(dataType, dataIndex);
                default:
                    return Data.Value != null;
            }
        }

        /// <summary>Writes the data of a data set to a WAV file at a saved acquisition's bit depth (a sequence's Export WAV step).</summary>
        public void ExportDataToWav(string fileName, DataSet dataSet, FileAudioType audioType, SavedAcquisitionBitDepthType bitDepth, bool replaceFileIfExists) =>
            ExportDataToWav(fileName, dataSet, audioType, ToWavExportBitDepth(bitDepth), replaceFileIfExists);

        /// <summary>The WAV file bit depth of a saved acquisition's bit depth: 16 bits, else 24.</summary>
        public static WavExportBitDepth ToWavExportBitDepth(SavedAcquisitionBitDepthType bitDepth) =>
            bitDepth == SavedAcquisitionBitDepthType.BitDepth16 ? WavExportBitDepth.BitDepth16 : WavExportBitDepth.BitDepth24;

        /// <summary>
        /// Writes the data of a data set (samples over a time axis, in full scale) to a WAV file, a
        /// channel of the data per channel of the file, at the rate of its x spacing, at 16, 24 or 32 bits.
        /// </summary>
        public void ExportDataToWav(string fileName, DataSet dataSet, FileAudioType audioType, WavExportBitDepth bitDepth, bool replaceFileIfExists)
        {
            OmDataChannelCollection data = (Data.Value as OmDataChannelCollectionList)?[dataSet] ?? Data.Value as OmDataChannelCollection;
            if (data == null || data.Length == 0 || data[0].Length < 2)
                throw new APException("The result holds no samples of that data set to export.", APError.DataNotAvailable);
            if (System.IO.File.Exists(fileName) && !replaceFileIfExists)
                throw new APException("The file " + fileName + " exists.", APError.BlobFileExistsException);
            double rate = 1.0 / (data[0].XValues[1] - data[0].XValues[0]);
            double[][] channels = Enumerable.Range(0, data.Length).Select(c => data[c].YValues.ToArray()).ToArray();
            DalleVex.Processing.Vector.WriteWaveFile.QuantizeAndWriteWaveFile(rate, data.MaxDataLength, fileName, true, bitDepth,
                (RecordedAudioType)(int)audioType, 1, 1, false, channels, null);
        }

        /// <summary>Whether a derived result of this one picks which of its data sets to use.</summary>
        public virtual bool HasDataSelector
        {
            get { return false; }
        }

        /// <summary>Whether the result shows one data set at a time, so that exported or imported data names its data set.</summary>
        public virtual bool CanSelectDataSet
        {
            get { return false; }
        }

        /// <summary>Whether exported or imported data of the result can be limited to some channels.</summary>
        public virtual bool CanSelectChannels
        {
            get { return false; }
        }

        /// <summary>Whether the result goes when results that are not checked are deleted (a secondary goes with its primary).</summary>
        public bool DeleteIfUnchecked
        {
            get { return !CheckedState.CurrentState.Value && !IsSecondary; }
        }

        /// <summary>
        /// The name a result's windows are told apart by (the display's dock and size preferences, a monitor window
        /// with its input added): its type's name.
        /// </summary>
        public string DebugName
        {
            get { return ResultType.ToString(); }
        }

        /// <summary>The name that reports give the result's field: its type's name.</summary>
        public string FieldName
        {
            get { return ResultType.ToString(); }
        }

        /// <summary>The position (from 1) of the result among those of its list with the same <see cref="FieldName"/>, as report XPaths count them.</summary>
        public int FieldNameIndex
        {
            get { return Siblings.TakeWhile(r => r != this).Count(r => r.FieldName == FieldName) + 1; }
        }

        /// <summary>The results that are computed from this one (with <paramref name="deepClone"/>, also those computed from them).</summary>
        public IEnumerable<ResultKindBase> GetDerivedResults(bool deepClone = false)
        {
            var found = new List<ResultKindBase>();
            var pending = new Queue<ResultKindBase>();
            pending.Enqueue(this);
            while (pending.Count > 0)
            {
                ResultKindBase source = pending.Dequeue();
                string guid = source.ResultGuid.ToString();
                foreach (ResultKindBase derived in Siblings.Where(r => r.IsDerived && r.SourceResultGuids.Value.Contains(guid) && !found.Contains(r)))
                {
                    found.Add(derived);
                    if (deepClone)
                        pending.Enqueue(derived);
                }
            }
            return found;
        }

        /// <summary>
        /// Whether the result's data passed its limits: <see cref="LimitStatus.Pass"/> or
        /// <see cref="LimitStatus.Fail"/> (and <see cref="LimitStatus.Warning"/> where a failure
        /// of the right axis is to be ignored). <paramref name="secondary"/> is the result shown on
        /// the right axis, or null. A result without limits passes.
        /// </summary>
        public virtual LimitStatus CheckPassedLimits(ResultKindBase secondary)
        {
            return LimitStatus.Pass;
        }

        /// <summary>The name of the result for a tooltip: with the input it is of when the signal path has several.</summary>
        public string GetToolTipName(SignalPathSetupContext setup)
        {
            if (setup != null && setup.NumActiveInputs.Value > 1)
                return Name.Value + " (Input " + (InputIndex + 1) + ")";
            return Name.Value;
        }

        /// <summary>Adds to a tooltip why the result cannot be shown, if it cannot.</summary>
        public void ToolTipWarnings(TipBuilder tip)
        {
            if (!IsValid.Value)
                tip.AppendLine("Input " + (InputIndex + 1) + " has no connector in the signal path setup.");
        }

        /// <summary>
        /// Works out whether the result can be shown in <paramref name="setup"/>: its input has a
        /// connector. The result list calls it when the result joins it and when the setup's
        /// connectors change.
        /// </summary>
        public void UpdateValidity(SignalPathSetupContext setup)
        {
            bool valid = setup == null || (InputIndex < setup.InputSettings.Length && setup.InputSettings[InputIndex].EffectiveInputConnector.Value != InputConnectorType.None);
            _isValid.Value = valid;
        }

        /// <summary>Makes this result the one its measurement shows, or not.</summary>
        public void SetActive(bool active)
        {
            _isActive.Value = active;
        }

        /// <summary>Makes this result the secondary of another, or a result of its own again.</summary>
        public void SetSecondary(bool secondary)
        {
            _isSecondary.Value = secondary;
        }

        /// <summary>The other results of the list that holds this one (this one among them).</summary>
        protected IReadOnlyList<ResultKindBase> Siblings
        {
            get { return (Parent as ListKind<ResultKindBase>)?.Items ?? new[] { this }; }
        }

        private void UpdateName()
        {
            Name.Value = string.IsNullOrEmpty(CustomName.Value) ? ResultType.Name : CustomName.Value;
        }

        protected override void WriteContent(XmlElement element, XmlProtectedDocument document)
        {
            element.SetAttribute(GuidAttribute, ResultGuid.ToString());
            base.WriteContent(element, document);
        }

        public override void DeserializeFromXml(XmlNode node, ICollection<StatebaseChange> changes)
        {
            if (node is XmlElement element && Guid.TryParse(element.GetAttribute(GuidAttribute), out Guid guid))
                ResultGuid = guid;
            base.DeserializeFromXml(node, changes);
        }

        /// <summary>
        /// A result type as the project file holds it: a ResultType element with Id, InternalName,
        /// DisplayString, XAxis, DataAxis, IsDerived and DisplayType.
        /// </summary>
        public static XmlElement SerializeResultType(MeasurementResultType type, XmlProtectedDocument document)
        {
            XmlDocument xml = document.Document;
            XmlElement element = xml.CreateElement("ResultType");
            void Append(string name, string text)
            {
                XmlElement child = xml.CreateElement(name);
                child.InnerText = text;
                element.AppendChild(child);
            }
            Append("Id", XmlConvert.ToString(type.Id));
            Append("InternalName", type.ToString());
            Append("DisplayString", type.Name);
            Append("XAxis", type.XAxis.ToString());
            Append("DataAxis", type.DataAxis.ToString());
            Append("IsDerived", XmlConvert.ToString(type.IsDerived));
            Append("DisplayType", type.DisplayType.ToString());
            return element;
        }

        /// <summary>The result type a ResultType element holds: a registered type by its name, else the type it describes.</summary>
        public static MeasurementResultType DeserializeResultType(XmlElement element)
        {
            string Text(string name) => element.SelectSingleNode(name)?.InnerText;
            string internalName = Text("InternalName") ?? element.InnerText.Trim();
            MeasurementResultType known = MeasurementResultType.ParseResultType(internalName, false);
            if (known != MeasurementResultType.None || Text("XAxis") == null)
                return known;
            return MeasurementResultType.Create(internalName, Text("DisplayString") ?? internalName,
                (AxisDataType)Enum.Parse(typeof(AxisDataType), Text("XAxis")),
                (AxisDataType)Enum.Parse(typeof(AxisDataType), Text("DataAxis")),
                (ResultDisplayType)Enum.Parse(typeof(ResultDisplayType), Text("DisplayType")),
                XmlConvert.ToBoolean(Text("IsDerived").ToLowerInvariant()));
        }

        private static MeasurementResultType ReadResultType(XmlElement element)
        {
            return DeserializeResultType(element.SelectSingleNode("ResultType") as XmlElement ?? element);
        }
    }
}
