using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Transfer function settings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class TransferFunctionSettings
    {
        /// <summary>
        /// Wraps a settings object; every member forwards straight to it, with no caching or
        /// validation in this wrapper.
        /// </summary>
        internal ITransferFunctionSettings Instance { get; private set; }

        /// <summary>
        /// The instance is kept as given and never replaced for the life of this wrapper.
        /// </summary>
        internal TransferFunctionSettings(ITransferFunctionSettings instance)
        {
            Instance = instance;
        }


        /// <summary>
        /// Set the FFT Order, or number of captured points, in the FFT computation.
        /// </summary>
        public FFTLength FFTLength
        {
            // The FFT length also sets FrequencyResolution and AcquisitionLength, so read those
            // again after changing it.
            get { return (FFTLength)Instance.FFTLength; }
            set { Instance.FFTLength = (DalleVex.API.FFTLength)value; }
        }

        /// <summary>
        /// Set the number of captures used to calculate the average.
        /// </summary>
        public int Averages
        {
            get { return Instance.Averages; }
            set { Instance.Averages = value; }
        }

        /// <summary>
        /// Set the percent overlap of captures used to compute averages.
        /// When the mode is set to something other than average (peak, vector) no averaging occurs. 
        /// </summary>
        public TransferFunctionOverlapPercent OverlapPercent
        {
            // Per the doc comment, overlap only matters when the calculation mode averages.
            get { return (TransferFunctionOverlapPercent)Instance.OverlapPercent; }
            set { Instance.OverlapPercent = (DalleVex.API.TransferFunctionOverlapPercent)value; }
        }

        /// <summary>
        /// Sets which window used in the FFT computation. 
        /// </summary>
        public WindowType WindowType
        {
            get { return (WindowType)Instance.WindowType; }
            set { Instance.WindowType = (DalleVex.API.WindowType)value; }
        }

        /// <summary>
        /// When Match is not set to Disabled, this property determines which measurement channel, A or B, will be used as the reference point for determining capture start.
        /// </summary>
        public InputChannelIndex MatchChannel
        {
            get { return (InputChannelIndex)Instance.MatchChannel; }
            set { Instance.MatchChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// When Match is not set to Disabled, this property determines which measurement input, Analog Unbalanced, Digital, Analog Balanced, Optical, will be used as the reference point for determining capture start.
        /// </summary>
        public TelviRixInputSelection MatchInput
        {
            get { return (TelviRixInputSelection)Instance.MatchInput; }
            set { Instance.MatchInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Sets the tolerance to which stimulus signal is matched with acquired signal. Use higher confidence levels when noise is a factor.
        /// </summary>
        public TransferFunctionSignalMatchConfidence Match
        {
            // When Match is Disabled, MatchChannel and MatchInput have no effect.
            get { return (TransferFunctionSignalMatchConfidence)Instance.Match; }
            set { Instance.Match = (DalleVex.API.TransferFunctionSignalMatchConfidence)value; }
        }

        /// <summary>
        /// Sets the time in which a signal match must be found before an automatic timeout occurs.
        /// </summary>
        public double MatchTimeout
        {
            get { return Instance.MatchTimeout; }
            set { Instance.MatchTimeout = value; }
        }

        /// <summary>
        /// When Match is set to level, this property sets the trigger input as downward or upward. When Match is set to
        /// crosstalk, this property determines the capture trigger type used to accommodate the test devices across a wide variety of options.
        /// For information on which triggers are supported, see the FenmeVio User Guide. 
        /// </summary>
        public TransferFunctionTriggerType Trigger
        {
            // The meaning of this setting depends on the Match mode (level or crosstalk).
            get { return (TransferFunctionTriggerType)Instance.Trigger; }
            set { Instance.Trigger = (DalleVex.API.TransferFunctionTriggerType)value; }
        }

        /// <summary>
        /// In order to set the trigger input, or when Match is set to level, this property determines which measurement input, Analog Unbalanced, Digital, Analog Balanced, or Optical, will be used.
        /// </summary>
        public TelviRixInputSelection TriggerInput
        {
            get { return (TelviRixInputSelection)Instance.TriggerInput; }
            set { Instance.TriggerInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// Sets the trigger threshold in Volts.
        /// </summary>
        public DoubleSetting TriggerLevel
        {
            // A new wrapper each time; the threshold itself is set through the returned
            // DoubleSetting.
            get { return new DoubleSetting(Instance.TriggerLevel); }
        }

        /// <summary>
        /// When Match is set to level, this property sets the trigger input as downward or upward. 
        /// This is the same setting as FrequencyResponse.MatchLevelTriggerSlope
        /// </summary>
        public LevelSlopeType LevelTriggerSlope
        {
            // Shares one stored value with FrequencyResponse.MatchLevelTriggerSlope.
            get { return (LevelSlopeType)Instance.LevelTriggerSlope; }
            set { Instance.LevelTriggerSlope = (DalleVex.API.LevelSlopeType)value; }
        }

        /// <summary>
        /// When Match is set to level, this property determines which measurement channel, A or B, will be used as the reference point for determining capture start.
        /// </summary>
        public InputChannelIndex TriggerChannel
        {
            get { return (InputChannelIndex)Instance.TriggerChannel; }
            set { Instance.TriggerChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Sets the trigger timeout time in seconds. This is the same setting as FrequencyResponse.MatchLevelTimeout.
        /// </summary>
        public double TriggerTimeout
        {
            get { return Instance.TriggerTimeout; }
            // In seconds; shares one stored value with FrequencyResponse.MatchLevelTimeout.
            set { Instance.TriggerTimeout = value; }
        }

        /// <summary>
        /// Determines how frequency response is calculated.
        /// </summary>
        public TransferFunctionCalculationMode CalculationMode
        {
            get { return (TransferFunctionCalculationMode)Instance.CalculationMode; }
            set { Instance.CalculationMode = (DalleVex.API.TransferFunctionCalculationMode)value; }
        }

        /// <summary>
        /// Determines the type of reference signal used to compare what is sent to the
        /// device under test with the signal that is received by the analyzer.
        /// </summary>
        public string ReferenceType
        {
            get { return Instance.ReferenceType; }
            // Should be one of the strings in ReferenceTypes.
            set { Instance.ReferenceType = value; }
        }

        /// <summary>
        /// Returns a set of strings that describe the various types documented by ReferenceType.
        /// </summary>
        public string[] ReferenceTypes
        {
            get { return Instance.ReferenceTypes; }
        }

        /// <summary>
        /// Returns an array of strings that correspond to the selected reference type.  The strings 
        /// enumerate the available reference waveforms.  This can be used in conjunction with ReferenceWaveformIndex
        /// to control which reference waveform is in use, if Generator Reference is selected as the ReferenceType.
        /// Multi-channel waveforms can be used if available with ReferenceChannelIndex being used to control which channel is selected.
        /// Ref File waveforms will not list, relying instead on the ReferenceFileName property.
        /// </summary>
        public string[] ReferenceWaveforms
        {
            // Depends on the current ReferenceType; reference-file waveforms are not listed here.
            get { return Instance.ReferenceWaveforms; }
        }

        /// <summary>
        /// Determines which channel of the generator output should be used as a reference waveform.
        /// Only used when the ReferenceType property is set to "Generator Reference."
        /// </summary>
        public OutputChannelIndex GeneratorReferenceChannel
        {
            get { return (OutputChannelIndex)Instance.GeneratorReferenceChannel; }
            // Ignored unless ReferenceType is "Generator Reference".
            set { Instance.GeneratorReferenceChannel = (DalleVex.API.OutputChannelIndex)value; }
        }

        /// <summary>
        /// This is the same setting as FrequencyResponse.ReferenceInputChannelIndex
        /// Sets the reference input channel.
        /// </summary>
        public InputChannelIndex ReferenceInputChannel
        {
            get { return (InputChannelIndex)Instance.ReferenceInputChannel; }
            set { Instance.ReferenceInputChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Sets the reference input channel. This is the same setting as FrequencyResponse.ReferenceInput.
        /// </summary>
        public TelviRixInputSelection ReferenceInput
        {
            get { return (TelviRixInputSelection)Instance.ReferenceInput; }
            set { Instance.ReferenceInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// This setting controls how the frequency response is determined to be causal.
        /// If no time align is desired, <b>TransferFunctionTimeAlignType.Disabled</b> should be used. If <b>TransferFunctionTimeAlignType.Auto</b> is
        /// used, then the frequency response will be adjusted to be causal by compensating for the time delay between
        /// the reference waveform and acquired waveform. If <b>TransferFunctionTimeAlignType.Manual</b> is
        /// used, then requirement to be causal will be based on the value of the DistanceSpeedPercent property. Please
        /// see the User's Guide for a more thorough description of FRF handling.
        /// </summary>
        public TransferFunctionTimeAlignType TimeAlign
        {
            get { return (TransferFunctionTimeAlignType)Instance.TimeAlign; }
            // Auto uses TimeAlignChannel and TimeAlignInput; Manual uses DistanceSpeedPercent.
            set { Instance.TimeAlign = (DalleVex.API.TransferFunctionTimeAlignType)value; }
        }

        /// <summary>
        /// Sets which measurement channel, A or B, will be used as the reference point for determining capture delay when TimeAlign is set to Auto.
        /// </summary>
        public InputChannelIndex TimeAlignChannel
        {
            get { return (InputChannelIndex)Instance.TimeAlignChannel; }
            set { Instance.TimeAlignChannel = (DalleVex.API.InputChannelIndex)value; }
        }

        /// <summary>
        /// Sets which measurement input, Analog Unbalanced, Digital, Analog Balanced, or Optical, will be used as the reference point for determining capture
        /// delay when TimeAlign is set to Auto.
        /// </summary>
        public TelviRixInputSelection TimeAlignInput
        {
            get { return (TelviRixInputSelection)Instance.TimeAlignInput; }
            set { Instance.TimeAlignInput = (DalleVex.API.TelviRixInputSelection)value; }
        }

        /// <summary>
        /// The file saving settings.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(Instance.SaveToFileSettings); }
        }

        /// <summary>
        /// The file saving settings for impulse response.
        /// </summary>
        public SaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings
        {
            get { return new SaveAcquisitionToFileSettings(Instance.SaveImpulseResponseToFileSettings); }
        }

        /// <summary>
        /// Returns the frequency resolution in Hz for calculations using the current FFT length setting, 
        /// assuming no interpolation of the transfer function is done and the Sample Rate setting has not changed.
        /// </summary>
        public double FrequencyResolution
        {
            // Valid for the current FFT length and an unchanged sample rate.
            get { return Instance.FrequencyResolution; }
        }

        /// <summary>
        /// Returns the length of the acquired data in seconds for calculations using the current FFT length setting, assuming
        /// the Sample Rate setting has not changed.
        /// </summary>
        public double AcquisitionLength
        {
            get { return Instance.AcquisitionLength; }
        }

        /// <summary>
        /// Load a reference file to be used as a reference in calculating the transfer function.
        /// </summary>
        /// <param name="fileName">The reference file to load.</param>
        /// <param name="replaceIfExists">Determines whether an error is thrown or the file is replaced if it already exists within the project.</param>
        public void LoadReferenceWaveformFile(string fileName, bool replaceIfExists)
        {
            // replaceIfExists decides whether an existing file of the same name in the project is
            // replaced or an error is raised.
            Instance.LoadReferenceWaveformFile(fileName, replaceIfExists);
        }
    }
}
