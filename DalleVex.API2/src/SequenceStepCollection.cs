namespace DalleVex.API
{
    /// <summary>Collection of sequence steps.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SequenceStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISequenceStepCollection Instance;
        internal SequenceStepCollection(ISequenceStepCollection instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns the input steps collection containing all of the input steps that exist within this sequence.
        /// </summary>
        public InputStepCollection InputSteps
        {
            get
            {
                return new InputStepCollection(Instance.InputSteps);
            }
        }

        /// <summary>
        /// Returns the measurement steps collection containing all of the measurement steps that exist within this sequence.
        /// </summary>
        public MeasurementStepCollection MeasurementSteps
        {
            get
            {
                return new MeasurementStepCollection(Instance.MeasurementSteps);
            }
        }

        /// <summary>
        /// Returns the appended measurement step collection containing all of the appended measurement steps that exist within this sequence.
        /// </summary>
        public AppendedMeasurementStepCollection AppendedMeasurementSteps
        {
            get
            {
                return new AppendedMeasurementStepCollection(Instance.AppendedMeasurementSteps);
            }
        }

        /// <summary>
        /// Returns the enable generator step collection containing all of the enable generator steps that exist within this sequence.
        /// </summary>
        public EnableGeneratorStepCollection EnableGeneratorSteps
        {
            get
            {
                return new EnableGeneratorStepCollection(Instance.EnableGeneratorSteps);
            }
        }

        /// <summary>
        /// Returns the connect bluetooth device step collection containing all of the connect bluetooth device steps that exist within this sequence.
        /// </summary>
        public ConnectBluetoothDeviceStepCollection ConnectBluetoothDeviceSteps
        {
            get
            {
                return new ConnectBluetoothDeviceStepCollection(Instance.ConnectBluetoothDeviceSteps);
            }
        }

        /// <summary>
        /// Returns the disconnect bluetooth device step collection containing all of the disconnect bluetooth device steps that exist within this sequence.
        /// </summary>
        public DisconnectBluetoothDeviceStepCollection DisconnectBluetoothDeviceSteps
        {
            get
            {
                return new DisconnectBluetoothDeviceStepCollection(Instance.DisconnectBluetoothDeviceSteps);
            }
        }

        /// <summary>
        /// Returns the a2dp source step collection containing all of the a2dp source steps that exist within this sequence.
        /// </summary>
        public A2dpSourceStepCollection A2dpSourceSteps
        {
            get
            {
                return new A2dpSourceStepCollection(Instance.A2dpSourceSteps);
            }
        }

        /// <summary>
        /// Returns the hfp audio gateway step collection containing all of the hfp audio gateway steps that exist within this sequence.
        /// </summary>
        public HfpAudioGatewayStepCollection HfpAudioGatewaySteps
        {
            get
            {
                return new HfpAudioGatewayStepCollection(Instance.HfpAudioGatewaySteps);
            }
        }

        /// <summary>
        /// Returns the hsp audio gateway step collection containing all of the hsp audio gateway steps that exist within this sequence.
        /// </summary>
        public HspAudioGatewayStepCollection HspAudioGatewaySteps
        {
            get
            {
                return new HspAudioGatewayStepCollection(Instance.HspAudioGatewaySteps);
            }
        }

        /// <summary>
        /// Returns the a2dp sink step collection containing all of the a2dp sink steps that exist within this sequence.
        /// </summary>
        public A2dpSinkStepCollection A2dpSinkSteps
        {
            get
            {
                return new A2dpSinkStepCollection(Instance.A2dpSinkSteps);
            }
        }

        /// <summary>
        /// Returns the hfp hands free step collection containing all of the hfp hands free steps that exist within this sequence.
        /// </summary>
        public HfpHandsFreeStepCollection HfpHandsFreeSteps
        {
            get
            {
                return new HfpHandsFreeStepCollection(Instance.HfpHandsFreeSteps);
            }
        }

        /// <summary>
        /// Returns the hfp hands free command step collection containing all of the hfp hands free command steps that exist within this sequence.
        /// </summary>
        public HfpHandsFreeCommandStepCollection HfpHandsFreeCommandSteps
        {
            get
            {
                return new HfpHandsFreeCommandStepCollection(Instance.HfpHandsFreeCommandSteps);
            }
        }

        /// <summary>
        /// Returns the hsp headset step collection containing all of the hsp headset steps that exist within this sequence.
        /// </summary>
        public HspHeadsetStepCollection HspHeadsetSteps
        {
            get
            {
                return new HspHeadsetStepCollection(Instance.HspHeadsetSteps);
            }
        }

        /// <summary>
        /// Returns the hsp headset at command step collection containing all of the hsp headset at command steps that exist within this sequence.
        /// </summary>
        public HspHeadsetATCommandStepCollection HspHeadsetATCommandSteps
        {
            get
            {
                return new HspHeadsetATCommandStepCollection(Instance.HspHeadsetATCommandSteps);
            }
        }

        /// <summary>
        /// Returns the hfp audio gateway at command step collection containing all of the hfp audio gateway at command steps that exist within this sequence.
        /// </summary>
        public HfpAudioGatewayATCommandStepCollection HfpAudioGatewayATCommandSteps
        {
            get
            {
                return new HfpAudioGatewayATCommandStepCollection(Instance.HfpAudioGatewayATCommandSteps);
            }
        }

        /// <summary>
        /// Returns the hsp audio gateway at command step collection containing all of the hsp audio gateway at command steps that exist within this sequence.
        /// </summary>
        public HspAudioGatewayATCommandStepCollection HspAudioGatewayATCommandSteps
        {
            get
            {
                return new HspAudioGatewayATCommandStepCollection(Instance.HspAudioGatewayATCommandSteps);
            }
        }

        /// <summary>
        /// Returns the export result data step collection containing all of the export result data steps that exist within this sequence.
        /// </summary>
        public ExportResultDataStepCollection ExportResultDataSteps
        {
            get
            {
                return new ExportResultDataStepCollection(Instance.ExportResultDataSteps);
            }
        }

        /// <summary>
        /// Returns the import result data step collection containing all of the import result data steps that exist within this sequence.
        /// </summary>
        public ImportResultDataStepCollection ImportResultDataSteps
        {
            get
            {
                return new ImportResultDataStepCollection(Instance.ImportResultDataSteps);
            }
        }

        /// <summary>
        /// Returns the send pdm control codes step collection containing all of the send pdm control codes steps that exist within this sequence.
        /// </summary>
        public SendPdmControlCodesStepCollection SendPdmControlCodesSteps
        {
            get
            {
                return new SendPdmControlCodesStepCollection(Instance.SendPdmControlCodesSteps);
            }
        }

        /// <summary>
        /// Returns the send pdm control code indefinitely step collection containing all of the send pdm control code indefinitely steps that exist within this sequence.
        /// </summary>
        public SendPdmControlCodeIndefinitelyStepCollection SendPdmControlCodeIndefinitelySteps
        {
            get
            {
                return new SendPdmControlCodeIndefinitelyStepCollection(Instance.SendPdmControlCodeIndefinitelySteps);
            }
        }

        /// <summary>
        /// Returns the stop sending pdm control code step collection containing all of the stop sending pdm control code steps that exist within this sequence.
        /// </summary>
        public StopSendingPdmControlCodeStepCollection StopSendingPdmControlCodeSteps
        {
            get
            {
                return new StopSendingPdmControlCodeStepCollection(Instance.StopSendingPdmControlCodeSteps);
            }
        }

        /// <summary>
        /// Returns the set switcher configuration step collection containing all of the set switcher configuration steps that exist within this sequence.
        /// </summary>
        public SetSwitcherConfigurationStepCollection SetSwitcherConfigurationSteps
        {
            get
            {
                return new SetSwitcherConfigurationStepCollection(Instance.SetSwitcherConfigurationSteps);
            }
        }

        /// <summary>
        /// Returns the enable wideband speech step collection containing all of the enable wideband speech steps that exist within this sequence.
        /// </summary>
        public EnableWidebandSpeechStepCollection EnableWidebandSpeechSteps
        {
            get
            {
                return new EnableWidebandSpeechStepCollection(Instance.EnableWidebandSpeechSteps);
            }
        }

        /// <summary>
        /// Returns the refresh defined results step collection containing all of the refresh defined results steps that exist within this sequence.
        /// </summary>
        public RefreshDefinedResultsStepCollection RefreshDefinedResultsSteps
        {
            get
            {
                return new RefreshDefinedResultsStepCollection(Instance.RefreshDefinedResultsSteps);
            }
        }

        /// <summary>
        /// Returns the send hdmi cec message step collection containing all of the send hdmi cec message steps that exist within this sequence.
        /// </summary>
        public SendHdmiCecMessageStepCollection SendHdmiCecMessageSteps
        {
            get
            {
                return new SendHdmiCecMessageStepCollection(Instance.SendHdmiCecMessageSteps);
            }
        }

        /// <summary>
        /// Returns the import output eq curve collection containing all of the import output eq curve steps that exist within this sequence.
        /// </summary>
        public ImportOutputEqCurveStepCollection ImportOutputEqCurveSteps
        {
            get
            {
                return new ImportOutputEqCurveStepCollection(Instance.ImportOutputEqCurveSteps);
            }
        }

        /// <summary>
        /// Returns the set vdd output step collection containing all of the set vdd output steps that exist within this sequence.
        /// </summary>
        public SetVddOutputStepCollection SetVddOutputSteps
        {
            get
            {
                return new SetVddOutputStepCollection(Instance.SetVddOutputSteps);
            }
        }

        /// <summary>
        /// Returns the import amplifier correction curve step collection containing all of the import amplifier correction curve steps that exist within this sequence.
        /// </summary>
        public ImportAmplifierCorrectionCurveStepCollection ImportAmplifierCorrectionCurveSteps
        {
            get
            {
                return new ImportAmplifierCorrectionCurveStepCollection(Instance.ImportAmplifierCorrectionCurveSteps);
            }
        }

        /// <summary>
        /// Returns the set dcx control output step collection containing all of the set dcx control output steps that exist within this sequence.
        /// </summary>
        public SetDcxControlOutputStepCollection SetDcxControlOutputSteps
        {
            get
            {
                return new SetDcxControlOutputStepCollection(Instance.SetDcxControlOutputSteps);
            }
        }

        /// <summary>
        /// Returns the set dcx dcv output step collection containing all of the set dcx dcv output steps that exist within this sequence.
        /// </summary>
        public SetDcxDcvOutputStepCollection SetDcxDcvOutputSteps
        {
            get
            {
                return new SetDcxDcvOutputStepCollection(Instance.SetDcxDcvOutputSteps);
            }
        }

        /// <summary>
        /// Returns the user evaluation of result step collection containing all of the user evaluation of result steps that exist within this sequence.
        /// </summary>
        public UserEvaluationOfResultStepCollection UserEvaluationOfResultSteps
        {
            get
            {
                return new UserEvaluationOfResultStepCollection(Instance.UserEvaluationOfResultSteps);
            }
        }

        /// <summary>
        /// Returns the digital sync delay step collection containing all of the digital sync delay steps that exist within this sequence.
        /// </summary>
        public DigitalSyncDelayStepCollection DigitalSyncDelaySteps
        {
            get
            {
                return new DigitalSyncDelayStepCollection(Instance.DigitalSyncDelaySteps);
            }
        }

        /// <summary>
        /// Returns the start analog sine wave generator step collection containing all of the start analog sine wave generator steps that exist within this sequence.
        /// </summary>
        public StartAnalogSineWaveGeneratorStepCollection StartAnalogSineWaveGeneratorSteps
        {
            get
            {
                return new StartAnalogSineWaveGeneratorStepCollection(Instance.StartAnalogSineWaveGeneratorSteps);
            }
        }

        /// <summary>
        /// Returns the stop analog sine wave generator step collection containing all of the stop analog sine wave generator steps that exist within this sequence.
        /// </summary>
        public StopAnalogSineWaveGeneratorStepCollection StopAnalogSineWaveGeneratorSteps
        {
            get
            {
                return new StopAnalogSineWaveGeneratorStepCollection(Instance.StopAnalogSineWaveGeneratorSteps);
            }
        }

        /// <summary>
        /// Returns the make result visible step collection containing all of the make result visible steps that exist within this sequence.
        /// </summary>
        public MakeResultVisibleStepCollection MakeResultVisibleSteps
        {
            get
            {
                return new MakeResultVisibleStepCollection(Instance.MakeResultVisibleSteps);
            }
        }

        /// <summary>
        /// Returns the import limits data step collection containing all of the import limits data steps that exist within this sequence.
        /// </summary>
        public ImportLimitsDataStepCollection ImportLimitsDataSteps
        {
            get
            {
                return new ImportLimitsDataStepCollection(Instance.ImportLimitsDataSteps);
            }
        }

        /// <summary>
        /// Returns the set transducer input step collection containing all of the set transducer input steps that exist within this sequence.
        /// </summary>
        public SetTransducerInputStepCollection SetTransducerInputSteps
        {
            get
            {
                return new SetTransducerInputStepCollection(Instance.SetTransducerInputSteps);
            }
        }

        /// <summary>
        /// Returns the set transducer output step collection containing all of the set transducer output steps that exist within this sequence.
        /// </summary>
        public SetTransducerOutputStepCollection SetTransducerOutputSteps
        {
            get
            {
                return new SetTransducerOutputStepCollection(Instance.SetTransducerOutputSteps);
            }
        }

        /// <summary>
        /// Returns the calibrate from teds step collection containing all of the calibrate from teds steps that exist within this sequence.
        /// </summary>
        public CalibrateFromTedsStepCollection CalibrateFromTedsSteps
        {
            get
            {
                return new CalibrateFromTedsStepCollection(Instance.CalibrateFromTedsSteps);
            }
        }

        /// <summary>
        /// Returns the calibrate from teds acoustic step collection containing all of the calibrate from teds acoustic steps that exist within this sequence.
        /// </summary>
        public CalibrateFromTedsAcousticStepCollection CalibrateFromTedsAcousticSteps
        {
            get
            {
                return new CalibrateFromTedsAcousticStepCollection(Instance.CalibrateFromTedsAcousticSteps);
            }
        }

        /// <summary>
        /// Returns the set bluetooth transmit power step collection containing all of the set bluetooth transmit power steps that exist within this sequence.
        /// </summary>
        public SetBluetoothTransmitPowerStepCollection SetBluetoothTransmitPowerSteps
        {
            get
            {
                return new SetBluetoothTransmitPowerStepCollection(Instance.SetBluetoothTransmitPowerSteps);
            }
        }

        /// <summary>
        /// Returns the avrcp set absolute volume step collection containing all of the avrcp set absolute volume steps that exist within this sequence.
        /// </summary>
        public AvrcpSetAbsoluteVolumeStepCollection AvrcpSetAbsoluteVolumeSteps
        {
            get
            {
                return new AvrcpSetAbsoluteVolumeStepCollection(Instance.AvrcpSetAbsoluteVolumeSteps);
            }
        }

        /// <summary>
        /// Returns the set device delay step collection containing all of the set device delay steps that exist within this sequence.
        /// </summary>
        public SetDeviceDelayStepCollection SetDeviceDelaySteps
        {
            get
            {
                return new SetDeviceDelayStepCollection(Instance.SetDeviceDelaySteps);
            }
        }

        /// <summary>
        /// Returns the clear variable value step collection containing all of the clear variable value steps that exist within this sequence.
        /// </summary>
        public ClearVariableValueStepCollection ClearVariableValueSteps
        {
            get
            {
                return new ClearVariableValueStepCollection(Instance.ClearVariableValueSteps);
            }
        }

        /// <summary>
        /// Returns the enable v bias step collection containing all of the enable v bias steps that exist within this sequence.
        /// </summary>
        public EnableVBiasStepCollection EnableVBiasSteps
        {
            get
            {
                return new EnableVBiasStepCollection(Instance.EnableVBiasSteps);
            }
        }

        /// <summary>
        /// Returns the select input eq curve step collection containing all of the select input eq curve steps that exist within this sequence.
        /// </summary>
        public SelectInputEqCurveStepCollection SelectInputEqCurveSteps
        {
            get
            {
                return new SelectInputEqCurveStepCollection(Instance.SelectInputEqCurveSteps);
            }
        }

        /// <summary>
        /// Returns the import generator eq curves step collection containing all of the import generator eq curves steps that exist within this sequence.
        /// </summary>
        public ImportGeneratorEqCurveStepCollection ImportGeneratorEqCurveSteps
        {
            get
            {
                return new ImportGeneratorEqCurveStepCollection(Instance.ImportGeneratorEqCurveSteps);
            }
        }

        /// <summary>
        /// Returns the save generator waveform step collection containing all of the save generator waveform steps that exist within this sequence.
        /// </summary>
        public SaveGeneratorWaveformStepCollection SaveGeneratorWaveformSteps
        {
            get
            {
                return new SaveGeneratorWaveformStepCollection(Instance.SaveGeneratorWaveformSteps);
            }
        }

        /// <summary>
        /// Returns the set power amp output step collection containing all of the set power amp output steps that exist within this sequence.
        /// </summary>
        public SetPowerAmpOutputStepCollection SetPowerAmpOutputSteps
        {
            get
            {
                return new SetPowerAmpOutputStepCollection(Instance.SetPowerAmpOutputSteps);
            }
        }

        /// <summary>
        /// Returns the set headphone amp output step collection containing all of the set headphone amp output steps that exist within this sequence.
        /// </summary>
        public SetHeadphoneAmpOutputStepCollection SetHeadphoneAmpOutputSteps
        {
            get
            {
                return new SetHeadphoneAmpOutputStepCollection(Instance.SetHeadphoneAmpOutputSteps);
            }
        }

        /// <summary>
        /// Returns the export wav file step collection containing all of the export wav file steps that exist within this sequence.
        /// </summary>
        public ExportWavFileStepCollection ExportWavFileSteps
        {
            get
            {
                return new ExportWavFileStepCollection(Instance.ExportWavFileSteps);
            }
        }

        /// <summary>
        /// Returns the clear bluetooth device list step collection containing all of the clear bluetooth device list steps that exist within this sequence.
        /// </summary>
        public ClearBluetoothDeviceListStepCollection ClearBluetoothDeviceListSteps
        {
            get
            {
                return new ClearBluetoothDeviceListStepCollection(Instance.ClearBluetoothDeviceListSteps);
            }
        }

        /// <summary>
        /// Returns the count of all the available sequence steps.
        /// </summary>
        public int Count
        {
            get
            {
                return ((ISequenceStepCollectionBase)Instance).Count;
            }
        }

        /// <summary>
        /// Collection indexer which allows enumeration of all the sequence steps available.
        /// </summary>
        /// <param name="index">The index of the sequence step to obtain.</param>
        /// <returns>The sequence step at the specified index.</returns>
        public SequenceStep this[int index]
        {
            get
            {
                return new SequenceStep(((ISequenceStepCollectionBase)Instance)[index]);
            }
        }

        /// <summary>
        /// Returns the prompt step collection containing all of the prompt steps that exist within this sequence.
        /// </summary>
        public PromptStepCollection PromptSteps
        {
            get
            {
                return new PromptStepCollection(((ISequenceStepCollectionBase)Instance).PromptSteps);
            }
        }

        /// <summary>
        /// Returns the program step collection containing all of the program steps that exist within this sequence.
        /// </summary>
        public ProgramStepCollection ProgramSteps
        {
            get
            {
                return new ProgramStepCollection(((ISequenceStepCollectionBase)Instance).ProgramSteps);
            }
        }

        /// <summary>
        /// Returns the delay step collection containing all of the delay steps that exist within this sequence.
        /// </summary>
        public DelayStepCollection DelaySteps
        {
            get
            {
                return new DelayStepCollection(((ISequenceStepCollectionBase)Instance).DelaySteps);
            }
        }

        /// <summary>
        /// Returns the set aux control output step collection containing all of the set aux control output steps that exist within this sequence.
        /// </summary>
        public SetAuxControlOutputStepCollection SetAuxControlOutputSteps
        {
            get
            {
                return new SetAuxControlOutputStepCollection(((ISequenceStepCollectionBase)Instance).SetAuxControlOutputSteps);
            }
        }

        /// <summary>
        /// Returns the set windows output device volume step collection containing all of the set windows output device volume steps that exist within this sequence.
        /// </summary>
        public SetWindowsOutputDeviceVolumeStepCollection SetWindowsOutputDeviceVolumeSteps
        {
            get
            {
                return new SetWindowsOutputDeviceVolumeStepCollection(((ISequenceStepCollectionBase)Instance).SetWindowsOutputDeviceVolumeSteps);
            }
        }

        /// <summary>
        /// Returns the set windows input device volume step collection containing all of the set windows input device volume steps that exist within this sequence.
        /// </summary>
        public SetWindowsInputDeviceVolumeStepCollection SetWindowsInputDeviceVolumeSteps
        {
            get
            {
                return new SetWindowsInputDeviceVolumeStepCollection(((ISequenceStepCollectionBase)Instance).SetWindowsInputDeviceVolumeSteps);
            }
        }

        /// <summary>
        /// Returns the checked state of the sequence steps.
        /// </summary>
        /// <returns>The checked state</returns>
        public SequenceStepCheckedState GetCheckedState()
        {
            return new SequenceStepCheckedState(((ISequenceStepCollectionBase)Instance).GetCheckedState());
        }

        /// <summary>
        /// Restores the checked state of the sequence steps.
        /// </summary>
        /// <param name="checkedState">The checked state to apply to the sequence steps.</param>
        public void ApplyCheckedState(SequenceStepCheckedState checkedState)
        {
            ((ISequenceStepCollectionBase)Instance).ApplyCheckedState(checkedState.Instance);
        }

        /// <summary>
        /// Copies all the steps that were previously copied via
        /// CopyCheckedStepsToClipboard() to this sequence data. Doing so
        /// creates copies of all those that were copied. The new steps are
        /// inserted at the index specified by insertIndex. If insertIndex is
        /// less than 0 - or if it is greater than the step count - then the
        /// new steps are appended at the end.
        /// </summary>
        /// <param name="insertIndex">
        /// The index within this sequence when the copied sequences are
        /// pasted.
        /// </param>
        public void PasteStepsFromClipboard(int insertIndex)
        {
            ((ISequenceStepCollectionBase)Instance).PasteStepsFromClipboard(insertIndex);
        }

        /// <summary>
        /// Copies all the mid-level sequence steps that are currently checked
        /// to the clipboard. This way, they can later be easily added to some
        /// other sequence via PasteStepsFromClipboard(). Sub-steps can not be
        /// copied. If they are checked, they will be ignored.
        /// </summary>
        public void CopyCheckedStepsToClipboard()
        {
            ((ISequenceStepCollectionBase)Instance).CopyCheckedStepsToClipboard();
        }

        /// <summary>
        /// Returns false if adding a step of this type would exceed the AP2700
        /// sequence step limitations.
        /// </summary>
        /// <param name="stepType">The step type.</param>
        /// <returns>If the step type may be added</returns>
        public bool CanAddStep(SequenceStepType stepType)
        {
            return ((ISequenceStepCollectionBase)Instance).CanAddStep(stepType);
        }

        /// <returns/>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }

    /// <summary>Common collection methods for the sequence steps.</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class SequenceStepCollectionBase : System.Collections.IEnumerable
    {
        internal readonly ISequenceStepCollectionBase Instance;
        internal SequenceStepCollectionBase(ISequenceStepCollectionBase instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns the count of all the available sequence steps.
        /// </summary>
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }

        /// <summary>
        /// Collection indexer which allows enumeration of all the sequence steps available.
        /// </summary>
        /// <param name="index">The index of the sequence step to obtain.</param>
        /// <returns>The sequence step at the specified index.</returns>
        public SequenceStep this[int index]
        {
            get
            {
                return new SequenceStep(Instance[index]);
            }
        }

        /// <summary>
        /// Returns the prompt step collection containing all of the prompt steps that exist within this sequence.
        /// </summary>
        public PromptStepCollection PromptSteps
        {
            get
            {
                return new PromptStepCollection(Instance.PromptSteps);
            }
        }

        /// <summary>
        /// Returns the program step collection containing all of the program steps that exist within this sequence.
        /// </summary>
        public ProgramStepCollection ProgramSteps
        {
            get
            {
                return new ProgramStepCollection(Instance.ProgramSteps);
            }
        }

        /// <summary>
        /// Returns the delay step collection containing all of the delay steps that exist within this sequence.
        /// </summary>
        public DelayStepCollection DelaySteps
        {
            get
            {
                return new DelayStepCollection(Instance.DelaySteps);
            }
        }

        /// <summary>
        /// Returns the set aux control output step collection containing all of the set aux control output steps that exist within this sequence.
        /// </summary>
        public SetAuxControlOutputStepCollection SetAuxControlOutputSteps
        {
            get
            {
                return new SetAuxControlOutputStepCollection(Instance.SetAuxControlOutputSteps);
            }
        }

        /// <summary>
        /// Returns the set windows output device volume step collection containing all of the set windows output device volume steps that exist within this sequence.
        /// </summary>
        public SetWindowsOutputDeviceVolumeStepCollection SetWindowsOutputDeviceVolumeSteps
        {
            get
            {
                return new SetWindowsOutputDeviceVolumeStepCollection(Instance.SetWindowsOutputDeviceVolumeSteps);
            }
        }

        /// <summary>
        /// Returns the set windows input device volume step collection containing all of the set windows input device volume steps that exist within this sequence.
        /// </summary>
        public SetWindowsInputDeviceVolumeStepCollection SetWindowsInputDeviceVolumeSteps
        {
            get
            {
                return new SetWindowsInputDeviceVolumeStepCollection(Instance.SetWindowsInputDeviceVolumeSteps);
            }
        }

        /// <summary>
        /// Returns the checked state of the sequence steps.
        /// </summary>
        /// <returns>The checked state</returns>
        public SequenceStepCheckedState GetCheckedState()
        {
            return new SequenceStepCheckedState(Instance.GetCheckedState());
        }

        /// <summary>
        /// Restores the checked state of the sequence steps.
        /// </summary>
        /// <param name="checkedState">The checked state to apply to the sequence steps.</param>
        public void ApplyCheckedState(SequenceStepCheckedState checkedState)
        {
            Instance.ApplyCheckedState(checkedState.Instance);
        }

        /// <summary>
        /// Copies all the steps that were previously copied via
        /// CopyCheckedStepsToClipboard() to this sequence data. Doing so
        /// creates copies of all those that were copied. The new steps are
        /// inserted at the index specified by insertIndex. If insertIndex is
        /// less than 0 - or if it is greater than the step count - then the
        /// new steps are appended at the end.
        /// </summary>
        /// <param name="insertIndex">
        /// The index within this sequence when the copied sequences are
        /// pasted.
        /// </param>
        public void PasteStepsFromClipboard(int insertIndex)
        {
            Instance.PasteStepsFromClipboard(insertIndex);
        }

        /// <summary>
        /// Copies all the mid-level sequence steps that are currently checked
        /// to the clipboard. This way, they can later be easily added to some
        /// other sequence via PasteStepsFromClipboard(). Sub-steps can not be
        /// copied. If they are checked, they will be ignored.
        /// </summary>
        public void CopyCheckedStepsToClipboard()
        {
            Instance.CopyCheckedStepsToClipboard();
        }

        /// <summary>
        /// Returns false if adding a step of this type would exceed the AP2700
        /// sequence step limitations.
        /// </summary>
        /// <param name="stepType">The step type.</param>
        /// <returns>If the step type may be added</returns>
        public bool CanAddStep(SequenceStepType stepType)
        {
            return Instance.CanAddStep(stepType);
        }

        /// <returns/>
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
