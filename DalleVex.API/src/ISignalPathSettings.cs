#region UsedNamespaces
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.API.Attributes;
using PRINENO.DataRecording.API;
#endregion
namespace DalleVex.API
{
    #region Interface - ISignalPathSettings
    /// <summary>Interface that represent the settings for a signal path.</summary>
    public interface ISignalPathSettings : ISignalPathInputSettings, ISignalPathMeasurandSettings
    {
        /// <summary>
        /// An interface which represents the output connector properties for this signal path.
        /// </summary>
        IOutputConnector OutputConnector { get; }

        /// <summary>An interface which represents the Digital Output Configuration settings.</summary>
        ISpdifDigitalOutputSettings DigitalOutput { get; }

        /// <summary>An interface to the Digital Input Configuration Settings.</summary>
        IDigitalInputSettings DigitalInput { get; }

        /// <summary>
        /// Sets the bandwidth for signal path analog filters.
        /// </summary>
        [Obsolete("This property is obsolete.  Use LowpassFilterAnalog or LowpassFilterDigital instead", true)]
        [ObsoleteInVersion("4.0")]
        InputBandwidthType MaximumBandwidth { get; set; }

        /// <summary>
        /// Sets whether this input is looped back to the output on the TelviRix module.
        /// </summary>
        [TestLimit(false, true, false)]
        bool Loopback { get; set; }

        /// <summary>
        /// Sets whether the signal path will be DC coupled.
        /// </summary>
        [Obsolete("This property is obsolete.  Use HighpassFilter instead", true)]
        [ObsoleteInVersion("4.0")]
        bool DCCoupled { get; set; }

        /// <summary>
        /// Sets whether one of the external output switchers is used to route the signal from the
        /// TelviRix to the DUT.
        /// </summary>
        [TestIndividually(ValueTests.UNKNOWN_ERR, ValueTests.NONE)]
        bool UseOutputSwitcher { get; set; }

        /// <summary>
        /// Sets whether one of the external input switchers is used to route the signal from the
        /// DUT to the TelviRix.
        /// </summary>
        bool UseInputSwitcher { get; set; }

        /// <summary>
        /// An interface which represents all of the possible output switcher configurations.
        /// </summary>
        IOutputSwitcherConfigurationCollection OutputSwitcherConfiguration { get; }

        /// <summary>
        /// An interface which represents all of the possible input switcher configurations.
        /// </summary>
        IInputSwitcherConfigurationCollection InputSwitcherConfiguration { get; }

        /// <summary>Gets an interface to access the Hdmi Output Settings module.</summary>
        IHdmiOutputSettings HdmiOutput { get; }

        /// <summary>Gets an interface to access the Hdmi ARC Output Settings module.</summary>
        IHdmiArcOutputSettings HdmiArcOutput { get; }

        /// <summary>Gets an interface to access the Hdmi Input Settings module.</summary>
        IHdmiInputSettings HdmiInput { get; }

        /// <summary>Gets an interface to access the Hdmi ARC Input Settings module.</summary>
        IHdmiArcInputSettings HdmiArcInput { get; }

        /// <summary>Gets an interface to access the Hdmi 2.0b Output Settings module.</summary>
        IHdmi2OutputSettings Hdmi2Output { get; }

		/// <summary>Gets and interface to access the Hdmi2 eARC Output Settings Module</summary>
		IHdmi2EArcOutputSettings Hdmi2EArcOutput { get; }

		/// <summary>Gets an interface to access the Hdmi 2.0b ARC Output Settings module.</summary>
		IHdmi2ArcOutputSettings Hdmi2ArcOutput { get; }

		/// <summary>Gets an interface to access the Hdmi 2.0b Input Settings module.</summary>
		IHdmi2InputSettings Hdmi2Input { get; }

		/// <summary>Gets and interface to access the Hdmi2 eARC Input Settings module.</summary>
		IHdmi2eArcInputSettings Hdmi2EArcInput { get; }

		/// <summary>Gets an interface to access the Hdmi 2.0b ARC Input Settings module.</summary>
		IHdmi2ArcInputSettings Hdmi2ArcInput { get; }

		/// <summary>Gets an interface to access the Serial Digital Receiver Settings module.</summary>
		ISerialDigitalReceiverSettings SerialDigitalReceiver { get; }

		/// <summary>Gets an interface to access the Serial Digital Transmitter Settings module.</summary>
		ISerialDigitalTransmitterSettings SerialDigitalTransmitter { get; }

		/// <summary>Gets an interface to access the Serial Digital Transmitter Settings module.</summary>
		IPsioTxSettings ProgrammableSerialTransmitter { get; }

		/// <summary>Gets an interface to access the Serial Digital Receiver Settings module.</summary>
		IPsioRxSettings ProgrammableSerialReceiver { get; }

        /// <summary>Gets an interface to access the Bluetooth LE Output Settings module.</summary>
        IBluetoothLeOutputSettings BluetoothLeOutput { get; }

        /// <summary>Gets an interface to access the Bluetooth LE Input Settings module.</summary>
        IBluetoothLeInputSettings BluetoothLeInput { get; }

		/// <summary>Absolute file output scaling.</summary>
        [TestIndividually(ValueTests.Y_VALUE_ERR, ValueTests.NOT_NAN_OR_INFINITY_IF_NO_EXCEPTION)]
        double AnalogFileInputFullScaleVoltageRatio { get; set; }

		/// <summary>Gets an interface to access the Bluetooth Input/Output Settings module for the currently enabled codec.</summary>
		IBluetoothSignalPathSettings Bluetooth { get; }

