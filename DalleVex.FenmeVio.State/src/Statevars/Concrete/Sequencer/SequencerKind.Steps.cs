/*
 * Runs one sequence step by matching its concrete kind and acting on the instrument state below
 * the CoronaKind ancestor. Most kinds commit batches of ScalarChange; a few call the step's own
 * import, export or shell method, the measurement context, or the PDM and CEC senders. Every run
 * ends the same way: a DelayStepKind waits its delay after its work, and then a pending cancel
 * request is turned into an exception. CopyChanges builds the batches for whole setting groups,
 * InputLocked holds back the digital sync step, and Wait and ShowMessage report through the same
 * progress handler that the step's work is given.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The work of each kind of step when the sequence runs it.</summary>
    public partial class SequencerKind
    {
        /// <summary>
        /// Does what the step is for, through the state and instrument calls its panel or dialog uses (a step of a
        /// measurement, <paramref name="context"/>, acts on that measurement; null before and after the measurements).
        /// A step that sets control outputs shows its message and then waits its delay.
        /// </summary>
        private void DoStepWork(SequenceStepKind step, MeasurementContextKind context, MeasurementProgressEventHandler progress)
        {
            // Most cases read or change settings below this ancestor, so it is found once before
            // the switch; the import, export and shell cases do not use it.
            CoronaKind root = FindAncestor<CoronaKind>();
            switch (step)
            {
                case ImportResultDataStepKind import:
                    import.Import(progress);
                    break;
                case ImportLimitsDataStepKind limits:
                    limits.ImportLimits(progress);
                    break;
                case ExportResultDataStepKind export:
                    export.Export(progress);
                    break;
                case SetDeviceDelayStepKind deviceDelay:
                    // The stimulus is built, played through the output EQ and acquired at this one
                    // sample rate of the setup context, so the delays compare samples taken at the
                    // same rate.
                    double rate = MeasurementContextKind.SampleRateOf(deviceDelay.SetupContext);
                    double[] stimulus = deviceDelay.Settings.Stimulus(rate);
                    // Asks for MeasuredChannel + 1 channels so that zero-based channel n is among
                    // those heard; the acquisition lasts as many samples as the stimulus has.
                    OmDataChannelCollection heard = MeasurementContextKind.Acquire(deviceDelay.SetupContext, MeasurementContextKind.ThroughOutputEq(deviceDelay.SetupContext,
                        MeasurementContextKind.StimulusOutputs(deviceDelay.Settings.Generator, stimulus, rate), rate),
                        rate, stimulus.Length, deviceDelay.MeasuredChannel.Value + 1);
                    // Only the measured channel's delay is kept, and its index is clamped to the
                    // last channel heard: with MeasuredChannel 3 and two channels heard, the delay
                    // at index 1 is written to DeviceDelay.
                    ChangeBatch.Commit(new ScalarChange(deviceDelay.SetupContext.DeviceDelay,
                        MeasurementContextKind.Delays(stimulus, heard)[Math.Min(deviceDelay.MeasuredChannel.Value, heard.ChannelCount - 1)]));
                    break;
                case ShellStepKind shell:
                    shell.Execute();
                    break;
                case SetAuxControlOutputStepKind aux:
                    // The outputs are set through SetGpoFromAuxControl before the message, so the
                    // message is reported only after they change.
                    root.SetGpoFromAuxControl(aux.AuxControl);
                    ShowMessage(aux.Message.Value, progress);
                    break;
                case SetDcxControlOutputStepKind dcx:
                    DCxSettingsKind dcxSettings = root.ActiveSetup.DcxSettings;
                    // The port value, cast to int, picks PortA to PortD in that order, so it must
                    // lie in 0 to 3.
                    AuxControlKind port = new[] { dcxSettings.PortA, dcxSettings.PortB, dcxSettings.PortC, dcxSettings.PortD }[(int)dcx.Port.Value];
                    // Only lines whose step state is On or Off are changed, all in one batch; a
                    // line in any other state keeps its current value.
                    ChangeBatch.Commit(Enumerable.Range(0, AuxControlKind.LineCount)
                        .Where(i => dcx.PortControl[i].Value == AuxControlState.On || dcx.PortControl[i].Value == AuxControlState.Off)
                        .Select(i => new ScalarChange(port[i], dcx.PortControl[i].Value)).ToArray());
                    ShowMessage(dcx.Message.Value, progress);
                    break;
                case SetDcxDcvOutputStepKind dcv:
                    DCxSettingsKind dcvSettings = root.ActiveSetup.DcxSettings;
                    // Dcv1 picks the first level and enable; any other channel value picks the
                    // second pair, and both values go in one batch.
                    bool first = dcv.Port.Value == DcxDcvChannel.Dcv1;
                    ChangeBatch.Commit(new ScalarChange(first ? dcvSettings.Dcv1Level : dcvSettings.Dcv2Level, dcv.Level.Value),
                        new ScalarChange(first ? dcvSettings.Dcv1Enable : dcvSettings.Dcv2Enable, dcv.Enable.Value));
                    ShowMessage(dcv.Message.Value, progress);
                    break;
                case EnableGeneratorStepKind _:
                    (context ?? root.CurrentContextRecord.Value)?.GetPromptGeneratorSettingsEditorIfAvailable()?.SetGeneratorState(true, progress);
                    break;
                case StartAnalogSineGeneratorStepKind start:
                    // The monitor's copied settings and its On switch go in one batch, with On
                    // placed after the copied values.
                    ChangeBatch.Commit(CopyChanges(start.Settings, root.AnalogOutputMonitor).Concat(new[] { new ScalarChange(root.AnalogOutputMonitor.On, start.On.Value) }).ToArray());
                    break;
                case StopAnalogSineGeneratorStepKind _:
                    ChangeBatch.Commit(new ScalarChange(root.AnalogOutputMonitor.On, false));
                    break;
                case SetVddOutputStepKind vdd:
                    // PDM16 picks the Pdm16 monitor; any other selection picks PdmMonitor.
                    Pdm16MonitorKind pdm = vdd.ModuleSelection.Value == PdmVddSelection.PDM16 ? root.Pdm16Monitor : root.PdmMonitor;
                    ChangeBatch.Commit(new ScalarChange(pdm.VddLevel, vdd.VddLevel.Value), new ScalarChange(pdm.VddOn, vdd.VddOn.Value));
                    break;
                case SetPowerAmpOutputStepKind powerAmp:
                    ChangeBatch.Commit(new ScalarChange(root.ActiveSetup.AmplifierSettings.SpeakerConnection, powerAmp.Output.Value));
                    break;
                case SetHeadphoneAmpOutputStepKind headphones:
                    AmplifierSettingsKind amplifiers = root.ActiveSetup.AmplifierSettings;
                    ChangeBatch.Commit(new ScalarChange(amplifiers.HeadphoneChannels, headphones.Output.Value), new ScalarChange(amplifiers.ImpedanceChannel, headphones.SenseChannel.Value));
                    break;
                case SetTransducerInputStepKind transducerIn:
                    AtaInputSettingsKind ata = root.ActiveSetup.AtaInputSettings;
                    ChangeBatch.Commit(new ScalarChange(ata.Mic1Setting, transducerIn.Mic1.Value), new ScalarChange(ata.Mic2Setting, transducerIn.Mic2.Value),
                        new ScalarChange(ata.CurrentSenseSetting, transducerIn.Sense.Value), new ScalarChange(ata.PhantomPowerSeting, transducerIn.MicPower.Value),
                        new ScalarChange(ata.CcpPowerSetting, transducerIn.CcpPower.Value));
                    break;
                case SetTransducerOutputStepKind transducerOut:
                    AtaOutputSettingsKind ataOut = root.ActiveSetup.AtaOutputSettings;
                    ChangeBatch.Commit(new ScalarChange(ataOut.PowerAmpASetting, transducerOut.AmpA.Value), new ScalarChange(ataOut.PowerAmpBSetting, transducerOut.AmpB.Value));
                    break;
                case SetSwitcherConfigurationStepKind switchers:
                    SignalPathSetupContext setup = root.ActiveSetup;
                    ChangeBatch.Commit(CopyChanges(switchers.InputSwitchers, setup.InputSwitchers).Concat(CopyChanges(switchers.OutputSwitchers, setup.OutputSwitchers)).ToArray());
                    break;
                case SelectInputEqStepKind inputEq:
                    // InputIndex picks the input and Channel picks the EQ of one of its channels,
                    // both counted from 0 within the ranges that the step's IntKinds hold.
                    InputEqKind channelEq = root.ActiveSetup.InputSettings[inputEq.InputIndex.Value].InputEq[inputEq.Channel.Value];
                    if (inputEq.Selection.Value == EqStepSelection.FromFile)
                        root.ActiveSetup.LoadInputEqFile(inputEq.FilePath.Value, channelEq, true, inputEq.Invert.Value, true, false);
                    else
                        root.ActiveSetup.SelectInputEqTable(inputEq.EqHandle.Value, channelEq);
                    break;
                case SelectOutputEqStepKind outputEq:
                    if (outputEq.Selection.Value == EqStepSelection.FromFile)
                        root.ActiveSetup.LoadOutputEqFile(outputEq.FilePath.Value, true, outputEq.Invert.Value, true, false);
                    else
                        root.ActiveSetup.SelectOutputEqTable(outputEq.EqHandle.Value);
                    break;
                case ImportGeneratorEqStepKind generatorEq:
                    // Outside a measurement, or with no generator editor, this throws; past this
                    // point context is known not to be null.
                    GenEqSettingsKind eq = context?.GetPromptGeneratorSettingsEditorIfAvailable()?.GenRecord.Ampl.GenEqSettings
                        ?? throw new InvalidOperationException("The measurement's generator takes no EQ.");
                    generatorEq.Import(eq, context.UnitReferences.Value);
                    break;
                case ImportAmplifierCorrectionCurveStepKind correction:
                    // Only a ChirpBaseMeasurementKind context holds the curve settings; any other
                    // context, or none, throws.
                    AmplifierCorrectionCurveSettingsKind curve = (context as ChirpBaseMeasurementKind)?.Settings.ImpedanceAnalysisSettings.AmplifierCorrectionCurveSettings
                        ?? throw new InvalidOperationException("The measurement takes no amplifier correction curve.");
                    curve.LoadFile(correction.FilePath.Value, true, false, context.UnitReferences.Value);
                    break;
                case ExportWavFileStepKind wav:
                    SaveFileSettingsKind file = wav.SavedWaveformFileSettings;
                    // The file path built from the step's folder and name goes through the user
                    // variable expansion before the export; the audio type is converted by its
                    // numeric value.
                    wav.RequireResult().ExportDataToWav(root.UserVariables.Expand(new AudioFileState(file.RecordingFolderName.Value, file.RecordingFileName.Value).FullPath, true),
                        new DataSet(wav.DataType.Value.ToDataType(), wav.DataIndex.Value), (FileAudioType)(int)file.AudioTypeToRecord.Value, file.OutputFileBitDepth.Value, file.ReplaceRecordedFile.Value);
                    break;
                case SaveGeneratorWaveformStepKind waveform:
                    GeneratedFileSettingsKind generated = waveform.Settings;
                    ChirpBaseSettingsKind chirp = (context as ChirpBaseMeasurementKind)?.Settings
                        ?? throw new InvalidOperationException("The measurement's generator cannot be saved as a waveform.");
                    chirp.SaveGeneratorWaveform(new AudioFileState(generated.RecordingFolderName.Value, generated.RecordingFileName.Value)
                    {
                        AudioType = generated.AudioTypeToRecord.Value,
                        BitDepth = generated.BitDepth.Value,
                        Replace = generated.ReplaceRecordedFile.Value,
                    }, progress);
                    break;
                case ClearVariableValueStepKind clear:
                    // The first variable with the step's name is cleared to an empty string; when
                    // no variable has that name, the step does nothing.
                    UserVariableKind variable = root.UserVariables.Items.FirstOrDefault(v => v.Name.Value == clear.VariableName.Value);
                    if (variable != null)
                        ChangeBatch.Commit(new ScalarChange(variable.Value, string.Empty));
                    break;
                case MakeResultVisibleStepKind visible:
                    Results.ResultKindBase shown = visible.RequireResult();
                    // The change is handed to DoActionOnUiThread, against the step's measurement
                    // or else the current context record.
                    State.Facade.OmManager.Instance.DoActionOnUiThread(() => State.Facade.OmManager.Instance.ChangeActiveResult(shown, context ?? root.CurrentContextRecord.Value));
                    break;
                case SendCecMessageStepKind cec:
                    // A message id is sent only with TypeId, and message bytes go with every type
                    // except Ping.
                    root.SendCecMessage(cec.SendFrom.Value, cec.Target.Value, cec.MessageType.Value == CecMessageSendType.TypeId ? (byte)cec.MessageId.Value : (byte?)null,
                        cec.MessageType.Value == CecMessageSendType.Ping ? null : cec.MessageBytes.Value, true);
                    break;
                case SendPdmControlCodesStepKind codes:
                    root.PdmMonitor.OutputControlCodes.SendControlCodes(codes.ControlCodes.Value, codes.ControlCodeMsbFirst.Value, codes.ControlCodeEdge.Value, false);
                    break;
                case SendIndefinitePdmControlStepKind indefinite:
                    // One code with a count of 1, sent with a last argument of true where the
                    // finite codes above pass false.
                    root.PdmMonitor.OutputControlCodes.SendControlCodes(new[] { new PdmControlCode { Value = (byte)indefinite.CodeValue.Value, Count = 1 } },
                        indefinite.ControlCodeMsbFirst.Value, indefinite.ControlCodeEdge.Value, true);
                    break;
                case StopSendingPdmControlCodeStepKind _:
                    root.PdmMonitor.OutputControlCodes.StopSendingControlCodes();
                    break;
                case SetWindowsDeviceVolumeStepKind volume:
                    // An input volume step sets the Windows input device; every other volume step
                    // sets the output device.
                    WindowsAudioConnectorBaseKind device = volume is SetWindowsInputDeviceVolumeStepKind ? (WindowsAudioConnectorBaseKind)root.ActiveSetup.WindowsAudioInput : root.ActiveSetup.WindowsAudioOutput;
                    // The step's volumes are ratios of full volume, the device's are in dB.
                    ChangeBatch.Commit(device.GetDeviceVolumeSetting().Zip(volume.GetVolumes(), (setting, level) => new ScalarChange(setting, 20 * Math.Log10(level.Value))).ToArray());
                    break;
                case LoadCustomDataStepKind _:
                    // Without a measurement there is nothing to refresh; among the measurement's
                    // results, only custom XY results and custom meters are refreshed.
                    foreach (Results.ResultKindBase result in context?.ResultList.Items ?? Enumerable.Empty<Results.ResultKindBase>())
                    {
                        (result as Results.CustomXYResultKind)?.RefreshData(true);
                        (result as Results.CustomMeterKind)?.RefreshData(true);
                    }
                    break;
                case EnableVbiasStepKind _:
                    ChangeBatch.Commit(new ScalarChange(root.ActiveSetup.VBiasSettings.Enable1, true));
                    break;
                case CalibrateFromTedsBaseStepKind teds:
                    // Calibrate is a static delegate that must be assigned before a TEDS step
                    // runs.
                    if (CalibrateFromTedsBaseStepKind.Calibrate == null)
                        throw new InvalidOperationException("The program has not set how TEDS are read.");
                    CalibrateFromTedsBaseStepKind.Calibrate(teds, root.ActiveSetup);
                    break;
                case BluetoothStepKind bluetooth:
                    DoBluetoothStepWork(bluetooth, root, progress);
                    break;
                case DigitalSyncDelayStepKind sync:
                    // Polls every 100 ms, checking for cancel each time, until the first input
                    // reports a sample rate; the poll has no time limit.
                    while (!InputLocked())
                    {
                        ThrowIfCancelled();
                        Thread.Sleep(100);
                    }
                    // This delay is passed to Wait as it is, in seconds, unlike the DelayStepKind
                    // delay below.
                    Wait(sync.Delay.Value, () => !_cancelRequested(), progress);
                    break;
            }
            // Runs after the switch, so a step that is a DelayStepKind does its own work first;
            // the value is divided by 1000 because Wait counts in seconds.
            if (step is DelayStepKind delay)
                Wait(delay.Delay.Value / 1000, () => !_cancelRequested(), progress);
            // Wait stops early on cancel without throwing, so this turns a cancel during the work
            // or the wait into an exception for the caller.
            ThrowIfCancelled();
        }

        /// <summary>The changes that give the settings below <paramref name="to"/> the values of those below <paramref name="from"/> (a kind of the same make).</summary>
        private static IEnumerable<StatebaseChange> CopyChanges(CollectionKind from, CollectionKind to)
        {
            // Pairs the scalar descendants of both kinds by position, so both must hold the same
            // settings in the same order; Zip stops at the shorter of the two.
            return from.ScalarDescendants.Zip(to.ScalarDescendants, (source, target) => new ScalarChange(target, source.ObjectValue));
        }

        /// <summary>Whether the instrument's first input measures a sample rate (a digital input has locked).</summary>
        private static bool InputLocked()
        {
            // The output rate is read but not used.
            State.Facade.OmManager.Instance.ReadMeasuredSampleRates(out double[] inputRates, out double outputRate);
            // An empty rate array, or a first rate of 0, counts as not locked.
            return inputRates.Length > 0 && inputRates[0] > 0;
        }

        private static void ShowMessage(string message, MeasurementProgressEventHandler progress)
        {
            // A null or empty message reports nothing; any other message is reported at 0 percent.
            if (!string.IsNullOrEmpty(message))
                progress?.Invoke(0, message);
        }

        /// <summary>Waits <paramref name="seconds"/>, or less where <paramref name="goOn"/> turns false, reporting the wait's progress.</summary>
        private static void Wait(double seconds, Func<bool> goOn, MeasurementProgressEventHandler progress)
        {
            var watch = Stopwatch.StartNew();
            // A zero or negative time never enters the loop, and the loop also ends when goOn
            // turns false.
            while (watch.Elapsed.TotalSeconds < seconds && goOn())
            {
                // The percentage is capped at 100: after 1.5 s of a 3 s wait it reports 50.
                progress?.Invoke(Math.Min(100, 100 * watch.Elapsed.TotalSeconds / seconds), ResourceService.GetString(ResourceString.WaitingForHardware));
                // Sleeps at most 100 ms and never longer than the time left: with 0.03 s left it
                // sleeps 30 ms, so the wait does not overshoot by a whole step.
                Thread.Sleep(Math.Min(100, (int)Math.Ceiling((seconds - watch.Elapsed.TotalSeconds) * 1000)));
            }
        }
    }
}
