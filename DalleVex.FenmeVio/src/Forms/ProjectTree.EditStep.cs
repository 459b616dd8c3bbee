/*
 * Sends a sequence step to the settings dialog for its kind and reports whether the user accepted
 * it. Some dialogs list results, so the step's measurement is found first through the current
 * project's signal paths. Each dialog is shown modally over the tree and disposed by
 * ShowStepDialog. The switch takes the first case that matches, so a kind deriving from a kind in
 * an earlier case would open that earlier case's dialog.
 */
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Dialogs.SequenceSteps;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Forms
{
    internal partial class ProjectTree
    {
        /// <summary>
        /// Opens the settings dialog of a sequence step (a double-click on its node, Edit in its
        /// menu, or a step just added). Each dialog commits its own changes on OK. False when the
        /// user cancelled, so a step just added is taken out again. A step with nothing to set
        /// but its place in the sequence has no dialog and counts as accepted.
        /// </summary>
        private bool EditStep(SequenceStepKind step)
        {
            if (!step.CanEdit)
            {
                return true;
            }

            // The measurement is looked up once, before the switch, for the cases that pass its
            // result collection; it is null when the step has no context or no project is open,
            // and those cases then pass null through the ?. operator.
            BaseMeasurement measurement = GetStepMeasurement(step);
            switch (step)
            {
                case MeasurementStepKind measurementStep:
                    // A measurement step whose measurement cannot be found is accepted without a
                    // dialog; otherwise only OK accepts it.
                    return measurement == null
                           || ShowEditMeasurementSequenceStepDialog(this, measurementStep.StepName, measurement, measurementStep.NoteSettings) == DialogResult.OK;
                case AppendedMeasurementStepKind appendedStep:
                    // The step's name value is passed twice, once as the title and once as the
                    // last argument, and the handle filter accepts every handle.
                    return ShowStepDialog(new AppendedMeasurementStepDialog(appendedStep.Name.Value, appendedStep.Name, appendedStep.WfmHandle,
                                                                            handle => true, appendedStep.NoteSettings, appendedStep.Name.Value));
                case InputStepKind inputStep:
                    return ShowStepDialog(new InputStepDialog(inputStep));
                case PassFailStepKind passFailStep:
                    return ShowStepDialog(new PassFailStepDialog(passFailStep, measurement?.ResultCollection, step.UnitReferences));
                case ShellStepKind shellStep:
                    return ShowStepDialog(new ShellStepDialog(shellStep));
                case SetAuxControlOutputStepKind auxStep:
                    return ShowStepDialog(new SetAuxControlOutputStepDialog(auxStep, step.UnitReferences));
                case SetDcxControlOutputStepKind dcxStep:
                    return ShowStepDialog(new SetDcxControlOutputStepDialog(dcxStep, step.UnitReferences));
                case SetDcxDcvOutputStepKind dcvStep:
                    return ShowStepDialog(new SetDcxDcvOutputStepDialog(dcvStep, step.UnitReferences));
                case DelayStepKind delayStep:
                    return ShowStepDialog(new DelayStepDialog(delayStep, step.UnitReferences));
                case SetVddOutputStepKind vddStep:
                    return ShowStepDialog(new SetVddOutputStepDialog(vddStep, step.UnitReferences));
                case SetTransducerInputStepKind transducerInputStep:
                    return ShowStepDialog(new SetTransducerInputStepDialog(transducerInputStep));
                case SetTransducerOutputStepKind transducerOutputStep:
                    return ShowStepDialog(new SetTransducerOutputStepDialog(transducerOutputStep));
                case SetSwitcherConfigurationStepKind switcherStep:
                    return ShowStepDialog(new SetSwitcherConfigurationStepDialog(switcherStep));
                case ImportLimitsDataStepKind importLimitsStep:
                    return ShowStepDialog(new ImportLimitsStepDialog(importLimitsStep, measurement?.ResultCollection, step.UnitReferences));
                case ImportResultDataStepKind importStep:
                    return ShowStepDialog(new ImportDataStepDialog(importStep, measurement?.ResultCollection));
                case ExportResultDataStepKind exportStep:
                    return ShowStepDialog(new ExportDataStepDialog(exportStep, measurement?.ResultCollection));
                case MakeResultVisibleStepKind visibleStep:
                    return ShowStepDialog(new MakeResultVisibleStepDialog(visibleStep, measurement?.ResultCollection));
                case ImportGeneratorEqStepKind generatorEqStep:
                    return ShowStepDialog(new ImportOutputEqStepDialog(generatorEqStep));
                case ImportAmplifierCorrectionCurveStepKind correctionStep:
                    // Both the generator EQ kind and the amplifier correction curve kind open an
                    // ImportOutputEqStepDialog.
                    return ShowStepDialog(new ImportOutputEqStepDialog(correctionStep));
                case CalibrateFromTedsBaseStepKind tedsStep:
                    return ShowStepDialog(new MicSensitivityStepDialog(tedsStep));
                case EnableWidebandSpeechStepKind widebandStep:
                    return ShowStepDialog(new EnableWidebandSpeechStepDialog(widebandStep));
                case AvrcpSetAbsoluteVolumeStepKind volumeStep:
                    return ShowStepDialog(new AvrcpSetAbsoluteVolumeStepDialog(volumeStep));
                case SetBluetoothTransmitPowerStepKind powerStep:
                    return ShowStepDialog(new SetBluetoothTransmitPowerStepDialog(powerStep));
                case SendCecMessageStepKind cecStep:
                    // The CEC dialog uses the setup context of the step's own context; without one
                    // it falls back to the active signal path's setup, and it gets null when
                    // neither exists.
                    return ShowStepDialog(new SendCecPingStepDialog(cecStep, cecStep.Context?.SetupContext ?? State.Facade.OmManager.Instance.ActiveSignalPath?.SignalPathSetup));
                case SendPdmControlCodesStepKind pdmStep:
                    return ShowStepDialog(new SendPdmControlCodesStepDialog(pdmStep));
                case SetDeviceDelayStepKind deviceDelayStep:
                    // Unlike the other dialogs, this one is constructed empty and bound to its
                    // step with Connect before it is shown.
                    var deviceDelayDialog = new SetDeviceDelayStepDialog();
                    deviceDelayDialog.Connect(deviceDelayStep);
                    return ShowStepDialog(deviceDelayDialog);
                // Kinds not listed here have no dialog and count as accepted, so a newly added
                // step of such a kind is kept.
                default:
                    return true;
            }
        }

        /// <summary>Shows a step's dialog over the tree; true when it was closed with OK.</summary>
        private bool ShowStepDialog(Form dialog)
        {
            // Every dialog passed here is newly created by EditStep, so disposing it after the
            // modal loop is correct, and the using block also disposes it if ShowDialog throws.
            using (dialog)
            {
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>The measurement a step belongs to (made when it does not exist yet); null for a step of the whole sequence.</summary>
        private BaseMeasurement GetStepMeasurement(SequenceStepKind step)
        {
            MeasurementContextKind context = step.Context;
            // Without a context the step belongs to the whole sequence, and without a project
            // there are no signal paths to search; both cases give null.
            if (context == null || _currentProject == null)
            {
                return null;
            }
            // The as-cast yields null when the item found is not a MeasurementContextItemProxy,
            // and the ?. on the next line then returns null as well.
            var proxy = _currentProject.Project.SignalPaths.FindMeasurement(context) as MeasurementContextItemProxy;
            return proxy?.GetMeasurement(true);
        }
    }
}
