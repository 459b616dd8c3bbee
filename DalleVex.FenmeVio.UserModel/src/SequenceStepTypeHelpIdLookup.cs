/*
 * Maps sequence step types to the help context of each step's dialog or topic. The table is built
 * once, in the static constructor, and exposed as a public dictionary keyed by SequenceStepType.
 * The mapping is not one-to-one: several step kinds share a single help id, so it cannot be
 * inverted to recover a step type from a help id. Step types that are never assigned are absent
 * keys. After filling the table, the constructor passes every enum value's reflected field to
 * CoreUtils.IsObsolete.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;


namespace DalleVex.FenmeVio.UserModel
{
	public static class SequenceStepTypeHelpIdLookup
	{
		/// <summary>
		/// Looking up a step type that the constructor did not set throws KeyNotFoundException
		/// through the indexer, while TryGetValue returns false. Readonly stops the field from
		/// being reassigned, but the entries can still be changed.
		/// </summary>
		public static readonly Dictionary<SequenceStepType, HelpContextId> HelpIds;

		/// <summary>
		/// The runtime runs this once, before the first use of HelpIds, so the table is complete
		/// whenever it is read. An exception here would surface as TypeInitializationException on
		/// every later access.
		/// </summary>
		static SequenceStepTypeHelpIdLookup()
		{
			HelpIds = new Dictionary<SequenceStepType, HelpContextId>();

			// The name of a step is no guide to its help id. For example, PromptStep maps to
			// SequencePromptStepDialog and ExportDataStep maps to AppendedMeasurementStepDialog.
			HelpIds[SequenceStepType.PromptStep]            = HelpContextId.SequencePromptStepDialog;
			HelpIds[SequenceStepType.SetAuxControlStep]     = HelpContextId.SetAuxControlStepDialog;
            HelpIds[SequenceStepType.InputStep]             = HelpContextId.SequenceInputDialog;
            HelpIds[SequenceStepType.ExeStep]               = HelpContextId.SequenceExternalProgramDialog;
			HelpIds[SequenceStepType.DelayStep]             = HelpContextId.DelayStepDialog;
            HelpIds[SequenceStepType.ExportDataStep]        = HelpContextId.AppendedMeasurementStepDialog;
			HelpIds[SequenceStepType.BluetoothConnectDevice] = HelpContextId.ConnectBluetoothDeviceStepDialog;
			// Four AT command step kinds share the same SendATCommandStepDialog topic: plain send,
			// send Z, send while ignoring errors, and wait. A lookup by any of the four returns
			// the same value.
			HelpIds[SequenceStepType.SendAtCommand]         = HelpContextId.SendATCommandStepDialog;
            HelpIds[SequenceStepType.SendAtZCommand]        = HelpContextId.SendATCommandStepDialog;
            HelpIds[SequenceStepType.SendAtIgnoreErrorCommand] = HelpContextId.SendATCommandStepDialog;
            HelpIds[SequenceStepType.WaitAtCommand]         = HelpContextId.SendATCommandStepDialog;
			HelpIds[SequenceStepType.SetSwitcherConfigurationStep] = HelpContextId.SetSwitcherConfigurationStepDialog;
			
            HelpIds[SequenceStepType.ExportResultDataStep]  = HelpContextId.ExportResultDataStepDialog;
            HelpIds[SequenceStepType.ImportResultDataStep]  = HelpContextId.ImportResultDataStepDialog;

			// The one-shot and indefinite PDM control code steps have different topics. The step
			// that stops indefinite sending, further down, has a third topic of its own.
			HelpIds[SequenceStepType.SendDataDacStep]       = HelpContextId.PdmControlCodesStepDialog;
			HelpIds[SequenceStepType.SendDataDacIndefiniteStep] = HelpContextId.PdmIndefiniteControlCodeStepDialog;


            HelpIds[SequenceStepType.BluetoothEnableWideBandSpeech] = HelpContextId.EnableWidebandSpeechStepDialog;
            HelpIds[SequenceStepType.SendCommandPingStep] = HelpContextId.SendCecPingStepDialog;
            HelpIds[SequenceStepType.ImportOutputEqCurveStep] = HelpContextId.ImportOutputEqCurveStepDialog;
            HelpIds[SequenceStepType.SetVddOutputStep] = HelpContextId.SetVddOutputStepDialog;

            // Starting and stopping the analog sine generator are separate step types. The stop
            // step further down maps to its own help id rather than reusing this one.
            HelpIds[SequenceStepType.AnalogSineWaveGeneratorStep] = HelpContextId.StartAnalogSineWaveGeneratorStepDialg;
            HelpIds[SequenceStepType.ShowAdwResultStep] = HelpContextId.MakeResultVisibleStepDialog;

            HelpIds[SequenceStepType.PassFail] = HelpContextId.UserEvalPassFailStepDialog;
            
            // The two AVRCP step kinds, sending a command and setting absolute volume, map to
            // separate dialogs. The second is assigned further down.
            HelpIds[SequenceStepType.BluetoothAvrcpSendCommand]     = HelpContextId.AvrcpCommandStepDialog;
            HelpIds[SequenceStepType.SetDcxAuxOut] = HelpContextId.SetDcxAuxOutStepDialog;
            HelpIds[SequenceStepType.SetDcxDcOut]  = HelpContextId.SetDcxDcOutStepDialog;
			HelpIds[SequenceStepType.DigitalSyncDelayStep]  = HelpContextId.DigitalSyncDelayStepDialog;
			HelpIds[SequenceStepType.EnableGeneratorStep]			= HelpContextId.EnableGeneratorStep;
			HelpIds[SequenceStepType.BluetoothDisconnectDevice]  = HelpContextId.DisconnectBluetoothDeviceStep;
			HelpIds[SequenceStepType.BluetoothA2dpStartStopStreaming] = HelpContextId.BluetoothA2dpStartStopStreamingStep;
			HelpIds[SequenceStepType.BluetoothAudioGateway]  = HelpContextId.BluetoothHfpAudioGatewayStep;
			HelpIds[SequenceStepType.BluetoothHspAudioGateway] = HelpContextId.BluetoothHspAudioGatewayStep;
			HelpIds[SequenceStepType.BluetoothSendHandsFreeCommand] = HelpContextId.BluetoothHfpHandsFreeCommandStep;
			HelpIds[SequenceStepType.BluetoothSendHsSendResultCommand]  = HelpContextId.BluetoothHspHeadsetStep;
			
			HelpIds[SequenceStepType.SendDataDacIndefiniteStopStep]  = HelpContextId.StopSendingPdmControlCodeStep;
			HelpIds[SequenceStepType.LoadUserFilterData]  = HelpContextId.LoadCustomDataStep;
			
			HelpIds[SequenceStepType.AnalogSineWaveGeneratorStopStep]  = HelpContextId.StopAnalogSineWaveGeneratorStep;
			
			// The key here is only the step type, so a measurement step gets this one help id
			// whichever measurement it runs.
			HelpIds[SequenceStepType.MeasurementStep]  = HelpContextId.MeasurementStepDialog;
			HelpIds[SequenceStepType.ImportLimitsDataStep] = HelpContextId.ImportLimitsDataStep;
			
			HelpIds[SequenceStepType.SetAtaOutputStep] = HelpContextId.SetATAOutputStepDialog;
		    HelpIds[SequenceStepType.SetAtaInputStep] = HelpContextId.SetATAInputStepDialog;
		    // The electrical and acoustic mic sensitivity steps are distinct keys pointing to
		    // distinct topics. The key names are used exactly as SequenceStepType declares them.
		    HelpIds[SequenceStepType.MicSensiivityElectricalTestStep] = HelpContextId.MicSensitivityHelp;
		    HelpIds[SequenceStepType.MicSensivityAcousticTestStep] = HelpContextId.MicSensitivityAcousticHelp;
			HelpIds[SequenceStepType.ImportAmplifierCorrectionEqCurveStep] = HelpContextId.ImportAmplifierCorrectionEqCurveStepDialog;
            HelpIds[SequenceStepType.SetBluetoothTransmitPowerStep] = HelpContextId.SetBluetoothTransmitPowerStepDialog;
	    
		    HelpIds[SequenceStepType.BluetoothAvrcpSetAbsoluteVolumeCommand]  = HelpContextId.AvrcpSetAbsoluteVolumeStepDialog;

		    // Entries are set through the indexer, so assigning an existing key again would
		    // replace its help id instead of throwing. Placement in the list does not affect
		    // lookup.
		    HelpIds[SequenceStepType.SetDeviceDelayStep] = HelpContextId.SetDeviceDelayStepDialog;
            HelpIds[SequenceStepType.VariableClearValueStep] = HelpContextId.ClearVariableValueStep;
            HelpIds[SequenceStepType.EnablevBiasStep] = HelpContextId.EnableVBiasStepHelp;
			HelpIds[SequenceStepType.SelectInputEqCurveStep] = HelpContextId.SelectInputEqCurveStepDialog;
			HelpIds[SequenceStepType.ImportGeneratorEqCurveStep] = HelpContextId.ImportGeneratorEqCurveStepDialog;
			HelpIds[SequenceStepType.SaveGeneratorWaveformStep]  = HelpContextId.SaveGeneratorWaveformStep;
			HelpIds[SequenceStepType.SetPowerAmpOutputStep]      = HelpContextId.SetPowerAmpOutputDialog;
			HelpIds[SequenceStepType.SetHeadphoneAmpOutputStep]  = HelpContextId.SetHeadphoneAmpOutputDialog;
			
			HelpIds[SequenceStepType.ExportResultToWavStep]  = HelpContextId.ExportResultToWavStep;
			HelpIds[SequenceStepType.BluetoothClearDeviceList]  = HelpContextId.ClearBluetoothDeviceListStep;
            HelpIds[SequenceStepType.SetWindowsOutputDeviceVolumeStep]  = HelpContextId.SetWindowsOutputDeviceVolumeStep;
            HelpIds[SequenceStepType.SetWindowsInputDeviceVolumeStep]  = HelpContextId.SetWindowsInputDeviceVolumeStep;

			// For each declared enum value, gets the field of that name via reflection and hands
			// it to CoreUtils.IsObsolete. The loop leaves the dictionary unchanged.
			foreach (SequenceStepType sequenceStepType in Enum.GetValues(typeof(SequenceStepType)))
			{
			    CoreUtils.IsObsolete(typeof(SequenceStepType).GetField(sequenceStepType.ToString()));
			}
        }
	}
}
