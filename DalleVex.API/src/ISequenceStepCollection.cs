#region UsedNamespaces
using System.ComponentModel;
using DalleVex.API.Attributes;
#endregion
namespace DalleVex.API
{
	/// <summary>
	/// Interface that represents a sequence step collection.
	/// </summary>
	public interface ISequenceStepCollection : ISequenceStepCollectionBase
	{
        /// <summary>
        /// Gets an interface which provides a collection to add or remove input steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove input steps.")]
        IInputStepCollection InputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove measurement steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove measurement steps.")]
        IMeasurementStepCollection MeasurementSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove appended measurement steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove appended measurement steps.")]
        IAppendedMeasurementStepCollection AppendedMeasurementSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove enable generator steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove enable generator steps.")]
        IEnableGeneratorStepCollection EnableGeneratorSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove connect audio DUT device steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove connect bluetooth device steps.")]
        IConnectBluetoothDeviceStepCollection ConnectBluetoothDeviceSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove disconnect audio DUT device steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove disconnect bluetooth device steps.")]
        IDisconnectBluetoothDeviceStepCollection DisconnectBluetoothDeviceSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove A2dp source steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove A2dp source steps.")]
        IA2dpSourceStepCollection A2dpSourceSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hfp audio gateway steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hfp audio gateway steps.")]
        IHfpAudioGatewayStepCollection HfpAudioGatewaySteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hsp audio gateway steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hsp audio gateway steps.")]
        IHspAudioGatewayStepCollection HspAudioGatewaySteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove A2dp Sink steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove A2dp Sink steps.")]
        IA2dpSinkStepCollection A2dpSinkSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hfp Hands-free steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hfp Hands-free steps.")]
        IHfpHandsFreeStepCollection HfpHandsFreeSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hfp Hands-free Command steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hfp Hands-free Command steps.")]
        IHfpHandsFreeCommandStepCollection HfpHandsFreeCommandSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hsp Headset steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hsp Headset steps.")]
        IHspHeadsetStepCollection HspHeadsetSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hsp Headset AT Command steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hsp Headset AT Command steps.")]
        IHspHeadsetATCommandStepCollection HspHeadsetATCommandSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hfp Audio gateway AT Command steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hfp Audio Gateway AT Command steps.")]
        IHfpAudioGatewayATCommandStepCollection HfpAudioGatewayATCommandSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove Hsp Audio Gateway AT Command steps.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove Hsp Audio Gateway AT Command steps.")]
        IHspAudioGatewayATCommandStepCollection HspAudioGatewayATCommandSteps { get; }
        /// <summary>
        /// Gets an interface which represents a collection to add or remove steps to export measured result data to a csv file.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to export measured result data to a csv file.")]
        IExportResultDataStepCollection ExportResultDataSteps { get; }
        /// <summary>
        /// Gets an interface which represents a collection to add or remove steps to import recorded data back into the result file.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to import recorded data back into the result file.")]
        IImportResultDataStepCollection ImportResultDataSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to send PDM Control codes.
        /// </summary>
        [Description("Gets an interface which represents a collection to add or remove steps to import limit data.")]
        ISendPdmControlCodesStepCollection SendPdmControlCodesSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to send PDM Control code until an explicit STOP command is issued.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to send PDM Control code until an explicit STOP command is issued.")]
        ISendPdmControlCodeIndefinitelyStepCollection SendPdmControlCodeIndefinitelySteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to stop the sending of PDM Control codes.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to stop the sending of PDM Control codes.")]
        IStopSendingPdmControlCodeStepCollection StopSendingPdmControlCodeSteps { get; }
        /// <summary>
        /// Gets an interface which provide a collection to add or remove steps to set switcher configuration.
        /// </summary>
        [Description("Gets an interface which provide a collection to add or remove steps to set switcher configuration.")]
        ISetSwitcherConfigurationStepCollection SetSwitcherConfigurationSteps { get; }
        /// <summary>
        /// Gets an interface which provide a collection to add or remove steps to enable wideband speech.
        /// </summary>
        [Description("Gets an interface which provide a collection to add or remove steps to enable wideband speech.")]
        IEnableWidebandSpeechStepCollection EnableWidebandSpeechSteps { get; }
        /// <summary>
        /// Gets an interface which provide a collection to add or remove steps to Refresh Defined Results on the results viewer.
        /// </summary>
        [Description("Gets an interface which provide a collection to add or remove steps to Refresh Defined Results.")]
        IRefreshDefinedResultsStepCollection RefreshDefinedResultsSteps { get; }
        /// <summary>
        /// Gets an interface which provide a collection to add or remove steps to send HDMI CEC Message.
        /// </summary>
        [Description("Gets an interface which provide a collection to add or remove steps to send HDMI CEC Message.")]
        ISendHdmiCecMessageStepCollection SendHdmiCecMessageSteps { get; }
        /// <summary>
        /// Gets an interface which represents a collection to add or remove steps to import result output eq curve.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to import result output eq curve.")]
        IImportOutputEqCurveStepCollection ImportOutputEqCurveSteps { get; }
        /// <summary>
        /// Gets an interface which provide a collection to add or remove steps to set the VDD output.
        /// </summary>
        [Description("Gets an interface which provide a collection to add or remove steps to set the VDD output.")]
        ISetVddOutputStepCollection SetVddOutputSteps { get; }
        /// <summary>
        /// Gets an interface which represents a collection to add or remove steps to set the Output AUX for amplifier calibration.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to set the Output AUX for amplifier calibration.")]
        IImportAmplifierCorrectionCurveStepCollection ImportAmplifierCorrectionCurveSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to set the DCX configurable digital output lines.
        /// </summary>
        ISetDcxControlOutputStepCollection SetDcxControlOutputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to set the DCX V+1, V-1, V+2, or V-2 output CH1 or CH2.
        /// </summary>
        ISetDcxDcvOutputStepCollection SetDcxDcvOutputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to prompt the user for evaluation on the result.
        /// </summary>
        IUserEvaluationOfResultStepCollection UserEvaluationOfResultSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to generate clock signal from input channel clock.
        /// </summary>
        IDigitalSyncDelayStepCollection DigitalSyncDelaySteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to start Analog Sine Wave Generator.
        /// </summary>
        IStartAnalogSineWaveGeneratorStepCollection StartAnalogSineWaveGeneratorSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to stop Analog Sine Wave Generator.
        /// </summary>
        IStopAnalogSineWaveGeneratorStepCollection StopAnalogSineWaveGeneratorSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to make results visible.
        /// </summary>
        IMakeResultVisibleStepCollection MakeResultVisibleSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to import limits data.
        /// </summary>
        IImportLimitsDataStepCollection ImportLimitsDataSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to configure transducer input gain.
        /// </summary>
        ISetTransducerInputStepCollection SetTransducerInputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to configure transducer output gains.
        /// </summary>
        ISetTransducerOutputStepCollection SetTransducerOutputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to calibrate input measurements from the attached TEDS data.
        /// </summary>
        ICalibrateFromTedsStepCollection CalibrateFromTedsSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to calibrate input measurements from the attached acoustic TEDS data.
        /// </summary>
        ICalibrateFromTedsAcousticStepCollection CalibrateFromTedsAcousticSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to set audio DUT transmit power.
        /// </summary>
        ISetBluetoothTransmitPowerStepCollection SetBluetoothTransmitPowerSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to send AVRCP Set Absolute Volume.
        /// </summary>
        IAvrcpSetAbsoluteVolumeStepCollection AvrcpSetAbsoluteVolumeSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to set the internal, generator and/or measurement delays needed to measure the audio DUT output in continuous stream mode.
        /// </summary>
        ISetDeviceDelayStepCollection SetDeviceDelaySteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to clear an existing variable.
        /// </summary>
        IClearVariableValueStepCollection ClearVariableValueSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to apply bias voltage output from the BAP to NI PDM microphones module.
        /// </summary>
        IEnableVBiasStepCollection EnableVBiasSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to select the input eq curves to apply.
        /// </summary>
        ISelectInputEqCurveStepCollection SelectInputEqCurveSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to import a front panel generator eq curve step.
        /// </summary>
        IImportGeneratorEqCurveStepCollection ImportGeneratorEqCurveSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to save the current generator settings waveform file (.apwf).
        /// </summary>
        ISaveGeneratorWaveformStepCollection SaveGeneratorWaveformSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to set the power amplifier output.
        /// </summary>
        ISetPowerAmpOutputStepCollection SetPowerAmpOutputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to set the headphone amplifier output.
        /// </summary>
        ISetHeadphoneAmpOutputStepCollection SetHeadphoneAmpOutputSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to export wav file from previous output generated.
        /// </summary>
        IExportWavFileStepCollection ExportWavFileSteps { get; }
        /// <summary>
        /// Gets an interface which provides a collection to add or remove steps to clear the list of bluetooth devices off the BAP unit.
        /// </summary>
        [Description("Gets an interface which provides a collection to add or remove steps to clear the list of bluetooth devices off the BAP unit.")]
        IClearBluetoothDeviceListStepCollection ClearBluetoothDeviceListSteps { get; }
	}
}
