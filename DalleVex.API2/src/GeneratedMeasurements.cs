using System;
using System.Collections.Generic;

namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class LoudspeakerProductionTestMeasurement
    {
        internal readonly ILoudspeakerProductionTestMeasurement Instance;

        internal LoudspeakerProductionTestMeasurement(ILoudspeakerProductionTestMeasurement instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for Level</overloads>
        /// <summary>
        /// The Level XY graph.
        /// </summary>
        public XYGraph Level
        {
            get
            {
                return new XYGraph(Instance.Level);
            }
        }
        /// <overloads>Summary for ThdRatio</overloads>
        /// <summary>
        /// The ThdRatio normalized distortion ratio graph.
        /// </summary>
        public NormalizedDistortionRatioXYGraph ThdRatio
        {
            get
            {
                return new NormalizedDistortionRatioXYGraph(Instance.ThdRatio);
            }
        }
        /// <overloads>Summary for HOHD</overloads>
        /// <summary>
        /// The HOHD high order harmonic distortion graph.
        /// </summary>
        public HighOrderHarmonicDistortionXyGraph HOHD
        {
            get
            {
                return new HighOrderHarmonicDistortionXyGraph(Instance.HOHD);
            }
        }
        /// <overloads>Summary for ThdLevel</overloads>
        /// <summary>
        /// The ThdLevel XY graph.
        /// </summary>
        public XYGraph ThdLevel
        {
            get
            {
                return new XYGraph(Instance.ThdLevel);
            }
        }
        /// <overloads>Summary for RelativeLevel</overloads>
        /// <summary>
        /// The RelativeLevel relative level XY graph.
        /// </summary>
        public RelativeLevelXYGraph RelativeLevel
        {
            get
            {
                return new RelativeLevelXYGraph(Instance.RelativeLevel);
            }
        }
        /// <overloads>Summary for Phase</overloads>
        /// <summary>
        /// The Phase phase XY graph.
        /// </summary>
        public PhaseXYGraph Phase
        {
            get
            {
                return new PhaseXYGraph(Instance.Phase);
            }
        }
        /// <overloads>Summary for DistortionProductLevel</overloads>
        /// <summary>
        /// The DistortionProductLevel harmonic XY graph.
        /// </summary>
        public HarmonicXYGraph DistortionProductLevel
        {
            get
            {
                return new HarmonicXYGraph(Instance.DistortionProductLevel);
            }
        }
        /// <overloads>Summary for DistortionProductRatio</overloads>
        /// <summary>
        /// The DistortionProductRatio normalized harmonic ratio graph.
        /// </summary>
        public NormalizedHarmonicRatioXYGraph DistortionProductRatio
        {
            get
            {
                return new NormalizedHarmonicRatioXYGraph(Instance.DistortionProductRatio);
            }
        }
        /// <overloads>Summary for LevelAndDistortion</overloads>
        /// <summary>
        /// The LevelAndDistortion XY graph with distortion events.
        /// </summary>
        public XYDistortionGraph LevelAndDistortion
        {
            get
            {
                return new XYDistortionGraph(Instance.LevelAndDistortion);
            }
        }
        /// <overloads>Summary for RubAndBuzz</overloads>
        /// <summary>
        /// The RubAndBuzz graph.
        /// </summary>
        public RubAndBuzzGraph RubAndBuzz
        {
            get
            {
                return new RubAndBuzzGraph(Instance.RubAndBuzz);
            }
        }
        /// <overloads>Summary for ImpedanceMagnitude</overloads>
        /// <summary>
        /// The ImpedanceMagnitude impedance magnitude XY graph.
        /// </summary>
        public ImpedanceXYGraph ImpedanceMagnitude
        {
            get
            {
                return new ImpedanceXYGraph(Instance.ImpedanceMagnitude);
            }
        }
        /// <overloads>Summary for ImpedancePhase</overloads>
        /// <summary>
        /// The ImpedancePhase impedance phase XY graph.
        /// </summary>
        public ImpedanceXYGraph ImpedancePhase
        {
            get
            {
                return new ImpedanceXYGraph(Instance.ImpedancePhase);
            }
        }
        /// <overloads>Summary for ThieleSmall</overloads>
        /// <summary>
        /// The ThieleSmall Thiele/Small parameters and graph linear spectra graph.
        /// </summary>
        public ThieleSmallResult ThieleSmall
        {
            get
            {
                return new ThieleSmallResult(Instance.ThieleSmall);
            }
        }
        /// <overloads>Summary for ImpulseResponse</overloads>
        /// <summary>
        /// The ImpulseResponse of the device.
        /// </summary>
        public ImpulseResponseGraph ImpulseResponse
        {
            get
            {
                return new ImpulseResponseGraph(Instance.ImpulseResponse);
            }
        }
        /// <overloads>Summary for RubAndBuzzLoudness</overloads>
        /// <summary>
        /// The RubAndBuzzLoudness Loudness of the input signal.
        /// </summary>
        public XYGraph RubAndBuzzLoudness
        {
            get
            {
                return new XYGraph(Instance.RubAndBuzzLoudness);
            }
        }
        /// <overloads>Summary for ThdNLevel</overloads>
        /// <summary>
        /// Level measurement of the ThdN fast limit check.
        /// </summary>
        public XYGraph ThdNLevel
        {
            get
            {
                return new XYGraph(Instance.ThdNLevel);
            }
        }
        /// <overloads>Summary for ThdNRatio</overloads>
        /// <summary>
        /// Ratio measurement of the ThdN fast limit check.
        /// </summary>
        public ThdNRatioXyGraph ThdNRatio
        {
            get
            {
                return new ThdNRatioXyGraph(Instance.ThdNRatio);
            }
        }
        /// <overloads>Summary for SoneTracRubAndBuzz</overloads>
        /// <summary>
        /// Difference Signal Loudness (Sone)
        /// </summary>
        public SoneTracRubAndBuzzGraph SoneTracRubAndBuzz
        {
            get
            {
                return new SoneTracRubAndBuzzGraph(Instance.SoneTracRubAndBuzz);
            }
        }
        /// <overloads>Summary for SoneTracResidualWaveform</overloads>
        /// <summary>
        /// Resampled Residual Waveform
        /// </summary>
        public SoneTracResidualGraph SoneTracResidualWaveform
        {
            get
            {
                return new SoneTracResidualGraph(Instance.SoneTracResidualWaveform);
            }
        }
        /// <overloads>Summary for Measure</overloads>
        /// <summary>
        /// Analysis selection.
        /// </summary>
        public LoudspeakerTestMeasurementType Measure
        {
            get
            {
                return Instance.Measure;
            }
            set
            {
                Instance.Measure = value;
            }
        }
        /// <overloads>Summary for AmplifierGain</overloads>
        /// <summary>
        /// Sets the fixed gain of the connected amplifier.
        /// </summary>
        public DoubleSetting AmplifierGain
        {
            get
            {
                return new DoubleSetting(Instance.AmplifierGain);
            }
        }
        /// <overloads>Summary for AmplifierCorrectionCurve</overloads>
        /// <summary>
        /// Specifies the name of an amplifier frequency response correction curve.
        /// </summary>
        public string AmplifierCorrectionCurve
        {
            get
            {
                return Instance.AmplifierCorrectionCurve;
            }
            set
            {
                Instance.AmplifierCorrectionCurve = value;
            }
        }
        /// <overloads>Summary for AmplifierCorrectionCurves</overloads>
        /// <summary>
        /// Gets list of all frequency response amplifier correction curve names.
        /// </summary>
        public string[] AmplifierCorrectionCurves
        {
            get
            {
                return Instance.AmplifierCorrectionCurves;
            }
        }
        /// <overloads>Summary for VdrvrChannel</overloads>
        /// <summary>
        /// Selects the voltage input channel.
        /// </summary>
        public InputChannelIndex VdrvrChannel
        {
            get
            {
                return Instance.VdrvrChannel;
            }
            set
            {
                Instance.VdrvrChannel = value;
            }
        }
        /// <overloads>Summary for VsenseChannel</overloads>
        /// <summary>
        /// Selects the sense input channel.
        /// </summary>
        public InputChannelIndex VsenseChannel
        {
            get
            {
                return Instance.VsenseChannel;
            }
            set
            {
                Instance.VsenseChannel = value;
            }
        }
        /// <overloads>Summary for ExternalSenseResistance</overloads>
        /// <summary>
        /// Sets the value of a precision series resistor connected between ground and a signal used in the ISense calculation.
        /// </summary>
        public double ExternalSenseResistance
        {
            get
            {
                return Instance.ExternalSenseResistance;
            }
            set
            {
                Instance.ExternalSenseResistance = value;
            }
        }
        /// <overloads>Summary for TimeWindow</overloads>
        /// <summary>
        /// Sets the filter window used for zero-phase time-domain filtering of the Residual Waveform and Loudness outputs.
        /// </summary>
        public DoubleSetting TimeWindow
        {
            get
            {
                return new DoubleSetting(Instance.TimeWindow);
            }
        }
        /// <overloads>Summary for ModelFit</overloads>
        /// <summary>
        /// Specfies the model used for calculating Thiele/Small parameters.
        /// </summary>
        public ThieleSmallModelFit ModelFit
        {
            get
            {
                return Instance.ModelFit;
            }
            set
            {
                Instance.ModelFit = value;
            }
        }
        /// <overloads>Summary for CalculateTsParameters</overloads>
        /// <summary>
        /// Specfies whether to calculate Thiele/Small parameters.
        /// </summary>
        public bool CalculateTsParameters
        {
            get
            {
                return Instance.CalculateTsParameters;
            }
            set
            {
                Instance.CalculateTsParameters = value;
            }
        }
        /// <overloads>Summary for FitRangeType</overloads>
        /// <summary>
        /// Specifies the type of frequency range used in calculating T/S parameters.
        /// </summary>
        public CurveFitRangeType FitRangeType
        {
            get
            {
                return Instance.FitRangeType;
            }
            set
            {
                Instance.FitRangeType = value;
            }
        }
        /// <overloads>Summary for FitMinimumFrequency</overloads>
        /// <summary>
        /// Specifies the minimum frequency used in calculating T/S parameters.
        /// </summary>
        public DoubleSetting FitMinimumFrequency
        {
            get
            {
                return new DoubleSetting(Instance.FitMinimumFrequency);
            }
        }
        /// <overloads>Summary for FitMaximumFrequency</overloads>
        /// <summary>
        /// Specifies the maximum frequency used in calculating T/S parameters.
        /// </summary>
        public DoubleSetting FitMaximumFrequency
        {
            get
            {
                return new DoubleSetting(Instance.FitMaximumFrequency);
            }
        }
        /// <overloads>Summary for RubAndBuzzPeakRatio</overloads>
        /// <summary>
        /// The RubAndBuzzPeakRatio graph.
        /// </summary>
        public RubAndBuzzGraph RubAndBuzzPeakRatio
        {
            get
            {
                return new RubAndBuzzGraph(Instance.RubAndBuzzPeakRatio);
            }
        }
        /// <overloads>Summary for RubAndBuzzCrestFactor</overloads>
        /// <summary>
        /// The RubAndBuzzCrestFactor graph.
        /// </summary>
        public RubAndBuzzGraph RubAndBuzzCrestFactor
        {
            get
            {
                return new RubAndBuzzGraph(Instance.RubAndBuzzCrestFactor);
            }
        }
        /// <overloads>Summary for ReferenceWaveform</overloads>
        /// <summary>
        /// The ReferenceWaveform reference waveform graph.
        /// </summary>
        public XYGraph ReferenceWaveform
        {
            get
            {
                return new XYGraph(Instance.ReferenceWaveform);
            }
        }
        /// <overloads>Summary for AcquiredWaveform</overloads>
        /// <summary>
        /// The AcquiredWaveform waveform graph.
        /// </summary>
        public AcquiredWaveformGraph AcquiredWaveform
        {
            get
            {
                return new AcquiredWaveformGraph(Instance.AcquiredWaveform);
            }
        }
        /// <overloads>Summary for Correlation</overloads>
        /// <summary>
        /// The Correlation cross-correlation function graph.
        /// </summary>
        public XYGraph Correlation
        {
            get
            {
                return new XYGraph(Instance.Correlation);
            }
        }
        /// <overloads>Summary for Drivers</overloads>
        /// <summary>
        /// Argument.
        /// </summary>
        public DriverCollection Drivers
        {
            get
            {
                return new DriverCollection(Instance.Drivers);
            }
        }
        /// <overloads>Summary for LoadAmplifierCorrectionCurveFromFile</overloads>
        /// <summary>
        /// Loads an amplifier frequency response correction curve from a file.
        /// </summary>
        public void LoadAmplifierCorrectionCurveFromFile(string fileName, bool replaceIfExists)
        {
            Instance.LoadAmplifierCorrectionCurveFromFile(fileName, replaceIfExists);
        }
        /// <overloads>Summary for ExportAmplifierCorrectionCurve</overloads>
        /// <summary>
        /// Exports the currently configured amplifier correction curve to a file.
        /// </summary>
        public void ExportAmplifierCorrectionCurve(string fileName, string xUnit, string gainUnit, string phaseUnit)
        {
            Instance.ExportAmplifierCorrectionCurve(fileName, xUnit, gainUnit, phaseUnit);
        }
        /// <overloads>Summary for GetChannelName</overloads>
        /// <summary>
        /// Gets the user-assigned name of the specified channel.
        /// </summary>
        public string GetChannelName(InputChannelIndex ch)
        {
            return Instance.GetChannelName(ch);
        }
        /// <overloads>Summary for AdditionalAcquisitionTime</overloads>
        /// <summary>
        /// Adds extra time, in seconds, to the end of an acquisition cycle.
        /// </summary>
        public DoubleSetting AdditionalAcquisitionTime
        {
            get
            {
                return new DoubleSetting(((IContinuousSweepMeasurementWithAdditionalAcqTimeBase)Instance).AdditionalAcquisitionTime);
            }
        }
        /// <overloads>Summary for AnalogInputRanges</overloads>
        /// <summary>
        /// Analog Input Ranges
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(((IContinuousSweepMeasurementBase)Instance).AnalogInputRanges);
            }
        }
        /// <overloads>Summary for Generator</overloads>
        /// <summary>
        /// Generator
        /// </summary>
        public ContinuousSweepGenerator Generator
        {
            get
            {
                return new ContinuousSweepGenerator(((IContinuousSweepMeasurementBase)Instance).Generator);
            }
        }
        /// <overloads>Summary for Append</overloads>
        /// <summary>
        /// Append
        /// </summary>
        public bool Append
        {
            get
            {
                return ((IBatchMeasurementWithAppend)Instance).Append;
            }
            set
            {
                ((IBatchMeasurementWithAppend)Instance).Append = value;
            }
        }
        /// <overloads>Summary for Start</overloads>
        /// <summary>
        /// Starts the measurement
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        /// <overloads>Summary for PassedLimitChecks</overloads>
        /// <summary>
        /// Returns true if all limit checks pass.
        /// </summary>
        /// <returns>true if all limit checks pass, otherwise will return false if any limit check fails, or if the measurement is invalid.</returns>
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }
        /// <overloads>Summary for IsValid</overloads>
        /// <summary>
        /// Returns whether the calculation for the measurement was valid.
        /// </summary>
        /// <returns>True if the measurement was valid, otherwise false.</returns>
        public bool IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }
        /// <overloads>Summary for MeasurementType</overloads>
        /// <summary>
        /// Type of measurement
        /// </summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IMeasurement)Instance).MeasurementType;
            }
        }
        /// <overloads>Summary for Name</overloads>
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return ((IMeasurement)Instance).Name;
            }
            set
            {
                ((IMeasurement)Instance).Name = value;
            }
        }
        /// <overloads>Summary for FileAnalysisSettings</overloads>
        /// <summary>
        /// FileAnalysisSettings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
            }
        }
        /// <overloads>Summary for SelectorVisible</overloads>
        /// <summary>
        /// SelectorVisible
        /// </summary>
        public bool SelectorVisible
        {
            get
            {
                return ((IMeasurement)Instance).SelectorVisible;
            }
            set
            {
                ((IMeasurement)Instance).SelectorVisible = value;
            }
        }
        /// <overloads>Summary for DataSetsGridVisible</overloads>
        /// <summary>
        /// DataSetsGridVisible
        /// </summary>
        public bool DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)Instance).DataSetsGridVisible;
            }
            set
            {
                ((IMeasurement)Instance).DataSetsGridVisible = value;
            }
        }
        /// <overloads>Summary for SequenceMeasurement</overloads>
        /// <summary>
        /// SequenceMeasurement
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
            }
        }
        /// <overloads>Summary for AnalyzeFiles</overloads>
        /// <summary>
        /// Analyze File one or more files.
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        /// <overloads>Summary for Graphs</overloads>
        /// <summary>
        /// Graphs
        /// </summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }
        /// <overloads>Summary for ShowGraph</overloads>
        /// <summary>
        /// Sets a specific graph as current.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <overloads>Summary for ShowGraph</overloads>
        /// <summary>
        /// Sets a specific graph as current.
        /// </summary>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <overloads>Summary for SetDataVisible</overloads>
        /// <summary>
        /// Sets the visibility of a specified source data item.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        /// <overloads>Summary for GetDataVisible</overloads>
        /// <summary>
        /// Gets the visibility state of a specified source data item.
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        /// <overloads>Summary for SetDataNotes</overloads>
        /// <summary>
        /// Sets notes for a specific data set.
        /// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        /// <overloads>Summary for GetDataNotes</overloads>
        /// <summary>
        /// Gets notes for a specific data set.
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        /// <overloads>Summary for GetDataTimestamp</overloads>
        /// <summary>
        /// Gets timestamp for a specific data set.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        /// <overloads>Summary for ClearData</overloads>
        /// <summary>
        /// Clears the contents of stored source data in the measurement.  If arguments are defaulted, all recorded source data is cleared.
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <overloads>Summary for ClearData</overloads>
        /// <summary>
        /// Clears the contents of stored source data in the measurement.  If arguments are defaulted, all recorded source data is cleared.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <overloads>Summary for CreateExportSettings</overloads>
        /// <summary>
        /// Returns a new copy of this measurement's export settings, which can then be set for export.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        /// <overloads>Summary for MeasureThdN</overloads>
        /// <summary>
        /// MeasureThdN
        /// </summary>
        public bool MeasureThdN
        {
            get
            {
                return ((IFastFrequencyThdNSettings)Instance).MeasureThdN;
            }
            set
            {
                ((IFastFrequencyThdNSettings)Instance).MeasureThdN = value;
            }
        }
        /// <overloads>Summary for SweepType</overloads>
        /// <summary>
        /// SweepType
        /// </summary>
        public FastFrequencyResponseSweepType SweepType
        {
            get
            {
                return ((IFastFrequencyResponseSettings)Instance).SweepType;
            }
            set
            {
                ((IFastFrequencyResponseSettings)Instance).SweepType = value;
            }
        }
        /// <overloads>Summary for FastSweepGeneratorSettings</overloads>
        /// <summary>
        /// FastSweepGeneratorSettings
        /// </summary>
        public FrequencySweepParameters FastSweepGeneratorSettings
        {
            get
            {
                return new FrequencySweepParameters(((IFastFrequencyResponseSettings)Instance).FastSweepGeneratorSettings);
            }
        }
        /// <overloads>Summary for AutoDelayCompensation</overloads>
        /// <summary>
        /// AutoDelayCompensation
        /// </summary>
        public bool AutoDelayCompensation
        {
            get
            {
                return ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation;
            }
            set
            {
                ((IFastFrequencyResponseSettings)Instance).AutoDelayCompensation = value;
            }
        }
        /// <overloads>Summary for DiscardDistribution</overloads>
        /// <summary>
        /// DiscardDistribution
        /// </summary>
        public TimingDistribution DiscardDistribution
        {
            get
            {
                return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).DiscardDistribution);
            }
        }
        /// <overloads>Summary for TransitionDistribution</overloads>
        /// <summary>
        /// TransitionDistribution
        /// </summary>
        public TimingDistribution TransitionDistribution
        {
            get
            {
                return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).TransitionDistribution);
            }
        }
        /// <overloads>Summary for MeasureDistribution</overloads>
        /// <summary>
        /// MeasureDistribution
        /// </summary>
        public TimingDistribution MeasureDistribution
        {
            get
            {
                return new TimingDistribution(((IFastFrequencyResponseSettings)Instance).MeasureDistribution);
            }
        }
        /// <overloads>Summary for FastSweepAutoDuration</overloads>
        /// <summary>
        /// Automatically computes sweep duration.
        /// </summary>
        public bool FastSweepAutoDuration
        {
            get
            {
                return ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration;
            }
            set
            {
                ((IFastFrequencyResponseSettings)Instance).FastSweepAutoDuration = value;
            }
        }
        /// <overloads>Summary for NoiseWeighting</overloads>
        /// <summary>
        /// Specifies whether to apply a weighting filter to the input signal prior to processing by the measurement.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return ((INoiseWeightingMeasurement)Instance).NoiseWeighting;
            }
            set
            {
                ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value;
            }
        }
        /// <overloads>Summary for LowpassFilterFrequency</overloads>
        /// <summary>
        /// The cutoff frequency of the selected low-pass filter when LowpassFilterType is set to UserDefined.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);
            }
        }
        /// <overloads>Summary for LowpassFilterType</overloads>
        /// <summary>
        /// The type of low-pass filter applied to the input signal - characteristics are instrument type dependent.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return ((ILowpassFilterMeasurement)Instance).LowpassFilterType;
            }
            set
            {
                ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value;
            }
        }
        /// <overloads>Summary for HighpassFilterFrequency</overloads>
        /// <summary>
        /// The cutoff frequency of the selected high-pass filter, when HighpassFilterType is set to UserDefined.
        /// </summary>
        public DoubleSetting HighpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((IHighpassFilterMeasurement)Instance).HighpassFilterFrequency);
            }
        }
        /// <overloads>Summary for HighpassFilterType</overloads>
        /// <summary>
        /// The type of high-pass filter applied to the input signal - characteristics are instrument type dependent.
        /// </summary>
        public MeasurementHighpassFilterType HighpassFilterType
        {
            get
            {
                return ((IHighpassFilterMeasurement)Instance).HighpassFilterType;
            }
            set
            {
                ((IHighpassFilterMeasurement)Instance).HighpassFilterType = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class LowpassFilterMeasurement
    {
        internal readonly ILowpassFilterMeasurement Instance;

        internal LowpassFilterMeasurement(ILowpassFilterMeasurement instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for LowpassFilterFrequency</overloads>
        /// <summary>
        /// The cutoff frequency of the selected low-pass filter when LowpassFilterType is set to UserDefined.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(Instance.LowpassFilterFrequency);
            }
        }
        /// <overloads>Summary for LowpassFilterType</overloads>
        /// <summary>
        /// The type of low-pass filter applied to the input signal - characteristics are instrument type dependent.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return Instance.LowpassFilterType;
            }
            set
            {
                Instance.LowpassFilterType = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MakeResultVisibleStep
    {
        internal readonly IMakeResultVisibleStep Instance;

        internal MakeResultVisibleStep(IMakeResultVisibleStep instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for ResultName</overloads>
        /// <summary>
        /// Specifies the name of the result to make visible.
        /// </summary>
        public string ResultName
        {
            get
            {
                return Instance.ResultName;
            }
            set
            {
                Instance.ResultName = value;
            }
        }
        /// <overloads>Summary for ResultNames</overloads>
        /// <summary>
        /// Gets the list of valid ResultName values.  This list will reflect the current set of results in the Set Control Variable step's control variable.
        /// </summary>
        public string[] ResultNames
        {
            get
            {
                return Instance.ResultNames;
            }
        }
        /// <overloads>Summary for Enabled</overloads>
        /// <summary>
        /// Gets or sets the Enabled state of the Sequence Step.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        /// <overloads>Summary for Name</overloads>
        /// <summary>
        /// Gets or sets the name of the Sequence Step.
        /// </summary>
        public string Name
        {
            get
            {
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        /// <overloads>Summary for StepType</overloads>
        /// <summary>
        /// Gets the Type of the Sequence Step.
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        /// <overloads>Summary for CanDelete</overloads>
        /// <summary>
        /// Gets a value indicating whether this Sequence Step can be deleted from the sequence.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        /// <overloads>Summary for StepIndex</overloads>
        /// <summary>
        /// Gets the zero based index of this step within its parent sequence.
        /// </summary>
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        /// <overloads>Summary for Delete</overloads>
        /// <summary>
        /// Deletes this Sequence Step from the sequence.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        /// <overloads>Summary for CopyToClipboard</overloads>
        /// <summary>
        /// Copies this step to the clipboard.
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        /// <overloads>Summary for MoveTo</overloads>
        /// <summary>
        /// Moves the sequence step to a new location within the sequence.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MakeResultVisibleStepCollection : System.Collections.IEnumerable
    {
        internal readonly IMakeResultVisibleStepCollection Instance;

        internal MakeResultVisibleStepCollection(IMakeResultVisibleStepCollection instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for Count</overloads>
        /// <summary>
        /// Count
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        public MakeResultVisibleStep this[int index]
        {
            get
            {
                return new MakeResultVisibleStep(Instance[index]);
            }
        }
        /// <overloads>Summary for Add</overloads>
        /// <summary>
        /// Adds a result visiblility sequence step.
        /// </summary>
        public MakeResultVisibleStep Add()
        {
            return new MakeResultVisibleStep(Instance.Add());
        }
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MaxOutputBase
    {
        internal readonly IMaxOutputBase Instance;

        internal MaxOutputBase(IMaxOutputBase instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for Level</overloads>
        /// <summary>
        /// Level evaluates the fund (fundamental) signal for the measurement. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph Level
        {
            get
            {
                return new MeterGraph(Instance.Level);
            }
        }
        /// <overloads>Summary for RmsLevelAcPlusDc</overloads>
        /// <summary>
        /// RmsLevelAcPlusDc evaluates the rms AC+DC signal for the measurement. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph RmsLevelAcPlusDc
        {
            get
            {
                return new MeterGraph(Instance.RmsLevelAcPlusDc);
            }
        }
        /// <overloads>Summary for ThdNLevel</overloads>
        /// <summary>
        /// The ThdNLowerLevel measurement evaluates the total noise found in the analyzed signal. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph ThdNLevel
        {
            get
            {
                return new MeterGraph(Instance.ThdNLevel);
            }
        }
        /// <overloads>Summary for ThdNRatio</overloads>
        /// <summary>
        /// The ThdN ratio measurement evaluates the THD+N measurement in terms of ratio to the measured signal (the power of the fundamental). This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph ThdNRatio
        {
            get
            {
                return new MeterGraph(Instance.ThdNRatio);
            }
        }
        /// <overloads>Summary for GeneratorLevel</overloads>
        /// <summary>
        /// GeneratorLevel evaluates the generator level. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph GeneratorLevel
        {
            get
            {
                return new MeterGraph(Instance.GeneratorLevel);
            }
        }
        /// <overloads>Summary for AnalogInputRanges</overloads>
        /// <summary>
        /// Analog Input Ranges determines the voltage ranges of the measurement's input instruments when the measurement is instantiated. 
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(Instance.AnalogInputRanges);
            }
        }
        /// <overloads>Summary for RegulationSettings</overloads>
        /// <summary>
        /// Control settings for Max Output regulation of a target channel. Channel must be defined under Global->Hardware dialog as Regulation settings do not apply to internal generators or DSP signal buses.
        /// </summary>
        public TargetChannelRegulationSettings RegulationSettings
        {
            get
            {
                return new TargetChannelRegulationSettings(Instance.RegulationSettings);
            }
        }
        /// <overloads>Summary for Start</overloads>
        /// <summary>
        /// Starts the measurement
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        /// <overloads>Summary for PassedLimitChecks</overloads>
        /// <summary>
        /// Returns true if all limit checks pass.
        /// </summary>
        /// <returns>true if all limit checks pass, otherwise will return false if any limit check fails, or if the measurement is invalid.</returns>
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }
        /// <overloads>Summary for IsValid</overloads>
        /// <summary>
        /// Returns whether the calculation for the measurement was valid.
        /// </summary>
        /// <returns>True if the measurement was valid, otherwise false.</returns>
        public bool IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }
        /// <overloads>Summary for MeasurementType</overloads>
        /// <summary>
        /// Type of measurement
        /// </summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IMeasurement)Instance).MeasurementType;
            }
        }
        /// <overloads>Summary for Name</overloads>
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return ((IMeasurement)Instance).Name;
            }
            set
            {
                ((IMeasurement)Instance).Name = value;
            }
        }
        /// <overloads>Summary for FileAnalysisSettings</overloads>
        /// <summary>
        /// FileAnalysisSettings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
            }
        }
        /// <overloads>Summary for SelectorVisible</overloads>
        /// <summary>
        /// SelectorVisible
        /// </summary>
        public bool SelectorVisible
        {
            get
            {
                return ((IMeasurement)Instance).SelectorVisible;
            }
            set
            {
                ((IMeasurement)Instance).SelectorVisible = value;
            }
        }
        /// <overloads>Summary for DataSetsGridVisible</overloads>
        /// <summary>
        /// DataSetsGridVisible
        /// </summary>
        public bool DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)Instance).DataSetsGridVisible;
            }
            set
            {
                ((IMeasurement)Instance).DataSetsGridVisible = value;
            }
        }
        /// <overloads>Summary for SequenceMeasurement</overloads>
        /// <summary>
        /// SequenceMeasurement
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
            }
        }
        /// <overloads>Summary for AnalyzeFiles</overloads>
        /// <summary>
        /// Analyze File one or more files.
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        /// <overloads>Summary for Graphs</overloads>
        /// <summary>
        /// Graphs
        /// </summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }
        /// <overloads>Summary for ShowGraph</overloads>
        /// <summary>
        /// Sets a specific graph as current.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <overloads>Summary for ShowGraph</overloads>
        /// <summary>
        /// Sets a specific graph as current.
        /// </summary>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <overloads>Summary for SetDataVisible</overloads>
        /// <summary>
        /// Sets the visibility of a specified source data item.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        /// <overloads>Summary for GetDataVisible</overloads>
        /// <summary>
        /// Gets the visibility state of a specified source data item.
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        /// <overloads>Summary for SetDataNotes</overloads>
        /// <summary>
        /// Sets notes for a specific data set.
        /// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        /// <overloads>Summary for GetDataNotes</overloads>
        /// <summary>
        /// Gets notes for a specific data set.
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        /// <overloads>Summary for GetDataTimestamp</overloads>
        /// <summary>
        /// Gets timestamp for a specific data set.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        /// <overloads>Summary for ClearData</overloads>
        /// <summary>
        /// Clears the contents of stored source data in the measurement.  If arguments are defaulted, all recorded source data is cleared.
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <overloads>Summary for ClearData</overloads>
        /// <summary>
        /// Clears the contents of stored source data in the measurement.  If arguments are defaulted, all recorded source data is cleared.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <overloads>Summary for CreateExportSettings</overloads>
        /// <summary>
        /// Returns a new copy of this measurement's export settings, which can then be set for export.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        /// <overloads>Summary for NoiseWeighting</overloads>
        /// <summary>
        /// Specifies whether to apply a weighting filter to the input signal prior to processing by the measurement.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return ((INoiseWeightingMeasurement)Instance).NoiseWeighting;
            }
            set
            {
                ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value;
            }
        }
        /// <overloads>Summary for LowpassFilterFrequency</overloads>
        /// <summary>
        /// The cutoff frequency of the selected low-pass filter when LowpassFilterType is set to UserDefined.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);
            }
        }
        /// <overloads>Summary for LowpassFilterType</overloads>
        /// <summary>
        /// The type of low-pass filter applied to the input signal - characteristics are instrument type dependent.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return ((ILowpassFilterMeasurement)Instance).LowpassFilterType;
            }
            set
            {
                ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value;
            }
        }

    }

    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MaxOutputBurstMeasurement
    {
        internal readonly IMaxOutputBurstMeasurement Instance;

        internal MaxOutputBurstMeasurement(IMaxOutputBurstMeasurement instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for Generator</overloads>
        /// <summary>
        /// Generator
        /// </summary>
        public BurstGenerator Generator
        {
            get
            {
                return new BurstGenerator(Instance.Generator);
            }
        }
        /// <overloads>Summary for Level</overloads>
        /// <summary>
        /// Level evaluates the fund (fundamental) signal for the measurement. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph Level
        {
            get
            {
                return new MeterGraph(((IMaxOutputBase)Instance).Level);
            }
        }
        /// <overloads>Summary for RmsLevelAcPlusDc</overloads>
        /// <summary>
        /// RmsLevelAcPlusDc evaluates the rms AC+DC signal for the measurement. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph RmsLevelAcPlusDc
        {
            get
            {
                return new MeterGraph(((IMaxOutputBase)Instance).RmsLevelAcPlusDc);
            }
        }
        /// <overloads>Summary for ThdNLevel</overloads>
        /// <summary>
        /// The ThdNLowerLevel measurement evaluates the total noise found in the analyzed signal. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph ThdNLevel
        {
            get
            {
                return new MeterGraph(((IMaxOutputBase)Instance).ThdNLevel);
            }
        }
        /// <overloads>Summary for ThdNRatio</overloads>
        /// <summary>
        /// The ThdN ratio measurement evaluates the THD+N measurement in terms of ratio to the measured signal (the power of the fundamental). This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph ThdNRatio
        {
            get
            {
                return new MeterGraph(((IMaxOutputBase)Instance).ThdNRatio);
            }
        }
        /// <overloads>Summary for GeneratorLevel</overloads>
        /// <summary>
        /// GeneratorLevel evaluates the generator level. This parameter may be used in limit checks.
        /// </summary>
        public MeterGraph GeneratorLevel
        {
            get
            {
                return new MeterGraph(((IMaxOutputBase)Instance).GeneratorLevel);
            }
        }
        /// <overloads>Summary for AnalogInputRanges</overloads>
        /// <summary>
        /// Analog Input Ranges determines the voltage ranges of the measurement's input instruments when the measurement is instantiated. 
        /// </summary>
        public AnalogInputRanges AnalogInputRanges
        {
            get
            {
                return new AnalogInputRanges(((IMaxOutputBase)Instance).AnalogInputRanges);
            }
        }
        /// <overloads>Summary for RegulationSettings</overloads>
        /// <summary>
        /// Control settings for Max Output regulation of a target channel. Channel must be defined under Global->Hardware dialog as Regulation settings do not apply to internal generators or DSP signal buses.
        /// </summary>
        public TargetChannelRegulationSettings RegulationSettings
        {
            get
            {
                return new TargetChannelRegulationSettings(((IMaxOutputBase)Instance).RegulationSettings);
            }
        }
        /// <overloads>Summary for Start</overloads>
        /// <summary>
        /// Starts the measurement
        /// </summary>
        public bool Start()
        {
            return ((IBatchMeasurement)Instance).Start();
        }
        /// <overloads>Summary for PassedLimitChecks</overloads>
        /// <summary>
        /// Returns true if all limit checks pass.
        /// </summary>
        /// <returns>true if all limit checks pass, otherwise will return false if any limit check fails, or if the measurement is invalid.</returns>
        public bool PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)Instance).PassedLimitChecks;
            }
        }
        /// <overloads>Summary for IsValid</overloads>
        /// <summary>
        /// Returns whether the calculation for the measurement was valid.
        /// </summary>
        /// <returns>True if the measurement was valid, otherwise false.</returns>
        public bool IsValid
        {
            get
            {
                return ((IMeasurement)Instance).IsValid;
            }
        }
        /// <overloads>Summary for MeasurementType</overloads>
        /// <summary>
        /// Type of measurement
        /// </summary>
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IMeasurement)Instance).MeasurementType;
            }
        }
        /// <overloads>Summary for Name</overloads>
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return ((IMeasurement)Instance).Name;
            }
            set
            {
                ((IMeasurement)Instance).Name = value;
            }
        }
        /// <overloads>Summary for FileAnalysisSettings</overloads>
        /// <summary>
        /// FileAnalysisSettings
        /// </summary>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)Instance).FileAnalysisSettings);
            }
        }
        /// <overloads>Summary for SelectorVisible</overloads>
        /// <summary>
        /// SelectorVisible
        /// </summary>
        public bool SelectorVisible
        {
            get
            {
                return ((IMeasurement)Instance).SelectorVisible;
            }
            set
            {
                ((IMeasurement)Instance).SelectorVisible = value;
            }
        }
        /// <overloads>Summary for DataSetsGridVisible</overloads>
        /// <summary>
        /// DataSetsGridVisible
        /// </summary>
        public bool DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)Instance).DataSetsGridVisible;
            }
            set
            {
                ((IMeasurement)Instance).DataSetsGridVisible = value;
            }
        }
        /// <overloads>Summary for SequenceMeasurement</overloads>
        /// <summary>
        /// SequenceMeasurement
        /// </summary>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)Instance).SequenceMeasurement);
            }
        }
        /// <overloads>Summary for AnalyzeFiles</overloads>
        /// <summary>
        /// Analyze File one or more files.
        /// </summary>
        public bool AnalyzeFiles()
        {
            return ((IMeasurement)Instance).AnalyzeFiles();
        }
        /// <overloads>Summary for Graphs</overloads>
        /// <summary>
        /// Graphs
        /// </summary>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)Instance).Graphs);
            }
        }
        /// <overloads>Summary for ShowGraph</overloads>
        /// <summary>
        /// Sets a specific graph as current.
        /// </summary>
        public void ShowGraph(int index)
        {
            ((IMeasurementBase)Instance).ShowGraph(index);
        }
        /// <overloads>Summary for ShowGraph</overloads>
        /// <summary>
        /// Sets a specific graph as current.
        /// </summary>
        public void ShowGraph(string name)
        {
            ((IMeasurementBase)Instance).ShowGraph(name);
        }
        /// <overloads>Summary for SetDataVisible</overloads>
        /// <summary>
        /// Sets the visibility of a specified source data item.
        /// </summary>
        public void SetDataVisible(SourceDataType dataType, int dataIndex, bool show)
        {
            ((IMeasurementBase)Instance).SetDataVisible(dataType, dataIndex, show);
        }
        /// <overloads>Summary for GetDataVisible</overloads>
        /// <summary>
        /// Gets the visibility state of a specified source data item.
        /// </summary>
        public bool GetDataVisible(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataVisible(dataType, dataIndex);
        }
        /// <overloads>Summary for SetDataNotes</overloads>
        /// <summary>
        /// Sets notes for a specific data set.
        /// </summary>
        public void SetDataNotes(SourceDataType dataType, int dataIndex, string notes)
        {
            ((IMeasurementBase)Instance).SetDataNotes(dataType, dataIndex, notes);
        }
        /// <overloads>Summary for GetDataNotes</overloads>
        /// <summary>
        /// Gets notes for a specific data set.
        /// </summary>
        public string GetDataNotes(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataNotes(dataType, dataIndex);
        }
        /// <overloads>Summary for GetDataTimestamp</overloads>
        /// <summary>
        /// Gets timestamp for a specific data set.
        /// </summary>
        public DateTime GetDataTimestamp(SourceDataType dataType, int dataIndex)
        {
            return ((IMeasurementBase)Instance).GetDataTimestamp(dataType, dataIndex);
        }
        /// <overloads>Summary for ClearData</overloads>
        /// <summary>
        /// Clears the contents of stored source data in the measurement.  If arguments are defaulted, all recorded source data is cleared.
        /// </summary>
        public void ClearData(SourceDataType dataType, int dataIndex)
        {
            ((IMeasurementBase)Instance).ClearData(dataType, dataIndex);
        }
        /// <overloads>Summary for ClearData</overloads>
        /// <summary>
        /// Clears the contents of stored source data in the measurement.  If arguments are defaulted, all recorded source data is cleared.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)Instance).ClearData();
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, NumberOfGraphPoints numberOfGraphPoints, int pointCount, bool appendIfExists)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }
        /// <overloads>Summary for ExportData</overloads>
        /// <summary>
        /// Exports all of the recorded source data to a file.
        /// </summary>
        public void ExportData(string fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)Instance).ExportData(fileName, settings.Instance);
        }
        /// <overloads>Summary for CreateExportSettings</overloads>
        /// <summary>
        /// Returns a new copy of this measurement's export settings, which can then be set for export.
        /// </summary>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)Instance).CreateExportSettings());
        }
        /// <overloads>Summary for NoiseWeighting</overloads>
        /// <summary>
        /// Specifies whether to apply a weighting filter to the input signal prior to processing by the measurement.
        /// </summary>
        public WeightingFilterType NoiseWeighting
        {
            get
            {
                return ((INoiseWeightingMeasurement)Instance).NoiseWeighting;
            }
            set
            {
                ((INoiseWeightingMeasurement)Instance).NoiseWeighting = value;
            }
        }
        /// <overloads>Summary for LowpassFilterFrequency</overloads>
        /// <summary>
        /// The cutoff frequency of the selected low-pass filter when LowpassFilterType is set to UserDefined.
        /// </summary>
        public DoubleSetting LowpassFilterFrequency
        {
            get
            {
                return new DoubleSetting(((ILowpassFilterMeasurement)Instance).LowpassFilterFrequency);
            }
        }
        /// <overloads>Summary for LowpassFilterType</overloads>
        /// <summary>
        /// The type of low-pass filter applied to the input signal - characteristics are instrument type dependent.
        /// </summary>
        public MeasurementLowpassFilterType LowpassFilterType
        {
            get
            {
                return ((ILowpassFilterMeasurement)Instance).LowpassFilterType;
            }
            set
            {
                ((ILowpassFilterMeasurement)Instance).LowpassFilterType = value;
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class MaxOutputGenerator
    {
        internal readonly IMaxOutputGenerator Instance;

        internal MaxOutputGenerator(IMaxOutputGenerator instance)
        {
            Instance = instance;
        }

        /// <overloads>Summary for Type</overloads>
        /// <summary>
        /// Speciifes the type of generator to use.
        /// </summary>
        public SplitSineGeneratorType Type
        {
            get
            {
                return Instance.Type;
            }
        }
        /// <overloads>Summary for Frequency</overloads>
        /// <summary>
        /// Sets the frequency of the Sine generator.
        /// </summary>
        public DoubleSetting Frequency
        {
            get
            {
                return new DoubleSetting(((IBatchSineGenerator)Instance).Frequency);
            }
        }
        /// <overloads>Summary for AnalogSineMode</overloads>
        /// <summary>
        /// AnalogSineMode
        /// </summary>
        public AnalogSineGeneratorMode AnalogSineMode
        {
            get
            {
                return ((IBatchSineGenerator)Instance).AnalogSineMode;
            }
            set
            {
                ((IBatchSineGenerator)Instance).AnalogSineMode = value;
            }
        }
        /// <overloads>Summary for PrecisionTune</overloads>
        /// <summary>
        /// Adjusts sine generator frequency to achieve precise frequency to avoid windowing.
        /// </summary>
        public bool PrecisionTune
        {
            get
            {
                return ((IBatchSineGenerator)Instance).PrecisionTune;
            }
            set
            {
                ((IBatchSineGenerator)Instance).PrecisionTune = value;
            }
        }
        /// <overloads>Summary for Levels</overloads>
        /// <summary>
        /// The levels of the generators per output channel.
        /// </summary>
        public GeneratorLevels Levels
        {
            get
            {
                return new GeneratorLevels(((IGenerator)Instance).Levels);
            }
        }
        /// <overloads>Summary for SetChannelEnabled</overloads>
        /// <summary>
        /// Sets the enabled state of the specified output channel.  Valid ch values are -1 (Tracking SW domain), or OutputChannelIndex for your particular audio instrument.
        /// </summary>
        public void SetChannelEnabled(OutputChannelIndex ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }
        /// <overloads>Summary for SetChannelEnabled</overloads>
        /// <summary>
        /// Sets the enabled state of the specified output channel.  Valid ch values are -1 (Tracking SW domain), or OutputChannelIndex for your particular audio instrument.
        /// </summary>
        public void SetChannelEnabled(int ch, bool enabled)
        {
            ((IGenerator)Instance).SetChannelEnabled(ch, enabled);
        }
        /// <overloads>Summary for GetChannelEnabled</overloads>
        /// <summary>
        /// Gets the enabled state of the specified output channel.  Valid ch values are -1 (Tracking SW domain), or OutputChannelIndex for your particular audio instrument.
        /// </summary>
        public bool GetChannelEnabled(OutputChannelIndex ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }
        /// <overloads>Summary for GetChannelEnabled</overloads>
        /// <summary>
        /// Gets the enabled state of the specified output channel.  Valid ch values are -1 (Tracking SW domain), or OutputChannelIndex for your particular audio instrument.
        /// </summary>
        public bool GetChannelEnabled(int ch)
        {
            return ((IGenerator)Instance).GetChannelEnabled(ch);
        }
        /// <overloads>Summary for SineDual</overloads>
        /// <summary>
        /// The Sine Dual generator.
        /// </summary>
        public SineDualGenerator SineDual
        {
            get
            {
                return new SineDualGenerator(((ISplitSineGenerator)Instance).SineDual);
            }
        }
        /// <overloads>Summary for SineVarPhase</overloads>
        /// <summary>
        /// The Sine Variable Phase Generator.
        /// </summary>
        public SineVarPhaseGenerator SineVarPhase
        {
            get
            {
                return new SineVarPhaseGenerator(((ISplitSineGenerator)Instance).SineVarPhase);
            }
        }
        /// <overloads>Summary for Waveform</overloads>
        /// <summary>
        /// Waveform
        /// </summary>
        public string Waveform
        {
            get
            {
                return ((IWaveformGenerator)Instance).Waveform;
            }
            set
            {
                ((IWaveformGenerator)Instance).Waveform = value;
            }
        }
        /// <overloads>Summary for WaveformNames</overloads>
        /// <summary>
        /// Gets the list of valid WaveformName values.
        /// </summary>
        public string[] WaveformNames
        {
            get
            {
                return ((IWaveformGenerator)Instance).WaveformNames;
            }
        }
    }
}
