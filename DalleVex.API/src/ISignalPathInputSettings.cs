#region UsedNamespaces
using System;
using System.CodeDom.Compiler;
using System.Windows.Forms;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISignalPathInputSettings
    /// <summary>Interface that represent the settings for the input of a signal path.</summary>
    public interface ISignalPathInputSettings : ISignalPathMeasurandSettings
    {
        /// <summary>Gets the input of this signal path.</summary>
        TelviRixInputSelection Input { get; }
        /// <summary>Gets whether the input is applicable given the current measure setting.</summary>
        bool IsApplicable { get; }
        /// <summary>Gets the name of an input channel.</summary>
        [Obsolete("This property is obsolete. Use ISignalPathMeasurandSettings.Channels instead.", true)]
        [ObsoleteInVersion("7.1")]
        string GetInputChannelName(int channel);
        /// <summary>Sets the name of an input channel.</summary>
        [Obsolete("This property is obsolete. Use ISignalPathMeasurandSettings.Channels instead", true)]
        [ObsoleteInVersion("7.1")]
        void SetInputChannelName(int channel, string name);
        /// <summary>An interface which represents the analog connector properties for this input.</summary>
        IInputConnector InputConnector { get; }
        /// <summary>Sets which highpass filter to apply.</summary>
        [TestIndividually(ValueTests.VALUE_IN_LIST_ERR, ValueTests.NONE)]
        HighpassFilterMode HighpassFilter { get; set; }
        /// <summary>Gets or sets the highpass filter frequency.</summary>
        double HighpassFilterFrequency { get; set; }
        /// <summary>Sets which analog lowpass filter to apply.</summary>
        LowpassFilterModeAnalog LowpassFilterAnalog { get; set; }
        /// <summary>Gets or sets the analog lowpass filter frequency.</summary>
        double LowpassFilterFrequencyAnalog { get; set; }
        /// <summary>Sets the analog bandwidth of the ADC</summary>
        AdcBandwidth LowpassFilterAnalogBandwidth { get; set; }        
        /// <summary>Sets which digital lowpass filter to apply.</summary>
        LowpassFilterModeDigital LowpassFilterDigital { get; set; }
        /// <summary>Gets or sets the digital lowpass filter frequency.</summary>
        double LowpassFilterFrequencyDigital { get; set; }
        /// <summary>Sets which type of weighting filter to apply.</summary>
        SignalPathWeightingFilterType WeightingFilter { get; set; }
        /// <summary>The number of channels for this input.</summary>
        int InputChannelCount { get; }
        /// <summary>Sets whether the input is acoustic or not.</summary>
        [Obsolete("This property is obsolete. Use Measure instead", true)]
        [ObsoleteInVersion("7.1")]
        bool AcousticInput { get; set; }
        /// <summary>Gets an interface to access the Analog Input Settings module.</summary>
        IInputEqSettingsCollection InputEqChannels { get; }
    }
    #endregion
}
