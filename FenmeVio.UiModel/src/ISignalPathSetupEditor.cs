using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The dialogs and editors that the signal path setup view models open for the user (input and output
    /// settings, CEC, EDID, input ranges, references, regulation, input files). The program's signal path setup
    /// editor implements it and hands it to the view models; the EQ choosers use it as their EQ editor.
    /// </summary>
    public interface ISignalPathSetupEditor : IEqEditor, IDisposable
    {
        /// <summary>The signal path setup being edited.</summary>
        SignalPathSetupMeasurement Setup { get; }

        /// <summary>Whether dialogs may be shown now (not while a remote call runs, or where add-ins forbid it).</summary>
        bool AllowShowDialogs { get; }

        /// <summary>Whether the input connector has a settings dialog of its own.</summary>
        bool HasAdvancedSettings(InputConnectorType connectorType);

        /// <summary>Whether the output connector has a settings dialog of its own.</summary>
        bool HasAdvancedSettings(OutputConnectorType connectorType);

        void ShowInputSettingsDialog(InputSettingsUiModel inputModel);

        void ShowOutputSettingsDialog(OutputSettingsUiModel outputModel);

        void ShowStatusBitsAndInfoFramesDialog();

        void ShowTxCecDialog(OutputConnectorType connectorType);

        void ShowRxCecDialog(InputConnectorType connectorType);

        /// <summary>Shows the Windows audio format window until closeSignal fires.</summary>
        void ShowWindowsAudioFormatSelection(WindowsAudioFormatSelectionUiModel model, IObservable<bool> closeSignal);

        /// <summary>Lets the user edit an EDID; gives the edited bytes (the source where the user cancels).</summary>
        byte[] ShowEdidEditor(byte[] source);

        void ChooseInputFiles();

        /// <summary>Zeroes the DC offset of the analog inputs.</summary>
        void CalibrateOffset();

        void EditInputRanges();

        void EditDbSplMicReferences(int inputIndex, bool isAcousticInput);

        void ShowRegulationDialog();

        void CloseDbRefsWindow();

        void CloseSplRefsWindow();

        /// <summary>Closes the dialogs the editor opened, the Bluetooth actions dialog too unless told otherwise.</summary>
        void CloseDialogs(bool closeBluetoothActionsDialog = true);
    }
}
