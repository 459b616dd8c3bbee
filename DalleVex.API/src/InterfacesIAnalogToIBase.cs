using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// used to get/set the Right Channel reference levels
    /// </summary>
    public interface IAnalogInputReferences {
        /// <summary>
        /// Right Channel dBrA reference
        /// </summary>
        IDoubleSetting dBrA {get;}
        /// <summary>
        /// Right Channel dBrA Offset
        /// </summary>
        IDoubleSetting dBrAOffset {get;}
        /// <summary>
        /// Right Channel dBrB reference
        /// </summary>
        IDoubleSetting dBrB { get;}
        /// <summary>
        /// Right Channel dBrB Offset
        /// </summary>
        IDoubleSetting dBrBOffset { get; }
        /// <summary>
        /// Right Channel dBSPL reference
        /// </summary>
        IDoubleSetting dBSpl1 { get; }
        /// <summary>
        /// Right Channel Level of SPL reference calibrator if enabled
        /// </summary>
        IDoubleSetting dBSpl1CalibratorLevel { get; }
        /// <summary>
        /// Right Channel dBSPL1 reference
        /// </summary>
        IDoubleSetting dBSpl2 { get; }
        /// <summary>
        /// Right Channel Level of SPL reference calibrator if enabled
        /// </summary>
        IDoubleSetting dBSpl2CalibratorLevel { get; }
        /// <summary>
        /// Right Channel dBm reference
        /// </summary>
        IDoubleSetting dBm { get; }
        /// <summary>
        /// Right Channel Watts reference
        /// </summary>
        IDoubleSetting Watts { get; }
        /// <summary>
        /// Sets One Reference level from a specified analog signal
        /// </summary>
        /// <param name="dbReference">One of <see cref="dbReferenceType"/> for all except <see cref="dbReferenceType.dBSpl1CalibratorLevel"/> and <see cref="dbReferenceType.dBSpl2CalibratorLevel"/></param>
        /// <param name="channel">Output channel (1 or 2)</param>
        void SetReferenceFromInput(DbReferenceType dbReference, int channel);
    }
    /// <summary>
    /// Used to get/set analog input settings
    /// </summary>
    public interface IAnalogInputSettings : IAnalogInputChannelSettings {
        /// <summary>
        /// Gets the loopback valid status for a specified input channel
        /// </summary>
        bool IsLoopbackValid(InputChannelIndex ch);
        /// <summary>
        /// Gets the loopback valid status for a specified input channel
        /// </summary>
        bool IsLoopbackValid(Int32 ch);
        /// <summary>
        /// Gets the connector type of one of the input channels
        /// </summary>
        AnalogConnectorType GetConnectorType(InputChannelIndex ch);
        /// <summary>
        /// Sets the connector type of one of the input channels
        /// </summary>
        void SetConnectorType(InputChannelIndex ch, AnalogConnectorType connectorType);
        /// <summary>
        /// Gets the connector type of one of the input channels
        /// </summary>
        AnalogConnectorType GetConnectorType(Int32 ch);
        /// <summary>
        /// Sets the connector type of one of the input channels
        /// </summary>
        void SetConnectorType(Int32 ch, AnalogConnectorType connectorType);
        /// <summary>
        /// Gets the termination of one of the input channels
        /// </summary>
        AnalogInputTermination GetTermination(InputChannelIndex ch);
        /// <summary>
        /// Sets the termination of one of the input channels
        /// </summary>
        void SetTermination(InputChannelIndex ch, AnalogInputTermination termination);
        /// <summary>
        /// Gets the termination of one of the input channels
        /// </summary>
        AnalogInputTermination GetTermination(Int32 ch);
        /// <summary>
        /// Sets the termination of one of the input channels
        /// </summary>
        void SetTermination(Int32 ch, AnalogInputTermination termination);
        /// <summary>
        /// High Performance Sine Analyzer Mode for Level Analyzers. Defaults to False.
        /// </summary>
        Boolean UseHighPerformanceSineAnalyzer { get; set; }
        /// <summary>
        /// When ON, only residual measurements are taken.
        /// </summary>
        Boolean ResidualOnly { get; set; }

	    /// <summary>
	    /// Gets the TEDS Cartridge Calibration collection for FenmeVio with the 'Calibrated microphone measurement' option.
	    /// </summary>
	    ITedsCalibration TedsCalibration { get; }

	    /// <summary>
	    /// Gets the TEDS VCTS System check collection for VCTS scheme of AP CalCheck Pro adapter.
	    /// </summary>
	    ITedsSysCheck TedsSysCheck { get; }

    }

    /// <summary>
    /// Analog Output Monitor
    /// </summary>
    public interface IAnalogOutputMonitor : IAnalogOutputMonitorSettings, ISignalMonitorWindow {
        /// <summary>
        /// Tracks the Output Connector from Analog Output Settings
        /// </summary>
        Boolean On { get; set; }
    }
    /// <summary>
    /// Provides Generator Frequency Setting
    /// </summary>
    public interface IAnalogOutputMonitorSettings {
        /// <summary>
        /// Gets or sets output connector type - for single or multi-output units
        /// </summary>
        OutputConnectorType Connector { get; set; }
        /// <summary>
        /// Gets the setting used to set the Generator Frequency in the Analog Output Monitor
        /// </summary>
        IDoubleSetting Frequency { get; }
        /// <summary>Normally, the setting of channel 1 is applied to both the left and right channels.
        /// You can set this parameter to False to be able to enter different settings for each channel.</summary>
        Boolean TrackFirstChannel { get; set; }
        /// <summary>Indicates the number of analog output channels that AP hardware provides.</summary>
        Int32 ChannelCount { get; }

        /// <summary>
        /// Set the absolute signal amplitude of a channel relative to full scale
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="level">Dbfs string to use decimal</param>
        void SetLevel(OutputChannelIndex ch, Double level);
        /// <summary>
        /// Set the absolute signal amplitude of a channel relative to full scale
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="level">Dbfs string to use decimal</param>
        void SetLevel(OutputChannelIndex ch, String level);
        /// <summary>
        /// Get output level as an absolute amplitude referenced to full scale in a specific unit
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="unit">Output level unit (dBfs, Vpk, Vrms, mVpk, mVrms, Wrms, Wpk, Apk, Arms, mApk, mArms, pf scaled%, and customized unit)</param>
        Double GetLevel(OutputChannelIndex ch, String unit);
        /// <summary>
        /// Gets the Output level in native "dBfs"
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        Double GetLevel(OutputChannelIndex ch);
        /// <summary>
        /// Output level as an absolute amplitude referenced to full scale in a specific unit string
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="unit">Output level unit (dBfs, Vpk, Vrms, mVpk, mVrms, Wrms, mWrms, uWrms, Wpk, Apk, Arms, mApk, mArms, pf scaled%, and customized unit)</param>
        String GetText(OutputChannelIndex ch, String unit);
        /// <summary>
        /// Gets the Output level in native "dBfs"
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        String GetText(OutputChannelIndex ch);
        /// <summary>
        /// Gets or sets the output voltage <see cref="MeasurementUnit.ElectricalVoltage"/> unit for an absolute voltage. i.e."Vpk" string.
        /// </summary>
        String Unit { get; set; }
        /// <summary>
        /// Gets an array of the output voltage <see cref="MeasurementUnit.ElectricalVoltage"/> units. i.e."dBfs, Vpk, Vrms"
        /// </summary>
        String[] UnitList { get; }

        /// <summary>
        /// Gets or sets the output impedance of the balanced generator. Calculated internally by AP software
        /// </summary>
        AnalogBalancedSourceImpedance BalancedSourceImpedance { get; set; }

        /// <summary>
        /// Gets or sets the output impedance of the unbalanced generator. Calculated internally by AP software
        /// </summary>
        AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance { get; set; }

        /// <summary>
        /// Gets the collection of parameters for all-pass technology. Available if "ADC Output" feature is enabled.
        /// </summary>
        IAdcTestSettings AdcTest { get; }

        /// <summary>
        /// Gets the parameters collection for the Advanced Optimization and Signal Injection features.
        /// </summary>
        IAdvancedAnalogOutputSettings AdvancedAnalogOutput { get; }

        /// <summary>
        /// Gets or sets the state of the precision tune feature which is used for PESQ and POLQA measurements and is enabled by default.
        /// Please refer to the help documentation for the PESQ and POLQA analog generator steps for more information about this feature.
        /// </summary>
        Boolean PrecisionTune { get; set; }

        /// <summary>
        /// Gets or sets if generator output from channel 1 is enabled.
        /// If channel one is disabled, the default value for PESQ and POLQA measurements will be output though channel two.
        /// </summary>
        Boolean Ch1Enabled { get; set; }

        /// <summary>
        /// Gets or sets if generator output from channel 2 is enabled.
        /// If the "Enable Ch2" feature is disabled, channel 1 output will be reduced by 6dB.
        /// </summary>
        Boolean Ch2Enabled { get; set; }
    }
    /// <summary>
    /// Analog Output Ranges object
    /// </summary>
    public interface IAnalogOutputRanges : IAnalogRanges {
        /// <summary>
        /// Set the absolute signal amplitude of a channel relative to full scale
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="level">Dbfs string to use decimal</param>
        void SetValue(OutputChannelIndex ch, Double level);
        /// <summary>
        /// Set the absolute signal amplitude of a channel relative to full scale
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="level">Dbfs string to use decimal</param>
        void SetValue(OutputChannelIndex ch, String level);
        /// <summary>
        /// Get output level as an absolute amplitude referenced to full scale in a specific unit
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="unit">Output level unit (dBfs, Vpk, Vrms, mVpk, mVrms, Wrms, Wpk, Apk, Arms, mApk, mArms, pf scaled%, and customized unit)</param>
        Double GetValue(OutputChannelIndex ch, String unit);
        /// <summary>
        /// Gets the Output level in native "dBfs"
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        Double GetValue(OutputChannelIndex ch);
        /// <summary>
        /// Output level as an absolute amplitude referenced to full scale in a specific unit string
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        /// <param name="unit">Output level unit (dBfs, Vpk, Vrms, mVpk, mVrms, Wrms, mWrms, uWrms, Wpk, Apk, Arms, mApk, mArms, pf scaled%, and customized unit)</param>
        String GetText(OutputChannelIndex ch, String unit);
        /// <summary>
        /// Gets the Output level in native "dBfs"
        /// </summary>
        /// <param name="ch">Output channel (Channel1 or Channel2)</param>
        String GetText(OutputChannelIndex ch);
        /// <summary>
        /// Maximum value in range based on the "Range" setting of the Analog Output channel
        /// </summary>
        Double GetMaxValue(OutputChannelIndex ch);
        /// <summary>
        /// Maximum value in range as a string based on the "Range" setting of the Analog Output channel
        /// </summary>
        String GetMaxText(OutputChannelIndex ch);
        /// <summary>
        /// Maximum value in range as a string based on the "Range" setting on the specified channel in the specified unit
        /// </summary>
        String GetMaxText(OutputChannelIndex ch, String unit);
    }
    /// <summary>
    /// Used to get/set analog output reference levels
    /// </summary>
    public interface IAnalogOutputReferences {
        /// <summary>
        /// Right Channel dBrG reference level
        /// </summary>
        IDoubleSetting dBrG { get; }
        /// <summary>
        /// Right Channel dBm reference level
        /// </summary>
        IDoubleSetting dBm { get; }
        /// <summary>
        /// Right Channel Watts reference level
        /// </summary>
        IDoubleSetting Watts { get; }

        /// <summary>
        /// This parameter represents the ratio of the voltage generated by the generator to the Volt setting.
        /// Used When you are using the acoustic option to generate a regulated analog output signal.
        /// </summary>
        [Obsolete("This property is obsolete. Use AcousticOutputReferences.VoltageRatio instead", false)]
        [ObsoleteInVersion("4.1")]
        Double VoltageRatio { get; set; }
        /// <summary>
        /// Used When you are using the acoustic option to generate a regulated analog output signal. This parameter represents the frequency at which the acoustic output stimulus will be calibrated.
        /// </summary>
        [Obsolete("This property is obsolete. Use AcousticOutputReferences.ReferenceFrequency instead", false)]
        [ObsoleteInVersion("4.1")]
        Double AcousticReferenceFrequency { get; set; }
        /// <summary>
        /// Acoustic Regulation Settings
        /// </summary>
        [Obsolete("This property is obsolete. Use References.AcousticOutputLevelRegulation instead", false)]
        [ObsoleteInVersion("4.1")]
        IAcousticRegulationSettings AcousticRegulationSettings { get; }
    }
    /// <summary>
    /// used to set analog output settings
    /// </summary>
    public interface IAnalogOutputSettings
    {
        /// <summary>
        /// gets or sets analog output channel count.
        /// </summary>
        Int32 ChannelCount { get; set; }
        /// <summary>
        /// Gets or sets the output impedance of the balanced generator. Calculated internally by AP software.
        /// </summary>
        AnalogBalancedSourceImpedance BalancedSourceImpedance { get; set; }
        /// <summary>
        /// Gets or sets the output impedance of the unbalanced generator. Calculated internally by AP software.
        /// </summary>
        AnalogUnbalancedSourceImpedance UnbalancedSourceImpedance { get; set; }
        /// <summary>
        /// Gets or sets the common mode configuration of the generator on AP
        /// </summary>
        AnalogBalancedOutputConfigurationType CommonModeConfiguration { get; set; }
        /// <summary>
        /// Gets or sets a list of analog output ranges.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Double[] AnalogOutputRanges { get; }
        IAdvancedAnalogOutputSettings AdvancedAnalogOutput { get; }
        /// <summary>
        /// Analog Output Ranges
        /// </summary>
        IAnalogOutputRanges OutputRanges { get; }
    }
    /// <summary>
    /// range object.  This has ranges from the Measure object.  Reference ranges are children
    /// of dB or SPL and applies to the Analog Input Ranges.  Can get/set units, values and autoranging here
    /// </summary>
    public interface IAnalogRanges
    {
        /// <summary>
        /// gets or sets the Auto Range parameter.  When this is false you need access to the array of ranges ranges
        /// </summary>
        Boolean AutoRange { get; set; }
        /// <summary>
        /// This keyword is synchronized with the Track Ch1 control. When ON, changes in Ch1 Range is automatically applied to Ch2.
        /// </summary>
        Boolean TrackFirstChannel { get; set; }
        /// <summary>
        /// gets or sets the measurement unit.  Change any child layer to a unit and it should be consistent for the analyzer to function
        /// </summary>
        String Unit { get; set; }
        /// <summary>
        /// gets the list of analog unit types for the value  "Vpk" "dBfs" returns all the valid unit list from getting the Analog input ranges
        /// </summary>
        String[] UnitList { get; }
        /// <summary>
        /// gets the number of ranges that exist.  Should be 1 or 2 for the analyzer
        /// </summary>
        Int32 Count { get; }
    }
    /// <summary>
    /// Settings for Analyzer Output Regulation
    /// </summary>
    public interface IAnalyzerRegulationSettings : IRegulationSettings, ITargetChannelRegulationSettings
    {
        /// <summary>
        /// Starts the evaluation. Returns the number of iterations
        /// </summary> 
        Double Start();
    }
    /// <summary>
    /// Fit Limit to Data Y-Graph of an ANSI/S3.22 Measurement
    /// </summary>
    public interface IAnsiS322FitLimitsToDataXyResult : IBaseXYGraph, IXYGraphSettings, IGraph, ISequenceResultGraph, IDockableWindowBase, IXYGraphExport, IXYGraphDataImport, IDerivedResult
    {
        /// <summary>
        /// Trace data in the graph
        /// </summary>
        IFitLimitToDataXyDataTrace Trace { get; }
        /// <summary>
        /// Gets or sets the file path of the ".adx ASCII file.
        /// </summary>
        String ReferenceFilePath { get; set; }
        /// <summary>
        /// Validates the ASCII reference file. True, if the file is valid.
        /// </summary>
        Boolean IsReferenceFileValid { get; }
        /// <summary>
        /// Refresh the reference file data in the Reference Y-XY Graph Window
        /// </summary>
        void RefreshReferenceFileData();
        /// <summary>
        /// Limit data of the upper limit threshold curve
        /// </summary>
        IGraphLimitData UpperLimit { get; }
        /// <summary>
        /// Limit data of the lower limit threshold curve
        /// </summary>
        IGraphLimitData LowerLimit { get; }
    }
    /// <summary>
    /// Two-tone Frequency Sweep Generator for ANSI/S3.22 Measurement
    /// </summary>
    public interface IAnsiS322ImdFrequencySweepGenerator : IGenerator
    {
        /// <summary>
        /// Gets the parameter setting for the first start frequency (f1) of the two-tone stimulus signal
        /// </summary>
        IDoubleSetting StartFrequency1 { get; }
        /// <summary>
        /// Gets the parameter setting for the first stop frequency (f1) of the two-tone stimulus signal
        /// </summary>
        IDoubleSetting StopFrequency1 { get; }
        /// <summary>
        /// Gets the parameter setting for the second start frequency (f2) of the two-tone stimulus signal
        /// </summary>
        IDoubleReadOnlySetting StartFrequency2 { get; }
        /// <summary>
        /// Gets the parameter setting for the second stop frequency (f2) of the two-tone stimulus signal
        /// </summary>
        IDoubleReadOnlySetting StopFrequency2 { get; }
        /// <summary>
        /// Gets the frequency sweep parameters for the ANSI/S3.22-2003 measurement
        /// </summary>
        IFrequencySweepParameters SweepParameters { get; }
        /// <summary>
        /// Gets or sets a value to indicate the as number of steps on both side of the fundamental frequency to be calculated in the total frequency distortion calculation
        /// </summary>
        Boolean Split { get; set; }
    }
    /// <summary>
    /// Frequency Sweep for ANSI/S3.22 Measurement
    /// </summary>
    public interface IAnsiS322ImdFrequencySweepMeasurement : IBatchMeasurementWithAppend {
        /// <summary>
        /// Tone Generator parameters
        /// </summary>
        IAnsiS322ImdFrequencySweepGenerator Generator { get; }
        /// <summary>
        /// Settling time before taking the measurement against time or frequency
        /// </summary>
        IAnsiS322ImdFrequencySweepSettlingParametersCollection Settling { get; }
        /// <summary>
        /// Gets the total frequency distortion Syy graph
        /// </summary>
        IXYGraph TotalDifferenceFrequencyDistortion { get; }
        /// <summary>
        /// Total frequency distortion Measurement Graph Window
        /// </summary>
        IDifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion { get; }
    }
    /// <summary>
    /// Settlig for Frequency Sweep of ANSI/S3.22 Measurement
    /// </summary>
    public interface IAnsiS322ImdFrequencySweepSettlingParametersCollection
    {
        /// <summary>
        /// Gets the Measurement Settling parameters for the Total Frequency Distortion graph
        /// </summary>
        ISettlingParameters TotalFrequencyDistortionSettlingParams { get; }
    }
    /// <summary>
    /// Appended Measurement Sequence STep
    /// </summary>
    public interface IAppendedMeasurementStep : ISequenceStep {
        /// <summary>
        /// Gets or sets the Appended Measurement Step settings enabled state.
        /// </summary>
        Boolean Enabled { get; set; }
        /// <summary>
        /// Gets or sets the EnumSetting Waveform state.
        /// </summary>
        String Waveform { get; set; }
        /// <summary>
        /// Vertical marker annotations in AP sequential limit mode.
        /// </summary>
        String[] Waveforms { get; }
        /// <summary>
        /// Gets or sets the data set note type for data association. Also available through values string.
        /// </summary>
        DataNoteType DataSetNoteType { get; set; }
        /// <summary>
        /// Gets or sets the prompt for entering a data set note. 
        /// </summary>
        String DataSetNotePrompt { get; set; }
        /// <summary>
        /// Gets or sets the custom text data set note.
        /// </summary>
        String DataSetNoteCustomText { get; set; }
    }
    /// <summary>
    /// Collection of Appended Measurement Sequence Steps
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IAppendedMeasurementStepCollection : IEnumerable

    {
        /// <summary>
        /// Gets the number of collected Appended Measurement Sequence Steps.
        /// </summary>
        Int32 Count { get; }
        /// <summary>
        /// In  instances  where the index cannot be determined or to iterate through the collection the index operator can be used.
        /// </summary>
        IAppendedMeasurementStep this[Int32 index] { get; }
        /// <summary>
        /// Adds a new Appended Measurement Sequence Step to the collection.
        /// </summary>
        IAppendedMeasurementStep Add();
    }
    /// <summary>
    /// This routine used to Open and Control the host DalleVex application.
    /// To get an instance of the DalleVex application object use <see cref='DalleVex.API.DalleVex.CreateApplication ( )'/>.
    /// </summary>
    /// <example>
    /// <code>
    /// Dim app As FenmeVio.Application
    /// Set app = FenmeVio.Application.CreateApplication
    /// </code>
    ///
    /// Or, using the classic ADODB style:
    /// <code>
    /// Dim app As New FenmeVio.Application
    /// app.CreateApplication
    /// </code>
    /// </example>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public interface IApplication {
        /// <summary>
        /// Gets the name of the open project.
        /// </summary>
        String ProjectFileName { get; }
        /// <summary>
        /// True when open project is new or has been modified
        /// </summary>
        Boolean IsProjectModified { get; }
        /// <summary>
        /// Opens a project file. Using the filename parameter, you specify the file to be opened.
        /// </summary>
        /// <param name="fileName">The file to open. If no extension is given, the extension Telvirix will be added automatically.
        /// Project names with or without Unicode characters and special characters are supported.
        /// </param>
        void OpenProject(String fileName);
        /// <summary>
        /// Saves the current project. Using the fileName parameter, you specify the filename under which the project is to be saved.
        /// </summary>
        /// <param name="fileName">The name of the file under which the project is to be saved.
        /// If omitted, the project is saved under its current name.
        /// If the project was opened using a non-standard extension, e.g., ".tmp", then all partial saves keep the initial non-standard extension.
        /// Specifying non-standard extensions is recommended only for non-interactive project saves for data archiving.
        /// If no extension is given, the extension Telvirix will be added automatically.
        /// Project names with or without Unicode characters and special characters are supported.
        /// </param>
        void SaveProject(String fileName);
        /// <summary>
        /// Shows a signal path toggles the Show Measurements button <see cref="GetAllMeasurementNames"/>
        /// </summary>
        /// <remarks>
        /// Typical usage in VB.Net
        /// <code>
        /// app.ShowMeasurement "Signal Path 1", "Level Sweep" 'Display "Signal Path 1" showing the "Level Sweep" measurement.
        /// app.ShowMeasurement "Signal Path 2", "THD+N" 'Display "Signal Path 2" showing the "THD+N" measurement.
        /// app.ShowMeasurement 0, 0 'Display Signal path 1 and Measurement 1.
        /// </code>
        /// </remarks>
        void ShowMeasurement(string signalPath, string measurement);
	    /// <summary>
	    /// Shows a signal path... toggles the Show Measurements button <see cref="GetAllMeasurementNames"/>
	    /// </summary>
	    void ShowMeasurement(string signalPath, int measurement);
	    /// <summary>
	    /// Shows a signal path... toggles the Show Measurements button <see cref="GetAllMeasurementNames"/>
	    /// </summary>
	    void ShowMeasurement(int signalPath, int measurement);
	    /// <summary>
	    /// Shows a signal path... toggles the Show Measurements button <see cref="GetAllMeasurementNames"/>
	    /// </summary>
	    void ShowMeasurement(int signalPath, string measurement);

	    /// <summary>
		/// Provides access to the root Sequence object.  This is the root of all signal path,
		/// measurement and result objects
		/// </summary>
		ISequence Sequence { get; }
        /// <summary>
        /// Determines the visibility of the DalleVex application.
        /// </summary>
        Boolean Visible { get; set; }
        /// <summary>
        /// Minimizes the DalleVex application.
        /// </summary>
        void Minimize();

		/// <summary>
		/// Maximizes the DalleVex application.
		/// </summary>
		void Maximize();
        /// <summary>
        /// Restores the DalleVex application to it's previous size and position.
        /// </summary>
        void Restore();
        /// <summary>
        /// Gets or sets the width of the application.
        /// </summary>
        Int32 Width { get; set; }
        /// <summary>
        /// Gets or sets the height of the application.
        /// </summary>
        Int32 Height { get; set; }
        /// <summary>
        /// Gets or sets the screen position of the DalleVex application relative to the left side of the screen.
        /// </summary>
        Int32 Left { get; set; }
        /// <summary>
        /// Gets or sets the screen position of the DalleVex application relative to the top of the screen.
        /// </summary>
        Int32 Top { get; set; }
        /// <summary>
        /// Closes the DalleVex application.
        /// </summary>
        void Exit();
        /// <summary>
        /// True if the API module loaded is a demo version.
        /// </summary>
        Boolean IsDemoMode { get; }
        /// <summary>
        /// Provides the version of the DalleVex software to which the API is connected.
        /// </summary>
        IVersionInfo Version { get; }
        /// <summary>
        /// The sample rate in Hz at the Analog Input and Digital Input interfaces.
        /// </summary>
        /// <remarks><see cref="GetInputSampleRate(DalleVex.API.TelviRixInputSelection)"/>for distinguishing between Analog and Digital inputs.</remarks>
        Double InputSampleRate { get; }
        /// <summary>
        /// The sample rate in Hz at the Analog Input or Digital Input interface.
        /// </summary>
        /// <param name="input">Select <see cref="TelviRixInputSelection.AnalogIn"/> or <see cref="TelviRixInputSelection.DigitalIn"/> in the function.</param>
        /// <returns>Sample rate in Hertz Hz</returns>
        Double GetInputSampleRate(TelviRixInputSelection input);
        /// <summary>
        /// The output sample rate in Hz.
        /// </summary>
        Double OutputSampleRate { get; }
        /// <summary>
        /// The range of available analog input reading values in volts.
        /// </summary>
        Double[] AnalogInputRange { get; }
        /// <summary>
        /// Whether Analog Input signal monitors are on or off, i.e., whether the Level Meters, EBUR 128 Meters, Scope, Audible Monitor, and Spectrum Monitor signal monitor windows are updating.
        /// </summary>
        Boolean SignalMonitorsEnabled { get; set; }
        /// <summary>
        /// Gets or sets the byte value of the auxiliary control outputs.
        /// </summary>
        [System.Obsolete("This property is obsolete.  Use AuxControlMonitor.AuxControlOutputValue instead", true)]
        [ObsoleteInVersion("4.0")]
        Byte AuxControlOutputValue { get; set; }

        /// <summary>
        /// Gets the active signal path index
        /// </summary>
        Int32 ActiveSignalPathIndex { get; }
        /// <summary>
        /// Gets the active signal path's name
        /// </summary>
        String ActiveSignalPathName { get; }
        /// <summary>
        /// gets the active measurement type
        /// </summary>
        MeasurementType ActiveMeasurementType { get; }
        /// <summary>
        /// Gets the active measurement index
        /// </summary>
        Int32 ActiveMeasurementIndex { get; }
        /// <summary>
        /// Gets the active measurement name (custom or default)
        /// </summary>
        String ActiveMeasurementName { get; }
        /// <summary>
        /// Gets the active measurement object
        /// </summary>
        IMeasurement ActiveMeasurement { get; }
        /// <summary>
        /// The format of this property is the same as the value returned by <see cref="MeasurementResultType.ProjectSummarySettings"/>.
        /// </summary>
        IProjectItemCollection AttachedProjectItems { get; }

        /// <summary>
        /// A configuration of settings for the audible signal monitor.
        /// </summary>
        IAudibleSignalMonitor AudibleSignalMonitor { get; }
        /// <summary>
        /// The scope signal monitor window object. Provides MinADC and MaxADC values 
        /// when an analog input interface is selected and provides MinDigital and MaxDigital values
        /// when a digital input interface is selected.
        /// </summary>
        IScopeSignalMonitorWindow ScopeSignalMonitor { get; }
        /// <summary>
        /// The Spectrum signal monitor object.  <see cref="ISignalMonitorWindow.Resolution"/> for signal monitor properties.
        /// </summary>
        IFFTSpectrumSignalMonitorWindow FftSpectrumSignalMonitor { get; }
        /// <summary>
        ///Signal Meters Chart.
        /// Provides Level and Percent chart properties, reference level, and Max and Min 
        /// results.
        /// </summary>
        ISignalMetersWindow SignalMeters { get; }
        /// <summary>
        /// S/PDIF and AES3 Status Bits signal monitor object.
        /// </summary>
        IStatusBitsMonitor StatusBitsMonitor { get; }
        /// <summary>
        ///HDMI Audio Info Frames signal monitor object.
        /// </summary>
        IHdmiMonitor HdmiAudioInfoFramesMonitor { get; }
        /// <summary>
        ///Control the auxiliary control with this property. Use in conjunction with a
        /// relay box to fully utilize the 8 outputs of the DIO port.
        /// </summary>
        IAuxControlMonitor AuxControlMonitor { get; }
        /// <summary>
        /// gets the Bluetooth web signal monitor object.  Uses the frame of the drop down baseband monitors
        /// and includes the <see cref="IBaseband"/> and <see cref="IHci"/> of the signal monitor showing the data field
        /// </summary>
        IBluetoothMonitor BluetoothMonitor { get; }
        /// <summary>
        /// PDM Monitor object
        /// </summary>
        IPdmMonitor PdmMonitor { get; }
        /// <summary>
        /// Pdm16 Monitor object
        /// </summary>
        IPdm16Monitor Pdm16Monitor { get; }
        /// <summary>
        /// Digital Serial Monitor object.
        /// </summary>
        IDigitalSerialMonitor DigitalSerialMonitor { get; }
        /// <summary>
        /// TelviRix569 PSIO Digital Input Monitor object
        /// </summary>
        IPsioMonitor PsioMonitor { get; }
        /// <summary>
        /// gets the Bluetooth Classic v5 web signal monitor object.  Uses the frame of the drop down baseband monitor
        /// and includes the <see cref="IBaseband5"/> and <see cref="IHci5"/> of the signal monitor showing the data field
        /// </summary>
        IBluetooth5Monitor Bluetooth5Monitor { get; }
        /// <summary>
        /// Analog Output Monitor
        /// </summary>
        IAnalogOutputMonitor AnalogOutputMonitor { get; }
        /// <summary>
        /// The last exception which occurred in the DalleVex application.
        /// <value>Null if no exception has ever occurred</value>
        /// <remarks>It is recommended to call <see cref='ClearLastException()'/> after evaluating your exception, and before
        /// performing any additional actions on the DalleVex application which might generate an new exception.
        /// If you do this, you can assume that evaluating LastException for Nothing/Null indicates that no exception new
        /// has occurred since you last called ClearLastException().
        /// </remarks>
        /// </summary>
        APException LastException { get; }
        /// <summary>
        /// Clears the <see cref='LastException'/> property.
        /// </summary>
        void ClearLastException();
        /// <summary>
        /// Bluetooth Settings
        /// </summary>
        IBluetoothSettings BluetoothSettings { get; }
        /// <summary>
        /// Cancels the current DalleVex application operation if the DalleVex application is performing an operation.
        /// </summary>
        void CancelOperation();
        /// <summary>
        /// Provides access to Dallevex project settings, such as location of temporary files.
        /// </summary>
        IProjectSettings ProjectSettings { get; }
        /// <summary>
        /// Closes any existing project, and creates a new project, with a single signal path and measurement.
        /// </summary>
        void CreateNewProject();
        /// <summary>
        /// Adds a new signal path to the DalleVex project.
        /// </summary>
        ISignalPath AddSignalPath();
        /// <summary>
        /// Deletes a signal path based on its index.
        /// </summary>
        void DeleteSignalPath(int index);
        /// <summary>
        /// Deletes a signal path based on its Name.
        /// </summary>
        void DeleteSignalPath(String name);
        /// <summary>
        /// Adds a new measurement to a signal path, based on the signal path's index.
        /// </summary>
        IMeasurement AddMeasurement(Int32 signalPathIndex, MeasurementType measurementType);
        /// <summary>
        /// Adds a new measurement to a signal path, based on the signal path's name.
        /// </summary>
        IMeasurement AddMeasurement(String signalPathName, MeasurementType measurementType);
        /// <summary>
        /// Adds a new measurement to a signal path, based on the signal path's index.
        /// </summary>
        IMeasurement AddMeasurement(Int32 signalPathIndex, String measurementName);
        /// <summary>
        /// Adds a new measurement to a signal path, based on the signal path's name.
        /// </summary>
        IMeasurement AddMeasurement(String signalPathName, String measurementName);
        /// <summary>
        /// Adds a new measurement to a signal path with measurement index, based on the signal path's index.
        /// </summary>
        IMeasurement AddMeasurement(Int32 signalPathIndex, Int32 insertPosition, MeasurementType measurementType);
        /// <summary>
        /// Add the specified measurement to a signal path based on the signal path's name, at specified position.
        /// </summary>
        IMeasurement AddMeasurement(String signalPathName, Int32 insertPosition, MeasurementType measurementType);
        /// <summary>
        /// Adds a new measurement to a signal path with measurement name, based on the signal path's index.
        /// </summary>
        IMeasurement AddMeasurement(Int32 signalPathIndex, Int32 insertPosition, String measurementName);
        /// <summary>
        /// Add the specified measurement to a signal path based on the signal path's name, at specified position.
        /// </summary>
        IMeasurement AddMeasurement(String signalPathName, Int32 insertPosition, String measurementName);
 	    /// <summary>
 	    /// Returns an array of all names of all measurements, in all signal paths.
 	    /// </summary>
 	    String[] GetAllMeasurementNames();
        /// <summary>
        /// Deletes a measurement, based on the measurement index, from a signal path, based on the signal path's index.
        /// </summary>
        void DeleteMeasurement(Int32 signalPathIndex, Int32 measurementIndex);
        /// <summary>
        /// Deletes a measurement, based on the measurement name, from a signal path, based on the signal path's index.
        /// </summary>
        void DeleteMeasurement(Int32 signalPathIndex, String measurementName);
        /// <summary>
        /// Deletes a measurement, based on the measurement index (zero-based), from a signal path, based on the signal path's name.
        /// </summary>
        void DeleteMeasurement(String signalPathName, Int32 measurementIndex);
        /// <summary>
        /// Deletes a measurement, based on the measurement name, from a signal path, based on the signal path's name.
        /// </summary>
        void DeleteMeasurement(String signalPathName, String measurementName);
        /// <summary>
        /// Adds a result graph to a measurement, where the index of the measurement is used and the result is specified by the ResultType
        /// </summary>
        IGraph AddResult(Int32 signalPathIndex, Int32 measurementIndex, MeasurementResultType resultType);
	    /// <summary>
	    /// Adds a result graph to a measurement, where the index of the measurement is used and the result is specified by the ResultType
	    /// </summary>
	    /// <param name="inputIndex">optional input index for device result</param>
	    IGraph AddResult(Int32 signalPathIndex, Int32 measurementIndex, MeasurementResultType resultType, int inputIndex);
        /// <summary>
        /// Adds a result graph based on, where the measurement is specified by name, the result is specified by the ResultType
        /// </summary>
        IGraph AddResult(Int32 signalPathIndex, String measurementName, MeasurementResultType resultType);
	    /// <summary>
	    /// Adds a result graph based on, where the measurement is specified by name, the result is specified by the ResultType
	    /// </summary>
	    /// <param name="inputIndex">optional input index for device result</param>
	    IGraph AddResult(Int32 signalPathIndex, String measurementName, MeasurementResultType resultType, int inputIndex);
        /// <summary>
        /// Adds a result graph to a measurement, where the index of the measurement is used and the result is specified by the ResultType
        /// </summary>
        IGraph AddResult(String signalPathName, Int32 measurementIndex, MeasurementResultType resultType);
	    /// <summary>
	    /// Adds a result graph to a measurement, where the index of the measurement is used and the result is specified by the ResultType
	    /// </summary>
	    /// <param name="inputIndex">optional input index for device result</param>
	    IGraph AddResult(String signalPathName, Int32 measurementIndex, MeasurementResultType resultType, int inputIndex);
        /// <summary>
        /// Adds a result graph based on measurement name instead of the index
        /// </summary>
        IGraph AddResult(String signalPathName, String measurementName, MeasurementResultType resultType);
	    /// <summary>
	    /// Adds a result graph based on measurement name instead of the index
	    /// </summary>
	    /// <param name="inputIndex">optional input index for device result</param>
	    IGraph AddResult(String signalPathName, String measurementName, MeasurementResultType resultType, int inputIndex);
        /// <summary>
        /// Remove a result from a measurement using the index of the result
        /// </summary>
        void DeleteResult(Int32 signalPathIndex, Int32 measurementIndex, Int32 resultIndex);
        /// <summary>
        /// Remove a result from a measurement usin gthe name of the result
        /// </summary>
        void DeleteResult(String signalPathName, String measurementName, String resultName);
        /// <summary>
        /// Delete a result from a measurement where the measurement name is used and the result index.
        /// </summary>
        void DeleteResult(String signalPathName, String measurementName, Int32 resultIndex);
        /// <summary>
        /// Delete a result from a measurement where the measurement index is used and the result name.
        /// </summary>
        void DeleteResult(Int32 signalPathIndex, String measurementName, Int32 resultIndex);
        /// <summary>
        /// Delete a result from a measurement where the measurement index is used and the result name.
        /// </summary>
        void DeleteResult(Int32 signalPathIndex, String measurementName, String resultName);
        /// <summary>
        /// Delete a result from a measurement where the measurement name is used and the result index.
        /// </summary>
        void DeleteResult(String signalPathName, Int32 measurementIndex, Int32 resultIndex);
        /// <summary>
        /// Delete a result from a measurement where the measurement name is used and the result index.
        /// </summary>
        void DeleteResult(String signalPathName, Int32 measurementIndex, String resultName);
	    /// <summary>
	    /// Creates and returns a newly-created StateChangeCollection.
	    /// The collection is empty after creation and before SetStateChanges method is called
	    /// to set the collection's content.
	    /// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    IStateChangeCollection CreateStateChangeCollection();

        /// <summary>
        /// Delete all of the items from the current project that are unchecked within the navigation tree.
        /// </summary>
        /// <param name="deleteSignalPaths">Specifies if signal paths should be deleted</param>
        /// <param name="deleteMeasurements">Specifies if measurements should be deleted</param>
        /// <param name="deleteResults">Specifies if results should be deleted</param>
        /// <param name="deleteSequenceSteps">Specifies if sequence steps should be deleted</param>
        void DeleteUncheckedItems(Boolean deleteSignalPaths, Boolean deleteMeasurements, Boolean deleteResults, Boolean deleteSequenceSteps);

        /// <summary>
        /// True when the navigator is visible
        /// </summary>
        Boolean NavigatorVisible { get; set; }
        /// <summary>
        /// Locks the project
        /// </summary>
        void LockProject(String password, Boolean productionTest = false, Boolean showApplicationWindow = true);
        /// <summary>
        /// Unlocks a locked  project
        /// </summary>
        void UnlockProject(String password);
        /// <summary>
        /// Status of the project file if it is locked.
        /// Returns True if the project is locked.
        /// </summary>
        Boolean IsProjectLocked { get; }
        /// <summary>
        /// Copies the specified signal
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void CopySignalPathToClipboard(string signalPath);
	    /// <summary>
        /// Copies the specified signal
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void CopySignalPathToClipboard(int signalPath);
	    /// <summary>
	    /// Copies the specified measurement
	    /// </summary>
	    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void CopyMeasurementToClipboard(string signalPath, string measurement);
	    /// <summary>
	    /// Copies the specified measurement
	    /// </summary>
	    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void CopyMeasurementToClipboard(int signalPath, string measurement);
	    /// <summary>
	    /// Copies the specified measurement
	    /// </summary>
	    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void CopyMeasurementToClipboard(string signalPath, int measurement);
	    /// <summary>
	    /// Copies the specified measurement
	    /// </summary>
	    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void CopyMeasurementToClipboard(int signalPath, int measurement);
	    /// <summary>
	    /// Pastes from the clipboard at the current position
	    /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	    void PasteFromClipboard();

	    /// <summary>
	    /// Analog or Digital mode setting (TelviRix555 and TelviRix585 only)
	    /// </summary>
	    TelviRixOperatingMode OperatingMode { get; set; }
	    /// <summary>
	    /// Bench Mode Object
	    /// </summary>
	    IBenchMode BenchMode { get; }

	    /// <summary>
        /// Gets the type of digital input stream such as "LPCM" or Transport Stream encapsulation
        /// metadata format like "DRA", "Dolby Digital", "DTS", etc.
        /// </summary>
        String DigitalInputStreamType { get; }

        /// <summary>
        /// Gets the descriptive textual information about the digital input stream.
        /// </summary>
        String DigitalInputStreamMetadata { get; }

        /// <summary>
        /// Event handler when the TelviRix application is about to close
        /// </summary>
        event ApplicationClosingEventHandler AppClosing;
        
        /// <summary>
        /// Suspends all generator and analyzer processing.
        /// </summary>
        void SuspendProcessing();

        /// <summary>
        /// Resumes all generator and analyzer processing.
        /// </summary>
        void ResumeProcessing();

        /// <summary>
        /// Gets whether or not processing has been suspended by a call to ::SuspendProcessing().
        /// </summary>
        bool IsProcessingSuspended { get; }

        /// <summary>
        /// Gets the user variables.
        /// </summary>
        IVariables Variables { get; }

        /// <summary>
        /// Gets the Fault Object for AP Loopback Test Set, Model 1701
        /// </summary>
        IAPx1701 TelviRix1701 { get; }

        /// <summary>
        /// Gets the Fault Object for a 517 PSIO module.
        /// </summary>
        IAPx517Faults TelviRix517Fault { get; }

        /// <summary>
        /// Gets the Fault Object for a 516 PSIO module.
        /// </summary>
        IAPx516Faults TelviRix516Fault { get; }

	    /// <summary>
	    /// Gets the processing module manager.
	    /// </summary>
	    ISignalProcessing SignalProcessing { get; }

	    /// <summary>
	    /// Authorization message.
	    /// </summary>
	    string AuthorizationMessage { get; }

	    /// <summary>
	    /// Expiration messages.
	    /// </summary>
	    string ExpirationMessages { get; }

	    /// <summary>
	    /// Applies a license file. This allows any features to take effect immediately without needing 
	    /// to close the software.
        /// <param name="licenseFileName">path to the license file to be applied</param>
	    /// </summary>
	    void ApplyLicenseFile(string licenseFileName);

	    /// <summary>
	    /// Gets the Signal Path Setup which is used for accessing global level DUT controls of TelviRix.
	    /// </summary>
	    ISignalPathSetup SignalPathSetup { get; } 

        /// <summary>
        ///  Obsolete
        /// </summary> 
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Obsolete("This measurement is obsolete.", true)]
        [ObsoleteInVersion("4.0")]
        IReferenceLevelsMeasurement ReferenceLevels { get; }
	    /// <summary>
	    /// Level And Gain Measurement
	    /// </summary>
	    ILevelAndGainMeasurement LevelAndGain { get; }
	    /// <summary>
	    /// ThdN Measurement
	    /// </summary>
	    IThdNMeasurement ThdN { get; }
	    /// <summary>
	    /// Frequency Response Measurement
	    /// </summary>
	    IFrequencyResponseMeasurement FrequencyResponse { get; }
	    /// <summary>
	    /// Signal To Noise Ratio Measurement
	    /// </summary>
	    ISignalToNoiseRatioMeasurement SignalToNoiseRatio { get; }
	    /// <summary>
	    /// Crosstalk Measurement
	    /// </summary>
	    ICrosstalkOneChannelDrivenMeasurement CrosstalkOneChannelDriven { get; }
        /// <summary>
        /// Crosstalk one channel undriven Measurement
        /// </summary>
        ICrosstalkOneChannelUndrivenMeasurement CrosstalkOneChannelUndriven { get; }
        /// <summary>
        /// Crosstalk Custom Measurement
        /// </summary>
        ICrosstalkCustomMeasurement CrosstalkCustom { get; }
        /// <summary>
        /// Interchannel Phase Measurement
        /// </summary>
        IInterchannelPhaseMeasurement InterchannelPhase { get; }
        /// <summary>
        /// Dc Level Measurement
        /// </summary>
        IDCLevelMeasurement DCLevel { get; }
        /// <summary>
        /// Continuous Sweep Measurement
        /// </summary>
        IContinuousSweepMeasurement ContinuousSweep { get; }
        /// <summary>
        /// Bandpass Frequency Sweep Measurement
        /// </summary>
        IBandpassFrequencySweepMeasurement BandpassFrequencySweep { get; }
        /// <summary>
        /// Stepped Frequency Sweep Measurement
        /// </summary>
        ISteppedFrequencySweepMeasurement SteppedFrequencySweep { get; }
	    /// <summary>
	    /// Stepped Level Sweep Measurement
	    /// </summary>
	    ISteppedLevelSweepMeasurement SteppedLevelSweep { get; }
	    /// <summary>
	    /// BandpassLevelSweep Measurement
	    /// </summary>
	    IBandpassLevelSweepMeasurement BandpassLevelSweep { get; }
	    /// <summary>
	    /// Signal Analyzer Measurement
	    /// </summary>
	    ISignalAnalyzerMeasurement SignalAnalyzer { get; }
        /// <summary>
        /// Measurement Recorder Measurement
        /// </summary>
        IMeasurementRecorderMeasurement MeasurementRecorder { get; }
	    /// <summary>
	    /// Metadata Recorder Measurement
	    /// </summary>
        IMetadataRecorderMeasurement MetadataRecorder { get; }
        /// <summary>
	    /// Multitone Analyzer Measurement
	    /// </summary>
	    IMultitoneAnalyzerMeasurement MultitoneAnalyzer { get; }
	    /// <summary>
	    /// Regulated Frequency Sweep Measurement
	    /// </summary>
	    IRegulatedFrequencySweepMeasurement RegulatedFrequencySweep { get; }
	    /// <summary>
	    /// Max Output Level Measurement
	    /// </summary>
	    IMaxOutputMeasurement MaxOutput { get; }
	    /// <summary>
	    /// Max Outout Burst Measurement
	    /// </summary>
	    IMaxOutputBurstMeasurement MaxOutputBurst { get; }
	    /// <summary>
	    /// Common Mode Rejection Ratio (CMRR) Measurement
	    /// </summary>
	    ICmrrMeasurement Cmrr { get; }
        /// <summary>
        /// CMRR Measurement Following IEC Standard 
        /// </summary>
        ICmrrIecMeasurement CmrrIec { get; }
        /// <summary>
        /// Noise Measurement
        /// </summary>
        INoiseMeasurement Noise { get; }
	    /// <summary>
	    /// Frequency Measurement
	    /// </summary>
	    IFrequencyMeasurement Frequency { get; }
	    /// <summary>
	    /// Digital Error Rate Measurement
	    /// </summary>
	    IDigitalErrorRateMeasurement DigitalErrorRate { get; }
	    /// <summary>
	    /// Dynamic Range Measurement
	    /// </summary>
	    IDynamicRangeMeasurement DynamicRange { get; }
	    /// <summary>
	    /// Acoustic Response Measurement
	    /// </summary>
	    IAcousticResponseMeasurement AcousticResponse { get; }
	    /// <summary>
	    /// Dim IMD Measurement
	    /// </summary>
	    IDimImdMeasurement DimImd { get; }
	    /// <summary>
	    /// IMD Measurement
	    /// </summary>
	    IImdMeasurement Imd { get; }
	    /// <summary>
	    /// IMD Level Sweep Measurement
	    /// </summary>
	    IImdLevelSweepMeasurement ImdLevelSweep { get; }
	    /// <summary>
	    /// DIM Level Sweep Measurement
	    /// </summary>
	    IDimLevelSweepMeasurement DimLevelSweep { get; }
	    /// <summary>
	    /// Bandpass Level Measurement
	    /// </summary>
	    IBandpassLevelMeasurement BandpassLevel { get; }
	    /// <summary>
	    /// Pass/Fail Measurement
	    /// </summary>
	    IPassFailMeasurement PassFail { get; }
	    /// <summary>
	    /// SINAD Measurement
	    /// </summary>
	    ISinadMeasurement Sinad { get; }
        /// <summary>
        /// Q-peak Noise Measurement
        /// </summary>
        IQpeakNoiseMeasurement QpeakNoise { get; }
        /// <summary>
        /// Noise Recorder Measurement
        /// </summary>
        INoiseRecorderMeasurement NoiseRecorder { get; }
	    /// <summary>
	    /// IMD Frequency Sweep Measurement
	    /// </summary>
	    IImdFrequencySweepMeasurement ImdFrequencySweep { get; }

        /// <summary>
        /// Crosstalk with One Channel Undriven and Frequency Sweep measurement.
        /// </summary>
        ICrosstalkFrequencySweepOneChannelUndrivenMeasurement CrosstalkFrequencySweepOneChannelUndriven { get; }

	    /// <summary>
	    /// Crosstalk with One Channel Driven and Frequency Sweep measurement.
	    /// </summary>
	    ICrosstalkFrequencySweepOneChannelDrivenMeasurement CrosstalkFrequencySweepOneChannelDriven { get; }

	    /// <summary>
	    /// Crosstalk With Custom Channel Pair and Frequency Sweep measurement.
	    /// </summary>
	    ICrosstalkFrequencySweepCustomMeasurement CrosstalkFrequencySweepCustom { get; }

	    /// <summary>
	    /// Power Supply Rejection Measurement
	    /// </summary>
	    IPsrMeasurement Psr { get; }
	    /// <summary>
	    /// Power Supply Rejection Frequency Sweep Measurement
	    /// </summary>
	    IPsrSweepMeasurement PsrSweep { get; }
	    /// <summary>
	    /// Perceptual Evaluation of Speech Quality Measurement.
	    /// </summary>
	    IPesqMeasurement Pesq { get; }
	    /// <summary>
	    /// Pesq Average Measurement
	    /// </summary>
	    IPesqAverageMeasurement PesqAverage { get; }
	    /// <summary>
	    /// Polqa (Perceptual Objective Listening Quality Assessment) Measurement
	    /// </summary>
	    IPolqaMeasurement Polqa { get; }
	    /// <summary>
	    /// Polqa Average Measurement
	    /// </summary>
	    IPolqaAverageMeasurement PolqaAverage { get; }
	    /// <summary>
        /// Compares the bitstream encoded on an HDMI or S/PDIF Digital Input interface to another bitstream.
        /// </summary>
        ICompareEncodedBitstreamMeasurement CompareEncodedBitstream { get; }
	    /// <summary>
	    /// DC Measurement
	    /// </summary>
	    IDcLevelSweepMeasurement DcLevelSweep { get; }
	    /// <summary>
	    /// VddRamp Measurement
	    /// </summary>
	    IVddRampMeasurement VddRamp { get; }
	    /// <summary>
	    /// Modulated Noise measurement
	    /// </summary>
	    IModulatedNoiseMeasurement ModulatedNoise { get; }
	    /// <summary>
	    /// Impedance Thiele Small measurement
	    /// </summary>
	    IImpedanceThieleSmallMeasurement ImpedanceThieleSmall { get; }
	    /// <summary>
	    /// Loudspeaker production test measurement
	    /// </summary>
	    ILoudspeakerProductionTestMeasurement LoudspeakerProductionTest { get; }
	    /// <summary>
	    /// Dc Level Sweep with DCX measurement
	    /// </summary>
	    IDcLevelDcxMeasurement DcLevelDcx { get; }
	    /// <summary>
	    /// Resistance Sweep with DCX Measurement
	    /// </summary>
	    IResistanceDcxMeasurement ResistanceDcx { get; }
	    /// <summary>
	    /// Jitter Frequency Sweep Measurement
	    /// </summary>
	    IJitterFrequencySweepMeasurement JitterFrequencySweep { get; }
	    /// <summary>
	    /// Jitter Level Sweep Measurement
	    /// </summary>
	    IJitterLevelSweepMeasurement JitterLevelSweep { get; }
	    /// <summary>
	    /// Level Ratio Measurement
	    /// </summary>
	    ILevelRatioMeasurement LevelRatio { get; }
	    /// <summary>
	    /// Sample rate measurement
	    /// </summary>
	    ISampleRateMeasurement SampleRate { get; }
	    /// <summary>
	    /// Acoustic TEDS Data Reading measurement
	    /// </summary>
	    ITedsDataMeasurement TedsData { get; }
	    /// <summary>
	    /// Signal Acquisition Measurement
	    /// </summary>
	    ISignalAcquisitionMeasurement SignalAcquisition { get; }
	    /// <summary>
	    /// DUT Delay Measurement
	    /// </summary>
	    IDutDelayMeasurement DutDelay { get; }
	    /// <summary>
	    /// Transfer Function Measurement
	    /// </summary>
	    ITransferFunctionMeasurement TransferFunction { get; }
	    /// <summary>
	    /// ANSI/S3.22-2003 Frequency Sweep Measurement
	    /// </summary>
	    IAnsiS322ImdFrequencySweepMeasurement AnsiS322ImdFrequencySweep { get; }
	    /// <summary>
	    /// IEC-60118-4 Frequency Sweep Measurement
	    /// </summary>
	    IIec60118ImdFrequencySweepMeasurement Iec60118ImdFrequencySweep { get; }

		/// <summary>
		/// Internal use only
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		IDelayCalibrationMeasurement DelayCalibration { get; }

		/// <summary>
		/// Internal use only
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		IDelayChirpCalibrationMeasurement DelayChirpCalibration { get; }

	}
	/// <summary>
	/// used to specify for arbitrary generator objects and set the wav files
	/// </summary>
	public interface IArbitraryGenerator : IGenerator, IWaveformGenerator {

		/// <summary>
		/// gets the wave file settings object
		/// </summary>
		IWaveformFileSettings WaveformFileSettings { get; }

		/// <summary>
		/// load in a wave file only.  This will unload any other files
		/// that may already be loaded in this object.  Call clear first to reset
		/// back to factory default settings.  This will perform a copy that
		/// is exact (without any headers in a wav file)
		/// </summary>
		void LoadWaveformFile(string fileName);
	    /// <summary>
	    /// Load in a wave file. If there is a wave file already loaded, you can specify whether to replace it or to
	    /// simply unload any other files that may already be loaded in this object. Call clear first to reset  back 
	    /// to factory default settings. This will perform a copy that is exact (without any headers in a wav file)
	    /// </summary>
	    void LoadWaveformFile(string fileName, bool replaceIfExists);

    }

    /// <summary>
    /// ASIO interface to access individual devices indexed in list of available devices.
    /// </summary>
    public interface IAsioDevice {
        /// <summary>
        /// Information on the current audio device
        /// </summary>
        IAsioDeviceInfo DeviceInfo { get; }
        /// <summary>
        /// Gets or sets the size of the audio buffer in samples
        /// </summary>
        int BufferSize { get; set; }
        /// <summary>
        /// Gets or sets the audio sampling rate in Hz.
        /// </summary>
        double SampleRate { get; set; }
        /// <summary>
        /// Determines if a desired sampling rate is compatible with the device and curretn clock source
        /// </summary>
        /// <param name="sampleRate">sampling rate in Hz</param>
        /// <returns>true if the sampling rate is compatible</returns>
        bool CanSampleRate(double sampleRate);
        /// <summary>
        /// Sets the clock source
        /// </summary>
        /// <param name="name">the name of the clock source as defined by IAsioDeviceInfo</param>
        void SetClockSource(string name);
        /// <summary>
        /// Gets the clock source
        /// </summary>
        /// <returns>the name of the clock source as defined by IAsioDeviceInfo</returns>
        IClockSourceInfo GetClockSource();
        /// <summary>
        /// Assign an input channel
        /// </summary>
        /// <param name="asioChannel">audio channel index</param>
        /// <param name="telvirixChannel">1..N where N is the number of analog input channels</param>
        void AssignInputChannel(int asioChannel, int telvirixChannel);
        /// <summary>
        /// Removes an input channel
        /// </summary>
        /// <param name="asioChannel">audio channel index to remove</param>
        void RemoveInputChannel(int asioChannel);
        /// <summary>
        /// Removes an output channel
        /// </summary>
        /// <param name="asioChannel">audio channel index of the output to remove</param>
        void RemoveOutputChannel(int asioChannel);
        /// <summary>
        /// Gets input channel assignment
        /// </summary>
        /// <param name="telvirixChannel">audio channel index</param>
        /// <returns>information about the input channel assigned to telvirixChannel, or null</returns>
        IChannelInfo GetInputChannelAssignment(int telvirixChannel);
        /// <summary>
        /// Sets output channel assignment
        /// </summary>
        /// <param name="asioChannel">audio device channel</param>
        /// <param name="telvirixChannel">analog output channel</param>
        void AssignOutputChannel(int asioChannel, int telvirixChannel);
        /// <summary>
        /// Gets output channel assignment
        /// </summary>
        /// <param name="telvirixChannel">analog output chanel</param>
        /// <returns>information about the output channel assigned to telvirixChannel or null</returns>
        IChannelInfo GetOutputChannelAssignment(int telvirixChannel);
        /// <summary>
        /// Gets or sets whether auto mapping is enabled
        /// </summary>
        bool AutoMap { get; set; }
        /// <summary>
        /// Gets or sets the scaling mode of the audio device for analog  output
        /// </summary>
        AsioScalingMode OutputScalingMode { get; set; }
        /// <summary>
        /// Gets the "slope" of the audio device output response
        /// </summary>
        IDoubleSetting AnalogOutputScalingFactor { get; }
        /// <summary>
        /// Gets or sets the scaling mode of the audio device for analog  input
        /// </summary>
        AsioScalingMode InputScalingMode { get; set; }
        /// <summary>
        /// Sets the "slope" of the audio device input response and assumes units of Volts / Unit
        /// </summary>
        /// <param name="index">index of the input channel configured with IAsioDevice.AssignInputChannel</param>
        /// <param name="scalingFactor">number of Volts per Unit</param>
        void SetAnalogInputScalingFactor(int index, double scalingFactor);
	    /// <summary>
        /// Sets the "slope" of the audio device input response in terms of Volts / Unit
        /// </summary>
        /// <param name="index">index of the input channel configured with IAsioDevice.AssignInputChannel</param>
        /// <param name="scalingFactor">valid non-zero value</param>
        /// <param name="unit">one of "Vpk", "Vrms", etc.</param>
        void SetAnalogInputScalingFactor(int index, double scalingFactor, string unit);
        /// <summary>
        /// Gets the value of the scaling factor in Volts per Unit
        /// </summary>
        /// <param name="index">index of the input channel configured with IAsioDevice.AssignInputChannel</param>
        double GetAnalogInputScalingFactor(int index);
        /// <summary>
        /// Gets the value of the scaling factor in the specified unit
        /// </summary>
        /// <param name="index">index of the input channel configured with IAsioDevice.AssignInputChannel</param>
        /// <param name="unit">one of the units from IAsioDevice.GetInputScalingFactorUnits</param>
        double GetAnalogInputScalingFactor(int index, string unit);
        /// <summary>
        /// Gets the analog input scaling factor unit
        /// </summary>
        /// <param name="index">index of the input channel configured with IAsioDevice.AssignInputChannel</param>
        string GetAnalogInputScalingFactorUnit(int index);
        /// <summary>
        /// Gets a list of available units for the analog input scaling factor
        /// </summary>
        /// <param name="index">index of the input channel configured with IAsioDevice.AssignInputChannel</param>
        string[] GetAnalogInputScalingFactorUnits(int index);
        /// <summary>
        /// Gets the number of available input channels
        /// This should always be two (2)
        /// </summary>
        int InputChannelCount { get; }
        /// <summary>
        /// Gets the number of available output channels
        /// This should always be two (2)
        /// </summary>
        int OutputChannelCount { get; }
        /// <summary>
        /// Gets or sets the output latency setting of the audio device
        /// </summary>
        int OutputLatency { get; set; }
        /// <summary>
        /// Gets or sets whether setting the latency is automatic or not
        /// </summary>
        bool OutputLatencyAuto { get; set; }
        /// <summary>
        /// Gets or sets the input latency setting of the audio device
        /// </summary>
        int InputLatency { get; set; }
        /// <summary>
        /// Gets or sets whether setting the latency is automatic or not
        /// </summary>
        bool InputLatencyAuto { get; set; }

		/// <summary>
		/// Gets the TEDS Cartridge Calibration collection for FenmeVio with the 'Calibrated microphone measurement' option.
		/// </summary>
		ITedsCalibration TedsCalibration { get; }

		/// <summary>
		/// Gets the TEDS VCTS System check collection for VCTS scheme of AP CalCheck Pro adapter.
		/// </summary>
		ITedsSysCheck TedsSysCheck { get; }
	}

    /// <summary>
    /// Information about a specific audio device
    /// </summary>
    public interface IAsioDeviceInfo {
        /// <summary>
        /// List of clock sources
        /// </summary>
        IClockSourceInfo[] ClockSources { get; }
        /// <summary>
        /// Gets the name given to the audio device by the Windows operating system
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Gets the driver name
        /// </summary>
        string DriverName { get; }
        /// <summary>
        /// Gets the ASIO specification version number. This two-byte short 
        /// integer should always be "2"for the ASIO standard used with audio 
        /// devices connected to TelviRix.
        /// </summary>
        int Version { get; }
        /// <summary>
        /// Gets the number of samples the audio device must be able to buffer at a time
        /// </summary>
        int Granularity { get; }
        /// <summary>
        /// Gets the driver-provided input latency in number of samples.
        /// This latency is in addition to what is reported by the audio device.
        /// </summary>
        int InputLatency { get; }
        /// <summary>
        /// Gets the driver-provided output latency in number of samples.
        /// This latency is in addition to what is reported by the audio device.
        /// </summary>
        int OutputLatency { get; }
        /// <summary>
        /// Gets the maximum size in samples of the audio device buffer. This
        /// number is used to configure aspects of TelviRix.
        /// </summary>
        int MaxBufferSize { get; }
        /// <summary>
        /// Gets the minimum size in samples of the audio device buffer. This
        /// number is used to configure aspects of TelviRix.
        /// </summary>
        int MinBufferSize { get; }
        /// <summary>
        /// Gets the driver-provided, optimum input/output buffer size in number
        /// of samples for TelviRix.
        /// </summary>
        int PreferredBufferSize { get; }

        /// <summary>
        /// List of available input channels
        /// </summary>
        IChannelInfo[] InputChannels { get; }
        /// <summary>
        /// List of available output channels
        /// </summary>
        IChannelInfo[] OutputChannels { get; }
    }

    /// <summary>
    /// ASIO interface with available devices identified via string names
    /// </summary>
    public interface IAsioSettings {
        /// <summary>
        /// Gets a list of available devices. The name of each device is 
        /// defined by the underlying driver and the platform. Use these 
        /// names to create an IAsioDevice.
        /// </summary>
        string[] Devices { get; }
        /// <summary>
        /// Gets the currently configured device
        /// </summary>
        IAsioDevice GetSelectedDevice();
        /// <summary>
        /// Sets the currently configured device
        /// </summary>
        /// <param name="deviceName">the name of the device</param>
        void SetSelectedDevice(string deviceName);
        /// <summary>
        /// Gets whether the current audio device is connected
        /// </summary>
        bool IsConnected { get; }
        /// <summary>
        /// Connects the current audio device
        /// </summary>
        void Connect();
        /// <summary>
        /// Resets the current audio device connection.
        /// </summary>
        void Reset();
        /// <summary>
        /// Gets or sets whether the output from TelviRix is dithered.
        /// </summary>
        bool DitherOutput { get; set; }
        /// <summary>
        /// Gets the TelviRix LoopBack device setting.
        /// Use this interface to configure and make routing 
        /// specific to the LoopBack device.
        /// </summary>
        IAPxLoopbackAsioDevice LoopbackDeviceSettings { get; }
    }

    /// <summary>
    /// Controls how one or more input channels can be heard via headphones or speakers on the same PC as the TelviRix
    /// <remarks>You can toggle between synchronized and unsynchronized applications of the audio signal, to determine whether the
    /// signal source causes a delay. For digital measurements such as SPDIF, it is very beneficial to know that the signal is synchronized
    /// so that you know that the digital input is being driven correctly.</remarks>
    /// </summary>
    public interface IAudibleSignalMonitor {
        /// <summary>
        /// When set to TelviRixInputSelection.AnalogIn, the Audible Monitor taps and routes the signal from the TelviRix Analog Input  interface on the unit's rear panel to a Microsoft Windows Sound Mapper device.
        ///  When set to TelviRixInputSelection.DigitalIn, the Audible Monitor taps and routes the signal from the TelviRix Digital Input interface to the  Windows Sound Mapper device.
        /// </summary>
        TelviRixInputSelection InputSelection { get; set; }

        /// <summary>
        /// When Enabled, the Audible Monitor routes the selected input signal to the Microsoft Windows default sound output device. When False, the Audible Monitor is disabled.
        /// </summary>
        Boolean Enabled { get; set; }

        /// <summary>
        /// Gain applied to audible signal monitor (None, 6dB, 12dB, and 24dB).
        /// </summary>
        AudibleMonitorGain Gain { get; set; }

        /// <summary>
        /// Signal type monitored (Input and Residual)
        /// </summary>
        AudibleMonitorSignalType SignalType { get; set; }

        /// <summary>
        /// Gets the define mix setting of the specified analog input channel
        /// </summary>
        AudibleMonitorChannelMix GetChannelMix(InputChannelIndex ch);
        
        /// <summary>
        /// Gets the define mix setting of the specified analog input channel
        /// </summary>
        AudibleMonitorChannelMix GetChannelMix(Int32 ch);

        /// <summary>
        /// Sets the define mix setting of the specified analog input channel
        /// </summary>
        void SetChannelMix(InputChannelIndex ch, AudibleMonitorChannelMix mapping);

        /// <summary>
        /// Sets the define mix setting of the specified analog input channel
        /// </summary>
        void SetChannelMix(Int32 ch, AudibleMonitorChannelMix mapping);

        /// <summary>
        /// Specifies the Analog Input Channel(s) selected as the source of the audible monitor when
        /// using a harmonic distortion analyzer
        ///	</summary>
        [Obsolete("This property is obsolete.  Use the SetChannelMix function instead", true)]
        [ObsoleteInVersion("4.0")]
        InputChannelIndex ThdNResidualChannel { get; set; }
    }
    /// <summary>
    /// object to get and set the file settings
    /// </summary>
    public interface IAudioFileSettings {
        /// <summary>
        /// Gets the generator <see cref="IDoubleSetting"/> to set the Sample Rate ( Hz ).
        /// </summary>
        IDoubleSetting SampleRate { get; }
        /// <summary>
        /// Gets or sets the Channel Count. Valid values are 1 or 2.
        /// </summary>
        Int32 ChannelCount { get; set; }
    }

    /// <summary>
    /// object to get and set the aux control behavior
    /// </summary>
    public interface IAuxControl {
        /// <summary>
        /// Get the state of a specific aux control bit value
        /// </summary>
        AuxControlState GetState(AuxControlBit bit);
        /// <summary>
        /// Get the state of a specific aux control bit value
        /// </summary>
        AuxControlState GetState(Int32 bit);
        /// <summary>
        /// Sets the state of the auxiliary control bit for relay box interface.
        /// </summary>
        void SetState(AuxControlBit bit, AuxControlState state);
        /// <summary>
        /// Sets the state of the auxiliary control bit for relay box interface.
        /// </summary>
        void SetState(Int32 bit, AuxControlState state);
        /// <summary>
        /// sets the byte value of the aux control from 0-255
        /// </summary>
        Byte ByteValue { get; set; }
        /// <summary>
        /// resets the aux control when the control is used to communicate with an external device.
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// The Auxiliary Control Monitor
    /// </summary>
    public interface IAuxControlMonitor : ISignalMonitorWindow {
        /// <summary>
        /// Gets or sets the value of the eight AUX Control Output pins.
        /// </summary>
        Byte AuxControlOutputValue { get; set; }

        /// <summary>
        /// Gets the desired state of the specified Aux Control output pin (bit number, 0-7). If True, the pins state is set high. If False, the pin state is set low.
        /// </summary> 
        Boolean GetOutputPinState(Byte pin);

        /// <summary>
        /// Sets the desired state of the specified Aux Control output pin (bit number, 0-7). If True, the state is set high. If False, the state is set low.
        /// </summary> 
        void SetOutputPinState(Byte pin, Boolean pinState);

        /// <summary>
        /// Gets the value of the eight AUX Control Input pins.
        /// </summary>
        Byte AuxControlInputValue { get; }
    }

    /// <summary>
    /// Sequence Action Steps to Set Absolute Volume of AVRCP Target to a specified value.
    /// </summary>
    public interface IAvrcpSetAbsoluteVolumeStep : ISequenceStep {
        /// <summary>
        /// Gets or sets the AVRCP Set Absolute Volume Step Enabled state.
        /// </summary>
        Boolean Enabled { get; set; }
        /// <summary>
        /// Gets or sets the desired AVRCP Set Absolute Volume
        /// </summary>
        Int32 AbsoluteVolume { get; set; }
    }
    /// <summary>
    /// Collection of Sequence Action Steps to Set Absolute Volume of AVRCP Target to a specified value
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("APICodeGenerator", "1.0.0.0")]
    public interface IAvrcpSetAbsoluteVolumeStepCollection : IEnumerable
    {
        /// <summary>Gets the number of collected AVRCP Set Absolute Volume Steps.</summary>
        Int32 Count { get; }
        /// <summary>In instances where the index cannot be determined or to iterate through the collection the index operator can be used.</summary>
        IAvrcpSetAbsoluteVolumeStep this[Int32 index] { get; }
        /// <summary>Adds a new AVRCP Set Absolute Volume Steps to the collection.<p>Omit all parameters to use default values.</p></summary>
        IAvrcpSetAbsoluteVolumeStep Add();
    }
    /// <summary>
    /// Bandpass Frequency Sweep Measurement
    /// </summary>
    public interface IBandpassFrequencySweepMeasurement : ISteppedFrequencySweepMeasurementBase {
        /// <summary>
        /// Bandpass Frequency Sweep Level Measurement Graph Window Settings
        /// </summary>
        IXYGraph Level { get; }
        /// <summary>
        /// Bandpass Frequency Sweep Gain Measurement Graph Window Settings
        /// </summary>
        IXYGraph Gain { get; }
        /// <summary>
        /// Bandpass Frequency Sweep Relative Level Measurement Graph Window Settings
        /// </summary>
        IRelativeLevelXYGraph RelativeLevel { get; }
        /// <summary>
        /// Bandpass Frequency Sweep Deviation Measurement Graph Window Settings
        /// </summary>
        IDeviationMeterGraph Deviation { get; }
        /// <summary>
        /// Specifies the shape of the selectivity curve. This can be none, slow, normal, and fast.
        /// </summary>
        BandpassSweepSelectivityType Selectivity { get; set; }
        /// <summary>
        /// Determines when the software continue to next frequency point.
        /// </summary>
        IBandpassFrequencySweepSettlingParametersCollection Settling { get; }
        /// <summary>
        /// Gets the Apprak Level Measurement Graph Window Settings
        /// </summary>
        IXYGraph PeakLevel { get; }
        /// <summary>
        /// Gets the Average Avek Level Measurement Graph Window Settings
        /// </summary>
        IXYGraph AvergeJitterLevel { get; }
    }
    /// <summary>
    /// Bandpass Frequency Sweep Settlig Thresholds
    /// </summary>
    public interface IBandpassFrequencySweepSettlingParametersCollection
    {
        /// <summary>
        /// Level Measurement Settling parameters
        /// </summary>
        ISettlingParameters Level { get; }
    }
    /// <summary>
    /// Bandpass Level Measurement
    /// </summary>
    public interface IBandpassLevelMeasurement : IMeasurement {
        /// <summary>
        /// Analog Input Ranges and Reference parameters.
        /// </summary>
        IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>
        /// Generator interface for the Bandpass Level Measurement.
        /// </summary>
        IBandpassGenerator Generator { get; }
        /// <summary>
        /// Level Measurement Object
        /// </summary>
        IBandpassSettlingParametersCollection Settling { get; }
        /// <summary>
        /// Level Measurement Graph Window Settings
        /// </summary>
        IMeterGraph Level { get; }
        /// <summary>
        /// Selectivity of the analog input low-pass and high-pass filters
        /// </summary>
        BandpassSelectivityType Selectivity { get; set; }
        /// <summary>
        /// Filter Tuning Mode.
        /// </summary>
        FilterTuningType FilterTuningMode { get; set; }
        /// <summary>
        /// Lower frequency boundary of the bandpass measurement filter when the <see cref="FilterTuningMode"/> is <see cref="FilterTuningType.RectangularBand">filter tuning mode</see> is set to a RectangularBand.
        /// </summary>
        IDoubleSetting RectangularBandMinFrequency { get; }
        /// <summary>
        /// Upper frequency boundary of the bandpass measurement filter when the <see cref="FilterTuningMode"/> is <see cref="FilterTuningType.RectangularBand">filter tuning mode</see> is set to a RectangularBand.
        /// </summary>
        IDoubleSetting RectangularBandMaxFrequency { get; }
        /// <summary>
        /// Specifies the reference frequency when the band pass filter is tuned with the generator, i.e., when the "Filter Tuning Mode" is set to "Fixed to Generator Tuning Only".
        /// </summary>
        IDoubleSetting FixedTuningFrequency { get; }
        /// <summary>
        /// Level Measurement Graph Window Peak Value Setting
        /// </summary>
        IMeterGraph PeakLevel { get; }
        /// <summary>
        /// Level Measurement Graph Window Average Value Setting
        /// </summary>
        IMeterGraph AvergeJitterLevel { get; }
    }
    /// <summary>
    /// Bandpass Level Sweep Measurement
    /// </summary>
    public interface IBandpassLevelSweepMeasurement : ISteppedSweepMeasurement {
        /// <summary>
        /// Tone Generator parameters
        /// </summary>
        ISteppedLevelSweepGenerator Generator { get; }
        /// <summary>
        /// Bandpass Level Sweep Output Level Measurement Graph Window Settings
        /// </summary>
        IXYGraph Level { get; }
        /// <summary>
        /// Bandpass Level Sweep Gain Measurement Graph Window Settings
        /// </summary>
        IXYGraph Gain { get; }
        /// <summary>
        /// Bandpass Level Sweep Linearity Measurement Graph Window Settings
        /// </summary>
        ILinearityXYGraph Linearity { get; }
        /// <summary>
        /// Specifies the selectivity of the analog input Low-Pass and High-Pass Filters.
        /// </summary>
        BandpassSelectivityType Selectivity { get; set; }
        /// <summary>
        /// The rectangular band has a min value and a max value which can be adjusted. This element returns the min value.
        /// </summary>
        IDoubleSetting RectangularBandMinFrequency { get; }
        /// <summary>
        /// The rectangular band has a min value and a max value which can be adjusted. This element returns the max value.
        /// </summary>
        IDoubleSetting RectangularBandMaxFrequency { get; }
        /// <summary>
        /// Determines when the software continue to next frequency point.
        /// </summary>
        IBandpassLevelSweepSettlingParametersCollection Settling { get; }
        /// <summary>
        /// Filter Tuning Mode.
        /// </summary>
        FilterTuningType FilterTuningMode { get; set; }
        /// <summary>
        /// Specifies the reference frequency when the band pass filter is tuned with the generator, i.e., when the "Filter Tuning Mode" is set to "Fixed to Generator Tuning Only".
        /// </summary>
        IDoubleSetting FixedTuningFrequency { get; }
        /// <summary>
        /// Gets the Apprak Level Measurement Graph Window Settings
        /// </summary>
        IXYGraph PeakLevel { get; }
        /// <summary>
        /// Gets the Average Avek Level Measurement Graph Window Settings
        /// </summary>
        IXYGraph AvergeJitterLevel { get; }

    }
    /// <summary>
    /// Bandpass Level Sweep Settlig Thresholds
    /// </summary>
    public interface IBandpassLevelSweepSettlingParametersCollection
    {
        /// <summary>
        /// Level Measurement Settling parameters
        /// </summary>
        ISettlingParameters Level { get; }
    }
    /// <summary>
    /// Bandpass Settlig Thresholds
    /// </summary>
    public interface IBandpassSettlingParametersCollection
    {
        /// <summary>
        /// Level Measurement Settling parameters
        /// </summary>
        ISettlingParameters Level { get; }
    }
    /// <summary>
    /// common base interface to setting classes
    /// </summary>
    public interface IBaseSetting
    {
        /// <summary>
        /// event is fired when the text changed
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        event EventHandler TextChanged;
        /// <summary>
        /// event fired on the value changed
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        event EventHandler ValueChanged;
        /// <summary>
        /// get the Values collection for the enumerated list or null
        /// </summary>
        String[] Values { get; }
        /// <summary>
        /// get the active state of the enumerated element.  Some elements are inactive
        /// based on the state of other enumerated values.  In this case the active state is false
        /// and is read only.
        /// </summary>
        Boolean Active { get;  }
        /// <summary>
        /// get the enabled state
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        Boolean IsEnabled { get; }
        /// <summary>
        /// event fired on an active change
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        event EventHandler ActiveChanged;

    }

}
