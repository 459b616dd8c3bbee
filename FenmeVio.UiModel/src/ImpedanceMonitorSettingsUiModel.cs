/*
 * Exposes an impedance monitor input of a signal path setup, identified by its index in the
 * setup's Inputs. It also offers a command that opens the editor's input-range editing.
 */
using System;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class ImpedanceMonitorSettingsUiModel : ConnectorUiModel
    {
        #region fields
        private readonly SignalPathSetupMeasurement _setup;
        private readonly BasicCommand _editInputRangesCommand;

        #endregion fields

        #region Constructors
        public ImpedanceMonitorSettingsUiModel(SignalPathSetupMeasurement setup, int inputIndex, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            InputIndex = inputIndex;
            // The command is enabled only while CanEditInputRanges holds, and that property
            // re-reads the input's connector each time it is asked.
            _editInputRangesCommand = new BasicCommand(editor.EditInputRanges, EditInputRangesCommandActive);
        }
        #endregion Constructors

        #region command handlers
        public ICommand EditInputRangesCommand => _editInputRangesCommand;

        private bool EditInputRangesCommandActive()
        {
            return CanEditInputRanges;
        }
        #endregion command handlers

        #region Settings editors

        public int InputIndex { get; }
        /// <summary>
        /// Evaluated on every read, with no cached value and no change notification. InputIndex
        /// must be a valid index into Inputs.
        /// </summary>
        public bool CanEditInputRanges => _setup.Inputs[InputIndex].InputConnector.IsAnalog;
        public bool IsBenchMode => _setup.IsBenchMode;
        #endregion Settings editors

        #region Implementation of the IDisposable pattern
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _editInputRangesCommand.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Implementation of the IDisposable pattern
    }
}
