namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    /// <summary>
    /// Represents the ANSI S3.22 IMD Frequency Sweep Dynamic Range measurement that measures the distortion over the specified frequency range. IMD Products include Harmonic A |m|+|n| for m = 1 to 9 and n = 1 to 9, Harmonic B |m|-|n| for m = 1 to 9 and n = 1 to 9, and SMPTE A m*f1-n*f2 for m = 1 to 15 and n = 1 to 15.
    /// </summary>
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class AnsiS322ImdFrequencySweepMeasurement
    {
        internal readonly IAnsiS322ImdFrequencySweepMeasurement Instance;
        internal AnsiS322ImdFrequencySweepMeasurement(IAnsiS322ImdFrequencySweepMeasurement instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Gets the AnsiS322ImdFrequencySweep generator interface.
        /// </summary>
        /// <returns>A AnsiS322ImdFrequencySweepGenerator object</returns>
        public AnsiS322ImdFrequencySweepGenerator Generator
        {
            get
            {
                return new AnsiS322ImdFrequencySweepGenerator(this.Instance.Generator);
            }
        }

        /// <summary>
        /// Gets a Settling object.
        /// </summary>
        /// <returns>A AnsiS322ImdFrequencySweepSettlingParametersCollection object</returns>
        public AnsiS322ImdFrequencySweepSettlingParametersCollection Settling
        {
            get
            {
                return new AnsiS322ImdFrequencySweepSettlingParametersCollection(this.Instance.Settling);
            }
        }

        /// <summary>
        /// Gets an XY graph object of default total difference frequency distortion.
        /// </summary>
        /// <returns>A XYGraph object</returns>
        /// <remarks>This XY graph object will be of the default total difference frequency distortion regardless of the actual measurement setup.</remarks>
        public XYGraph TotalDifferenceFrequencyDistortion
        {
            get
            {
                return new XYGraph(this.Instance.TotalDifferenceFrequencyDistortion);
            }
        }

        /// <summary>
        /// Gets an XY graph object of difference frequency distortion.
        /// </summary>
        /// <returns>A DifferenceFrequencyDistortionXyGraph object</returns>
        public DifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion
        {
            get
            {
                return new DifferenceFrequencyDistortionXyGraph(this.Instance.DifferenceFrequencyDistortion);
            }
        }

        /// <summary>
        /// Gets or Sets the append instrument flag.
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>
        /// If true, the measurement will append its result data.
        /// If false, the measurement will refresh (clear and rerun) its result data.
        /// </remarks>
        public Boolean Append
        {
            get
            {
                return ((IBatchMeasurementWithAppend)this.Instance).Append;
            }

            set
            {
                ((IBatchMeasurementWithAppend)this.Instance).Append = value;
            }
        }

        /// <summary>
        /// Runs the measurement.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean Start()
        {
            return ((IBatchMeasurement)this.Instance).Start();
        }

        /// <summary>
        /// Gets whether or not the measurement has passed its limit checks.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean PassedLimitChecks
        {
            get
            {
                return ((IMeasurement)this.Instance).PassedLimitChecks;
            }
        }

        /// <summary>
        /// Gets if the measurement is valid or not.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean IsValid
        {
            get
            {
                return ((IMeasurement)this.Instance).IsValid;
            }
        }

        /// <summary>
        /// Gets the type of measurement.
        /// </summary>
        /// <returns>A MeasurementType object</returns>
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IMeasurement)this.Instance).MeasurementType;
            }
        }

        /// <summary>
        /// Gets or Sets the file analysis result name of this measurement.
        /// </summary>
        /// <returns>A String value</returns>
        /// <remarks>If the file analysis result name is not set the method name will be used.</remarks>
        public String Name
        {
            get
            {
                return ((IMeasurement)this.Instance).Name;
            }

            set
            {
                ((IMeasurement)this.Instance).Name = value;
            }
        }

        /// <summary>
        /// Gets file analysis settings parameters of this measurement.
        /// </summary>
        /// <returns>A FileAnalysisSettings object</returns>
        public FileAnalysisSettings FileAnalysisSettings
        {
            get
            {
                return new FileAnalysisSettings(((IMeasurement)this.Instance).FileAnalysisSettings);
            }
        }

        /// <summary>
        /// Gets or Sets the visibility state of the measurement selector.
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>If true, the selector is displayed. If false the selector is no displayed.</remarks>
        public Boolean SelectorVisible
        {
            get
            {
                return ((IMeasurement)this.Instance).SelectorVisible;
            }

            set
            {
                ((IMeasurement)this.Instance).SelectorVisible = value;
            }
        }

        /// <summary>
        /// Gets or Sets the visibility state of the data sets grid.
        /// </summary>
        /// <returns>A Boolean value</returns>
        /// <remarks>If true, the data sets grid is displayed. If false the data sets grid is no displayed.</remarks>
        public Boolean DataSetsGridVisible
        {
            get
            {
                return ((IMeasurement)this.Instance).DataSetsGridVisible;
            }

            set
            {
                ((IMeasurement)this.Instance).DataSetsGridVisible = value;
            }
        }

        /// <summary>
        /// Gets the sequence measurement containing this measurement.
        /// </summary>
        /// <returns>A SequenceMeasurement object</returns>
        public SequenceMeasurement SequenceMeasurement
        {
            get
            {
                return SequenceMeasurement.Wrap(((IMeasurement)this.Instance).SequenceMeasurement);
            }
        }

        /// <summary>
        /// Analyzes previously saved measurement data.
        /// </summary>
        /// <returns>A Boolean value</returns>
        public Boolean AnalyzeFiles()
        {
            return ((IMeasurement)this.Instance).AnalyzeFiles();
        }

        /// <summary>
        /// Allows indexed access to the graphs collection.
        /// </summary>
        /// <returns>A GraphCollection object</returns>
        public GraphCollection Graphs
        {
            get
            {
                return new GraphCollection(((IMeasurementBase)this.Instance).Graphs);
            }
        }

        /// <summary>
        /// Shows a measurement result graph, updating it if necessary.
        /// </summary>
        /// <param name="index">The index of the graph to show.</param>
        public void ShowGraph(Int32 index)
        {
            ((IMeasurementBase)this.Instance).ShowGraph(index);
        }

        /// <summary>
        /// Shows a measurement result graph, updating it if necessary.
        /// </summary>
        /// <param name="name">The name of the graph to show.</param>
        public void ShowGraph(String name)
        {
            ((IMeasurementBase)this.Instance).ShowGraph(name);
        }

        /// <summary>
        /// Sets the visible flag for a data set from the graph.
        /// </summary>
        /// <param name="dataType">A value that specifies the set type.</param>
        /// <param name="dataIndex">A value that specifies data index of the the set to operate on.</param>
        /// <param name="show">Specifies the visible state of the set.</param>
        public void SetDataVisible(SourceDataType dataType, Int32 dataIndex, Boolean show)
        {
            ((IMeasurementBase)this.Instance).SetDataVisible(dataType, dataIndex, show);
        }

        /// <summary>
        /// Gets the visible flag for a data set from the graph.
        /// </summary>
        /// <param name="dataType">A value that specifies the set type.</param>
        /// <param name="dataIndex">A value that specifies data index of the the set to operate on.</param>
        /// <returns>A Boolean value</returns>
        public Boolean GetDataVisible(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)this.Instance).GetDataVisible(dataType, dataIndex);
        }

        /// <summary>
        /// Sets the notes flag for a data set from the graph.
        /// </summary>
        /// <param name="dataType">A value that specifies the set type.</param>
        /// <param name="dataIndex">A value that specifies data index of the the set to operate on.</param>
        /// <param name="notes">A value that specifies the new notes.</param>
        public void SetDataNotes(SourceDataType dataType, Int32 dataIndex, String notes)
        {
            ((IMeasurementBase)this.Instance).SetDataNotes(dataType, dataIndex, notes);
        }

        /// <summary>
        /// Gets the notes flag for a data set from the graph.
        /// </summary>
        /// <param name="dataType">A value that specifies the set type.</param>
        /// <param name="dataIndex">A value that specifies data index of the the set to operate on.</param>
        /// <returns>The notes flag.</returns>
        public String GetDataNotes(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)this.Instance).GetDataNotes(dataType, dataIndex);
        }

        /// <summary>
        /// Gets the timestamp associated with the data.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataIndex">The index of the data.</param>
        /// <returns>A Date object</returns>
        public DateTime GetDataTimestamp(SourceDataType dataType, Int32 dataIndex)
        {
            return ((IMeasurementBase)this.Instance).GetDataTimestamp(dataType, dataIndex);
        }

        /// <summary>
        /// Clears the given data from all results.
        /// </summary>
        /// <param name="dataType">The type of data to clear.</param>
        /// <param name="dataIndex">The index of the data to clear.</param>
        public void ClearData(SourceDataType dataType, Int32 dataIndex)
        {
            ((IMeasurementBase)this.Instance).ClearData(dataType, dataIndex);
        }

        /// <summary>
        /// Clears all stored results.
        /// </summary>
        public void ClearData()
        {
            ((IMeasurementBase)this.Instance).ClearData();
        }

        /// <summary>
        /// Export the measurement's data.
        /// </summary>
        /// <param name="fileName">A value that specifies the file name.</param>
        /// <param name="numberOfGraphPoints">The number of graph points to export.</param>
        /// <param name="appendIfExists">Specifies whether to append data to an existing file or overwrite any existing contents.</param>
        /// <remarks>
        /// <para>NOTE: Saved data files can only be recalled using the DalleVex software.</para>
        /// </remarks>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Boolean appendIfExists)
        {
            ((IMeasurementBase)this.Instance).ExportData(fileName, numberOfGraphPoints, appendIfExists);
        }

        /// <summary>
        /// Export the measurement's data.
        /// </summary>
        /// <param name="fileName">A value that specifies the file name.</param>
        /// <param name="numberOfGraphPoints">The number of graph points to export.</param>
        /// <param name="pointCount">The number of points to export.</param>
        /// <param name="appendIfExists">Specifies whether to append data to an existing file or overwrite any existing contents.</param>
        /// <remarks>
        /// <para>NOTE: Saved data files can only be recalled using the DalleVex software.</para>
        /// </remarks>
        public void ExportData(String fileName, NumberOfGraphPoints numberOfGraphPoints, Int32 pointCount, Boolean appendIfExists)
        {
            ((IMeasurementBase)this.Instance).ExportData(fileName, numberOfGraphPoints, pointCount, appendIfExists);
        }

        /// <summary>
        /// Export the measurement's data.
        /// </summary>
        /// <param name="fileName">A value that specifies the file name.</param>
        /// <param name="settings">A object that contains export data settings.</param>
        /// <remarks>Saved data files can only be recalled using the DalleVex software.</remarks>
        public void ExportData(String fileName, MeasurementExportSettings settings)
        {
            ((IMeasurementBase)this.Instance).ExportData(fileName, settings.Instance);
        }

        /// <summary>
        /// Creates a MeasurementExportSettings object with the default values.
        /// </summary>
        /// <returns>A MeasurementExportSettings object</returns>
        public MeasurementExportSettings CreateExportSettings()
        {
            return new MeasurementExportSettings(((IMeasurementBase)this.Instance).CreateExportSettings());
        }

    }
}
