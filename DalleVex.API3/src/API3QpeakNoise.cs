/*
 * Exposes the Qpeak noise measurement and its generator from DalleVex.API to COM clients as API3
 * wrappers. QpeakNoiseMeasurement is the entry point. Its Generator, Level, input ranges and time
 * settings each come back as a new wrapper around the matching interface member on every read.
 * QpeakNoiseGenerator forwards noise shape, the On switch, waveform choice and per-channel
 * enables, converting API3 enums to DalleVex.API ones by numeric cast. Neither class keeps state
 * beyond the wrapped Instance set by its internal constructor.
 */
using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class QpeakNoiseGenerator
    {
        /// <summary>
        /// Assigned only by the internal constructor; every member below reads or writes through
        /// it.
        /// </summary>
        internal IQpeakNoiseGenerator Instance { get; private set; }

        internal QpeakNoiseGenerator(IQpeakNoiseGenerator instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Cast by underlying integer value in both directions, so the API3 and DalleVex.API
        /// NoiseShape members must carry the same numbers. A number with no matching member passes
        /// through as an unnamed value.
        /// </summary>
        public NoiseShape NoiseShape
        {
            get
            {
                return (NoiseShape)Instance.NoiseShape;
            }
            set
            {
                Instance.NoiseShape = (DalleVex.API.NoiseShape)value;
            }
        }

        public bool On
        {
            get
            {
                return Instance.On;
            }
            set
            {
                Instance.On = value;
            }
        }

        /// <summary>
        /// A new WaveformFileSettings wrapper is made on each read.
        /// </summary>
        public WaveformFileSettings WaveformFileSettings
        {
            get
            {
                return new WaveformFileSettings(Instance.WaveformFileSettings);
            }
        }

        /// <summary>
        /// The one-argument overload calls the wrapped one-argument LoadWaveformFile rather than
        /// the two-argument form with a default. Behaviour when the file already exists is decided
        /// by the wrapped generator.
        /// </summary>
        public void LoadWaveformFile(string fileName)
        {
            Instance.LoadWaveformFile(fileName);
        }

        public void LoadWaveformFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadWaveformFile(fileName, replaceIfExists);
        }

        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(Instance.Levels);
            }
        }

        /// <summary>
        /// Each channel operation has two overloads. The OutputChannelIndex form casts to the
        /// DalleVex.API enum by value, while the int form passes the number straight through. So 1
        /// and the enum member numbered 1 reach different overloads of the wrapped generator.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            Instance.SetChannelEnabled((DalleVex.API.OutputChannelIndex)ch, enabled);
        }

        public void SetChannelEnabled(int ch, bool enabled)
        {
            Instance.SetChannelEnabled(ch, enabled);
        }

        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return Instance.GetChannelEnabled((DalleVex.API.OutputChannelIndex)ch);
        }

        public bool GetChannelEnabled(int ch)
        {
            return Instance.GetChannelEnabled(ch);
        }

        /// <summary>
        /// The setter forwards any string without checking it against WaveformNames below.
        /// </summary>
        public string Waveform
        {
            get
            {
                return Instance.Waveform;
            }
            set
            {
                Instance.Waveform = value;
            }
        }

        public string[] WaveformNames
        {
            get
            {
                return Instance.WaveformNames;
            }
        }
    }

    /// <summary>
    /// Wrapper for one Qpeak noise measurement, whose reading is a MeterGraph exposed through
    /// Level.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class QpeakNoiseMeasurement
    {
        internal IQpeakNoiseMeasurement Instance { get; private set; }

        internal QpeakNoiseMeasurement(IQpeakNoiseMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// This getter and those for Level, AcquisitionTime and DelayTime each build a new wrapper
        /// per read around the matching interface member.
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }

        public MeterGraph Level
        {
            get
            {
                return new MeterGraph(Instance.Level);
            }
        }

        public DoubleSetting AcquisitionTime
        {
            get
            {
                return new DoubleSetting(Instance.AcquisitionTime);
            }
        }

        public DoubleSetting DelayTime
        {
            get
            {
                return new DoubleSetting(Instance.DelayTime);
            }
        }

        /// <summary>
        /// QpeakNoiseGenerator's constructor is internal, so this property is how outside callers
        /// reach the generator. A new wrapper is built on each read.
        /// </summary>
        public QpeakNoiseGenerator Generator
        {
            get
            {
                return new QpeakNoiseGenerator(Instance.Generator);
            }
        }

        /// <summary>
        /// This flag and IsValid are read-only values computed by the wrapped measurement.
        /// </summary>
        public bool PassedLimitChecks
        {
            get
            {
                return Instance.PassedLimitChecks;
            }
        }

        public bool IsValid
        {
            get
            {
                return Instance.IsValid;
            }
        }

        public MeasurementType MeasurementType
        {
            get
            {
                return (MeasurementType)Instance.MeasurementType;
            }
        }

        public string Name
        {
            get
            {
                return Instance.Name;
            }
            set
            {
                Instance.Name = value;
            }
        }

        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(Instance.FileAnalysisSettings);
            }
        }

        public bool SelectorVisible
        {
            get
            {
                return Instance.SelectorVisible;
            }
            set
            {
                Instance.SelectorVisible = value;
            }
        }

        public bool DataSetsGridVisible
        {
            get
            {
                return Instance.DataSetsGridVisible;
            }
            set
            {
                Instance.DataSetsGridVisible = value;
            }
        }

        /// <summary>
        /// Goes through SequenceMeasurement.Wrap rather than a constructor, unlike the other
        /// wrapper getters.
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(Instance.SequenceMeasurement);
            }
        }

        public bool AnalyzeFiles()
        {
            return Instance.AnalyzeFiles();
        }

        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(Instance.Graphs);
            }
        }

        public void ShowGraph(int index)
        {
            Instance.ShowGraph(index);
        }

        public void ShowGraph(string name)
        {
            Instance.ShowGraph(name);
        }

        /// <summary>
        /// These methods take DalleVex.API.SourceDataType directly, so no enum conversion happens
        /// in the data-set methods.
        /// </summary>
        public void SetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex, bool show)
        {
            Instance.SetDataVisible(dataType, dataIndex, show);
        }

        public bool GetDataVisible(DalleVex.API.SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataVisible(dataType, dataIndex);
        }

        public void SetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex, string notes)
        {
            Instance.SetDataNotes(dataType, dataIndex, notes);
        }

        public string GetDataNotes(DalleVex.API.SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataNotes(dataType, dataIndex);
        }

        public DateTime GetDataTimestamp(DalleVex.API.SourceDataType dataType, int dataIndex)
        {
            return Instance.GetDataTimestamp(dataType, dataIndex);
        }

        public void ClearData(DalleVex.API.SourceDataType dataType, int dataIndex)
        {
            Instance.ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Clears through the wrapped parameterless ClearData rather than a single data set.
        /// </summary>
        public void ClearData()
        {
            Instance.ClearData();
        }

        public void ExportData(string fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            Instance.ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        public void ExportData(string fileName, DalleVex.API.NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            Instance.ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// settings must not be null: its Instance is read before forwarding, so a null raises
        /// NullReferenceException here. CreateExportSettings below supplies a suitable object.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            Instance.ExportData(fileName, settings.Instance);
        }

        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(Instance.CreateExportSettings());
        }
    }
}
