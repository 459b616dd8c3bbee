/*
 * Exposes a bitstream comparison measurement to COM clients through three sealed wrapper classes.
 * Each class holds an inner DalleVex.API interface object and forwards every member to it. The
 * measurement wrapper hands out the generator and result wrappers, building a fresh wrapper around
 * the inner object on each property read, so callers reach all three starting from a
 * CompareEncodedBitstreamMeasurement. Members inherited from base interfaces are reached by
 * casting the stored Instance to that interface, and enums cross the boundary by numeric cast. The
 * wrappers keep no state of their own beyond the inner reference.
 */
using System;

namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual makes COM export a dual class interface listing the public members, so late-bound
    /// clients go through IDispatch and compiled clients bind early; reordering, adding or removing
    /// public members changes that exported interface layout.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CompareEncodedBitstreamGenerator
    {
        /// <summary>
        /// The inner object every member forwards to, set once in the constructor and never
        /// replaced; it must also implement IArbitraryGenerator, IGenerator and IWaveformGenerator,
        /// or the casts below throw InvalidCastException at the first such call.
        /// </summary>
        internal DalleVex.API.ICompareEncodedBitstreamGenerator Instance { get; }

        /// <summary>
        /// Internal, so code outside this assembly, COM clients included, gets this wrapper only
        /// from CompareEncodedBitstreamMeasurement.Generator; the argument is stored without a null
        /// check, so a null here surfaces as a NullReferenceException on first member use.
        /// </summary>
        internal CompareEncodedBitstreamGenerator(DalleVex.API.ICompareEncodedBitstreamGenerator instance)
        {
            Instance = instance;
        }

        // ICompareEncodedBitstreamGenerator
        public int TotalFrameCount
        {
            get
            {
                return Instance.TotalFrameCount;
            }
        }

        public int UsableFrameCount
        {
            get
            {
                return Instance.UsableFrameCount;
            }
        }

        // IArbitraryGenerator
        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                // Each read builds a new WaveformFileSettings around the inner settings object, so
                // two reads give two distinct wrappers; compare what they expose, not the
                // references.
                return new WaveformFileSettings(((DalleVex.API.IArbitraryGenerator)Instance).WaveformFileSettings);
            }
        }

        public void LoadWaveformFile(string fileName)
        {
            ((DalleVex.API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName);
        }

        /// <summary>
        /// COM has no overloading, so the exported interface shows this overload under a decorated
        /// name; here replaceIfExists is passed through unchanged.
        /// </summary>
        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            ((DalleVex.API.IArbitraryGenerator)Instance).LoadWaveformFile(fileName, replaceIfExists);
        }

        // IGenerator
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((DalleVex.API.IGenerator)Instance).Levels);
            }
        }

        /// <summary>
        /// The enum is cast to DalleVex.API.OutputChannelIndex by numeric value, so both enums must
        /// give each channel the same number; the int overload below skips that conversion and
        /// passes the index as given.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)Instance).SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((DalleVex.API.IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            // Same numeric enum cast as in SetChannelEnabled, so a channel set through one
            // overload reads back through either as long as the enum value and the int agree.
            return ((DalleVex.API.IGenerator)Instance).GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return ((DalleVex.API.IGenerator)Instance).GetChannelEnabled(ch);
        }

        // IWaveformGenerator
        public string Waveform
        {
            get
            {
                return ((DalleVex.API.IWaveformGenerator)Instance).Waveform;
            }
            // No check is made here against WaveformNames; the name goes to the inner generator as
            // given.
            set
            {
                ((DalleVex.API.IWaveformGenerator)Instance).Waveform = value;
            }
        }

        public string[] WaveformNames
        {
            get
            {
                return ((DalleVex.API.IWaveformGenerator)Instance).WaveformNames;
            }
        }
    }

    /// <summary>
    /// Central wrapper of the file: from it a caller reaches the generator, the prompt settings and
    /// the comparison result, and runs the measurement with Start.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CompareEncodedBitstreamMeasurement
    {
        /// <summary>
        /// Besides its own interface, the inner object must implement IBatchMeasurement,
        /// IMeasurement and IMeasurementBase, since the members below cast to each of them.
        /// </summary>
        internal DalleVex.API.ICompareEncodedBitstreamMeasurement Instance { get; }

        internal CompareEncodedBitstreamMeasurement(DalleVex.API.ICompareEncodedBitstreamMeasurement instance)
        {
            Instance = instance;
        }

        // ICompareEncodedBitstreamMeasurement
        public int InitialSyncFrameLimit
        {
            get
            {
                return Instance.InitialSyncFrameLimit;
            }
            set
            {
                // Forwarded without range checks; any limit on the frame count is left to the
                // inner measurement.
                Instance.InitialSyncFrameLimit = value;
            }
        }

        public double InitialSyncLimitInSeconds
        {
            get
            {
                return Instance.InitialSyncLimitInSeconds;
            }
        }

        public int LossOfSyncFrameLimit
        {
            get
            {
                return Instance.LossOfSyncFrameLimit;
            }
            set
            {
                Instance.LossOfSyncFrameLimit = value;
            }
        }

        public double LossOfSyncLimitInSeconds
        {
            get
            {
                return Instance.LossOfSyncLimitInSeconds;
            }
        }

        public int TimeoutSeconds
        {
            get
            {
                return Instance.TimeoutSeconds;
            }
            set
            {
                Instance.TimeoutSeconds = value;
            }
        }

        public int ReferenceFrameCount
        {
            get
            {
                return Instance.ReferenceFrameCount;
            }
        }

        public CompareEncodedBitstreamGenerator Generator
        {
            get
            {
                // Wraps whatever Instance.Generator returns at the time of the read, so every
                // access builds a new CompareEncodedBitstreamGenerator around it.
                return new CompareEncodedBitstreamGenerator(Instance.Generator);
            }
        }

        public string ReferenceFile
        {
            get
            {
                return Instance.ReferenceFile;
            }
            set
            {
                Instance.ReferenceFile = value;
            }
        }

        public string[] ReferenceFileNames
        {
            get
            {
                return Instance.ReferenceFileNames;
            }
        }

        public bool ShowPrompt
        {
            get
            {
                return Instance.ShowPrompt;
            }
            set
            {
                Instance.ShowPrompt = value;
            }
        }

        public CompareEncodeBitstreamPromptSettings PromptSettings
        {
            get
            {
                // A new prompt settings wrapper per read, built around the inner PromptSettings
                // object.
                return new CompareEncodeBitstreamPromptSettings(Instance.PromptSettings);
            }
        }

        public CompareEncodedBitstreamResult CompareBitstream
        {
            get
            {
                // Every read wraps the inner CompareBitstream object afresh, giving a new
                // CompareEncodedBitstreamResult each time.
                return new CompareEncodedBitstreamResult(Instance.CompareBitstream);
            }
        }

        public void LoadReferenceFile(string fileName, bool replaceIfExists)
        {
            // Unlike the generator's LoadWaveformFile, only the overload with replaceIfExists is
            // offered here.
            Instance.LoadReferenceFile(fileName, replaceIfExists);
        }

        // IBatchMeasurement
        public bool Start()
        {
            // The bool from the inner Start is returned unchanged.
            return ((DalleVex.API.IBatchMeasurement)Instance).Start();
        }

        // IMeasurement
        public bool PassedLimitChecks
        {
            get
            {
                return ((DalleVex.API.IMeasurement)Instance).PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((DalleVex.API.IMeasurement)Instance).IsValid;
            }
        }

        public MeasurementType MeasurementType
        {
            get
            {
                // Numeric cast from DalleVex.API.MeasurementType, so the two enums must share
                // member values for the result to mean the same thing.
                return (MeasurementType)((DalleVex.API.IMeasurement)Instance).MeasurementType;
            }
        }

        public string Name
        {
            get
            {
                return ((DalleVex.API.IMeasurement)Instance).Name;
            }
            // Name here goes through IMeasurement; the result wrapper's Name goes through
            // ISequenceResultGraph instead.
            set
            {
                ((DalleVex.API.IMeasurement)Instance).Name = value;
            }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((DalleVex.API.IMeasurement)Instance).FileAnalysisSettings);
            }
        }

        public bool SelectorVisible
        {
            get
            {
                return ((DalleVex.API.IMeasurement)Instance).SelectorVisible;
            }
            set
            {
                ((DalleVex.API.IMeasurement)Instance).SelectorVisible = value;
            }
        }

        public bool DataSetsGridVisible
        {
            get
            {
                return ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible;
            }
            set
            {
                ((DalleVex.API.IMeasurement)Instance).DataSetsGridVisible = value;
            }
        }

        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                // Uses the static SequenceMeasurement.Wrap rather than a constructor, unlike the
                // other wrapped properties in this file.
                return SequenceMeasurement.Wrap(((DalleVex.API.IMeasurement)Instance).SequenceMeasurement);
            }
        }

        public bool AnalyzeFiles()
        {
            return ((DalleVex.API.IMeasurement)Instance).AnalyzeFiles();
        }

        // IMeasurementBase
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((DalleVex.API.IMeasurementBase)Instance).Graphs);
            }
        }

        public void ShowGraph(int index)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ShowGraph(name);
        }

        /// <summary>
        /// dataType is cast to DalleVex.API.SourceDataType by numeric value and dataIndex is passed
        /// unchecked; the same pair selects data in the getters, notes, timestamp and ClearData
        /// overloads below.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex, show);
        }

        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataVisible((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((DalleVex.API.IMeasurementBase)Instance).SetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex, notes);
        }

        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataNotes((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public System.DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((DalleVex.API.IMeasurementBase)Instance).GetDataTimestamp((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData((DalleVex.API.SourceDataType)dataType, dataIndex);
        }

        /// <summary>
        /// The parameterless overload takes no type or index and forwards to the inner ClearData
        /// with no arguments.
        /// </summary>
        public void ClearData()
        {
            ((DalleVex.API.IMeasurementBase)Instance).ClearData();
        }

        /// <summary>
        /// NumberOfGraphPoints is cast numerically; the next overload adds an explicit pointCount
        /// between it and appendIfExists.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, (DalleVex.API.NumberOfGraphPoints)numberOfGraphPoints, pointCount, appendIfExists);
        }

        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((DalleVex.API.IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            // Wraps the settings object the inner measurement creates, ready to adjust and pass
            // back to ExportData(fileName, settings).
            return new MeasurementExportSettings(((DalleVex.API.IMeasurementBase)Instance).CreateExportSettings());
        }
    }

    /// <summary>
    /// Wraps a comparison result that is also a graph, a sequence result graph and a dockable
    /// window, so frame counts, pass state, plotting and docking all go through one object.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class CompareEncodedBitstreamResult
    {
        /// <summary>
        /// The inner object must also implement IGraph, ISequenceResultGraph and
        /// IDockableWindowBase for the cast-based members below.
        /// </summary>
        internal DalleVex.API.ICompareEncodedBitstreamResult Instance { get; }

        internal CompareEncodedBitstreamResult(DalleVex.API.ICompareEncodedBitstreamResult instance)
        {
            Instance = instance;
        }

        // ICompareEncodedBitstreamResult
        public int ReceivedFrameCount
        {
            get
            {
                return Instance.ReceivedFrameCount;
            }
        }

        public int FirstSyncFrame
        {
            get
            {
                return Instance.FirstSyncFrame;
            }
        }

        public int LastSyncFrame
        {
            get
            {
                return Instance.LastSyncFrame;
            }
        }

        public bool Passed
        {
            get
            {
                return Instance.Passed;
            }
        }

        public CompareEncodedBitstreamError Error
        {
            get
            {
                // New error wrapper per read around the inner Error object.
                return new CompareEncodedBitstreamError(Instance.Error);
            }
        }

        public CompareEncodedBitstreamErrorCollection InvalidFrames
        {
            get
            {
                // InvalidFrames and SkippedFrames are both wrapped in
                // CompareEncodedBitstreamErrorCollection, built fresh on each read.
                return new CompareEncodedBitstreamErrorCollection(Instance.InvalidFrames);
            }
        }

        public CompareEncodedBitstreamErrorCollection SkippedFrames
        {
            get
            {
                return new CompareEncodedBitstreamErrorCollection(Instance.SkippedFrames);
            }
        }

        // IGraph
        public bool IsVisible
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).IsVisible;
            }
        }

        public GraphTitle Title
        {
            get
            {
                return new GraphTitle(((DalleVex.API.IGraph)Instance).Title);
            }
        }

        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((DalleVex.API.IGraph)Instance).Result);
            }
        }

        public TelviRixInputSelection Input
        {
            get
            {
                // Numeric enum cast, so the two input selection enums must share member values.
                return (TelviRixInputSelection)((DalleVex.API.IGraph)Instance).Input;
            }
        }

        public MeasurementResultTypeEnum[] DerivedResultTypes
        {
            get
            {
                // Converts each inner MeasurementResultType with ToEnum into a list and copies it
                // to an array, keeping the inner order; for three inner types the array holds
                // their three ToEnum results in the same positions, and an empty inner array gives
                // an empty array, not null.
                System.Collections.Generic.List<MeasurementResultTypeEnum> list = new System.Collections.Generic.List<MeasurementResultTypeEnum>();
                foreach (DalleVex.API.MeasurementResultType type in ((DalleVex.API.IGraph)Instance).DerivedResultTypes)
                {
                    list.Add(MeasurementResultTypeExtensions.ToEnum(type));
                }
                return list.ToArray();
            }
        }

        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).DerivedResultTypeNames;
            }
        }

        public System.DateTime TimeStamp
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).TimeStamp;
            }
        }

        public string Message
        {
            get
            {
                return ((DalleVex.API.IGraph)Instance).Message;
            }
        }

        public void Show()
        {
            ((DalleVex.API.IGraph)Instance).Show();
        }

        public void Save(string filename, GraphImageType type)
        {
            ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type);
        }

        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((DalleVex.API.IGraph)Instance).Save(filename, (DalleVex.API.GraphImageType)type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((DalleVex.API.IGraph)Instance).SaveReport(fileName, (DalleVex.API.ReportExportFormat)format);
        }

        public void CopyToClipboard()
        {
            ((DalleVex.API.IGraph)Instance).CopyToClipboard();
        }

        public Graph AddDerivedResult(MeasurementResultTypeEnum derivedResultType)
        {
            // Converts the enum to DalleVex.API.MeasurementResultType with
            // ToMeasurementResultType, the opposite direction of the ToEnum calls above, and wraps
            // the new graph in a plain Graph.
            return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(MeasurementResultTypeExtensions.ToMeasurementResultType(derivedResultType)));
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            // The name goes through unchanged, so no enum conversion happens in this overload.
            return new Graph(((DalleVex.API.IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((DalleVex.API.IGraph)Instance).SetZoomPanToOriginal();
        }

        // ISequenceResultGraph
        public string Name
        {
            // Name and IsValid on this class reach ISequenceResultGraph; the measurement class's
            // members of the same names go through IMeasurement.
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).Name;
            }
            set
            {
                ((DalleVex.API.ISequenceResultGraph)Instance).Name = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).IsValid;
            }
        }

        public MeasurementResultTypeEnum ViewType
        {
            get
            {
                // ViewType comes back through the same ToEnum conversion that DerivedResultTypes
                // uses.
                return MeasurementResultTypeExtensions.ToEnum(((DalleVex.API.ISequenceResultGraph)Instance).ViewType);
            }
        }

        public bool Checked
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).Checked;
            }
            set
            {
                ((DalleVex.API.ISequenceResultGraph)Instance).Checked = value;
            }
        }

        public bool IsSource
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).IsSource;
            }
        }

        public bool IsDerived
        {
            get
            {
                return ((DalleVex.API.ISequenceResultGraph)Instance).IsDerived;
            }
        }

        // IDockableWindowBase
        public bool IsDocked
        {
            get
            {
                // Docking state is read from the inner window on each call, so no flag is kept
                // here that could fall out of step with Dock and Undock.
                return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked;
            }
        }

        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Undock();
        }
    }
}