		/// <summary>DUT delay after signal generation starts before starting measurement of output.</summary>
		[Description("DUT delay after signal generation starts before starting measurement of output.")]
        [TestIndividually(ValueTests.Y_VALUE_ERR, ValueTests.NOT_NAN_OR_INFINITY_IF_NO_EXCEPTION)]
        IDoubleSetting DeviceDelay { get; }

        /// <summary>
        /// Holds the number of output channels for the selected output in the signal path.
        /// </summary>
        [Description("Holds the number of input channels for the selected input in the signal path.")]
        int OutputChannelCount { get; }          

        /// <summary>
        /// Gets an interface to access the PDM Output Settings module.
        /// </summary>
        IPdmOutputSettings PdmOutput { get; }

        /// <summary>
        /// Gets an interface to access the PDM Input Settings module.
        /// </summary>
        IPdmInputSettings PdmInput { get; }

        /// <summary>
        /// Gets an interface to access the ASIO Input/Output Settings module.
        /// </summary>
        IAsioSettings Asio { get; }
		
        /// <summary>
        /// Gets an interface to access the Windows Audio Output Settings module.
        /// </summary>
		IWindowsAudioOutputSettings WindowsAudioOutput { get; }

        /// <summary>
        /// Gets an interface to access the Windows Audio Input Settings module.
        /// </summary>
		IWindowsAudioInputSettings WindowsAudioInput { get; }

        /// <summary>
        /// Gets an interface to to access the Analog Output Settings Module.
        /// </summary>
        IAnalogOutputSettings AnalogOutput { get; }

        /// <summary>
        /// Gets an interface to access the Analog Input Settings module.
        /// </summary>
        IAnalogInputSettings AnalogInput { get; }

        /// <summary>
        /// Gets an interface to access the PDM16 Input Settings module.
        /// </summary>
        IPDM16InputSettings PDM16Input { get; }

        /// <summary>
        /// Sets whether the Mic Bias Voltage is ON or not.
        /// </summary>
        bool MicBiasVoltageOn { get; set; }

        /// <summary>
        /// Sets whether the Battery Power is ON or not.
        /// </summary>
        bool BatteryPowerOn { get; set; }

        /// <summary>
        /// Set the Battery Voltage
        /// </summary>
        IDoubleSetting BatteryVoltage { get; }

        /// <summary>
        /// Gets an interface to access the Step-based Input EQ settings.
        /// </summary>
        [Obsolete("This property is obsolete, use InputEqChannels instead.", true)]
        [ObsoleteInVersion("4.6")]
        IInputEqSettings InputEq { get; }

        /// <summary>
        /// Gets an interface to access the DSP Output EQ Settings.
        /// </summary>
        IEqSettings OutputEq { get; }

        /// <summary>Sets whether the output is acoustic or not.</summary>
        bool AcousticOutput { get; set; }      
        
		/// <summary>
		/// Gets an interface to the Advanced Output Digital Configuration settings.
		/// </summary>
		IAdvancedDigitalOutputSettings AdvancedDigitalOutput { get; }

        /// <summary>
        /// Gets an interface to access the Clock Sync Settings module.
        /// </summary>
        IClockSyncSettings Clocks { get; }
        
        /// <summary>
        /// Gets an interface to access the External Trigger Settings module.
        /// </summary>
        IExternalTriggerSettings Triggers { get; }

		/// <summary>
		/// Gets an interface to access the Battery Current Input Settings module.
		/// </summary>
		IBatteryCurrentInputSettings BatteryCurrentInput { get; }

        /// <summary>
        /// References monitoring.
        /// </summary>
        IReferences References { get; }

        /// <summary>
        /// Get an interface to access the Reference Level Presets module.
        /// </summary>
        IReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get; }

        /// <summary>
        /// Gets whether the analog loopback is supported.
        /// </summary>
        bool IsAnalogLoopbackSupported { get; }

        /// <summary>
        /// Gets an interface to access the Transducer Input Setting Module.
        /// </summary>
        ITransducerInputSetting TransducerInput { get; }

        /// <summary>
        /// Gets an interface to access the Transducer Output Setting Module.
        /// </summary>
        ITransducerOutputSetting TransducerOutput { get; }

        /// <summary>
        /// Gets an interface to access the ADC Test Settings Module.
        /// </summary>
        IAdcTestSettings AdcTest { get; }

		/// <summary>
		/// Gets an interface to access the Power Amplifier Settings module.
		/// </summary>
		IPowerAmplifierSettings PowerAmplifier { get; }

		/// <summary>
		/// Gets an interface to access the Headphone Amplifier Settings module.
		/// </summary>
		IHeadphoneAmplifierSettings HeadphoneAmplifier { get; }

		/// <summary>
		/// Gets an interface to access the Mic Input Settings module.
		/// </summary>
		IMicInputSettings MicInput { get; }

        /// <summary>
        /// Returns the settings for the specified input.
        /// </summary>
        /// <param name="input">The input of interest.</param>
        /// <returns>Returns signal path settings for the input of interest.</returns>
        [TestIndividually("Fails if exception is not ErrorIndicator.", Gets.TELVIRIX_ERR, GetOrSet.Get)]
        ISignalPathInputSettings InputSettings(TelviRixInputSelection input);

        /// <summary>Gets information on each microphone power module in a BAP.</summary>
        /// <returns>An array of microphone module info.</returns>
        [TestIndividually(ValueTests.NOT_UNEXPECTED_EXCEPTION, ValueTests.NONE)]
        [TestIndividually(Values.CAN_BE_NULL_EXCEPTION_IS, Values.NONE, TestVerification.ExceptionAssert)]
        IMicrophonePowerModuleInfo[] ScanMicrophonePowerModules();
    }
    #endregion
}
