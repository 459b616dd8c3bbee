using System;

namespace DalleVex.API
{
    /// <summary>
    /// Transfer function settings.
    /// </summary>
    public interface ITransferFunctionSettings
    {
        /// <summary>
        /// FFT length.
        /// </summary>
        FFTLength FFTLength
        {
            get;
            // Longer FFTs change FrequencyResolution and AcquisitionLength, which are read-only
            // and derived.
            set;
        }

        /// <summary>
        /// Number of averages.
        /// </summary>
        int Averages
        {
            get;
            // A plain int; its range is not enforced by this interface.
            set;
        }

        /// <summary>
        /// Overlap percentage.
        /// </summary>
        TransferFunctionOverlapPercent OverlapPercent
        {
            get;
            // Overlap and Averages together set how much data is acquired.
            set;
        }

        /// <summary>
        /// Window type.
        /// </summary>
        WindowType WindowType
        {
            get;
            set;
        }

        /// <summary>
        /// Signal match channel.
        /// </summary>
        InputChannelIndex MatchChannel
        {
            get;
            // MatchChannel and MatchInput together name the signal used for signal matching.
            set;
        }

        /// <summary>
        /// Signal match input.
        /// </summary>
        TelviRixInputSelection MatchInput
        {
            get;
            set;
        }

        /// <summary>
        /// Signal match confidence.
        /// </summary>
        TransferFunctionSignalMatchConfidence Match
        {
            get;
            // Signal matching has its own timeout, separate from TriggerTimeout.
            set;
        }

        /// <summary>
        /// Signal match timeout.
        /// </summary>
        double MatchTimeout
        {
            get;
            // A plain double; the unit is not stated by this interface.
            set;
        }

        /// <summary>
        /// Trigger type.
        /// </summary>
        TransferFunctionTriggerType Trigger
        {
            get;
            // Trigger type decides whether TriggerLevel, LevelTriggerSlope and TriggerChannel are
            // used.
            set;
        }

        /// <summary>
        /// Trigger input.
        /// </summary>
        TelviRixInputSelection TriggerInput
        {
            get;
            set;
        }

        /// <summary>
        /// Setting for trigger threshold level.
        /// </summary>
        IDoubleSetting TriggerLevel
        {
            // Read-only reference; the level is changed through the returned setting.
            get;
        }

        /// <summary>
        /// Setting for trigger slope.
        /// </summary>
        LevelSlopeType LevelTriggerSlope
        {
            get;
            set;
        }

        /// <summary>
        /// Trigger channel.
        /// </summary>
        InputChannelIndex TriggerChannel
        {
            get;
            set;
        }

        /// <summary>
        /// Trigger timeout.
        /// </summary>
        double TriggerTimeout
        {
            get;
            // Kept separate from MatchTimeout.
            set;
        }

        /// <summary>
        /// Calculation mode.
        /// </summary>
        TransferFunctionCalculationMode CalculationMode
        {
            get;
            // Decides how the reference below is used in the calculation.
            set;
        }

        /// <summary>
        /// Reference type.
        /// </summary>
        string ReferenceType
        {
            get;
            // A string rather than an enum; valid values are listed in ReferenceTypes.
            set;
        }

        /// <summary>
        /// Array of available reference types.
        /// </summary>
        string[] ReferenceTypes
        {
            // The valid choices for ReferenceType.
            get;
        }

        /// <summary>
        /// Array of available reference waveforms.
        /// </summary>
        string[] ReferenceWaveforms
        {
            // Names available after loading files with LoadReferenceWaveformFile.
            get;
        }

        /// <summary>
        /// Generator reference channel.
        /// </summary>
        OutputChannelIndex GeneratorReferenceChannel
        {
            get;
            // An output channel, unlike the input channels used by the other reference settings.
            set;
        }

        /// <summary>
        /// Loads a reference waveform file.
        /// </summary>
        /// <param name="fileName">Name of the waveform file.</param>
        /// <param name="replaceIfExists">Replaces the waveform if it already exists.</param>
        void LoadReferenceWaveformFile(string fileName, bool replaceIfExists = false);

        /// <summary>
        /// Reference input channel.
        /// </summary>
        InputChannelIndex ReferenceInputChannel
        {
            get;
            // ReferenceInputChannel and ReferenceInput together select a measured reference.
            set;
        }

        /// <summary>
        /// Reference input.
        /// </summary>
        TelviRixInputSelection ReferenceInput
        {
            get;
            set;
        }

        /// <summary>
        /// Time align type.
        /// </summary>
        TransferFunctionTimeAlignType TimeAlign
        {
            get;
            // TimeAlignChannel and TimeAlignInput name the signal used for alignment.
            set;
        }

        /// <summary>
        /// Time align channel.
        /// </summary>
        InputChannelIndex TimeAlignChannel
        {
            get;
            set;
        }

        /// <summary>
        /// Time align input.
        /// </summary>
        TelviRixInputSelection TimeAlignInput
        {
            get;
            set;
        }

        /// <summary>
        /// Save acquisition to file setting.
        /// </summary>
        ISaveAcquisitionToFileSettings SaveToFileSettings
        {
            // Acquisition and impulse response have separate save-to-file settings.
            get;
        }

        /// <summary>
        /// Save impulse response to file setting.
        /// </summary>
        ISaveAcquisitionToFileSettings SaveImpulseResponseToFileSettings
        {
            get;
        }

        /// <summary>
        /// Frequency resolution.
        /// </summary>
        double FrequencyResolution
        {
            // Read-only: derived from other settings such as FFTLength.
            get;
        }

        /// <summary>
        /// Acquisition length.
        /// </summary>
        double AcquisitionLength
        {
            // Read-only: derived from other settings, so it changes when they change.
            get;
        }
    }
}
