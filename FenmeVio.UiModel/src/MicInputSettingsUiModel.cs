using System;
using System.Collections.Generic;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;


namespace FenmeVio.UiModel
{
    /// <summary>
    /// UI model for individual Mic Input settings group.
    /// </summary>
    public class MicInputSettingsUiModel : ConnectorUiModel
    {
        private readonly ISignalPathSetupEditor _editor;
        private MicInputSettings _settings;
        private SignalPathSetupMeasurement _setup;
        private readonly BasicCommand _editInputRangesCommand;

        public BoolSetting TestMode => _settings.TestModeSetting;

        /// <summary>
        /// Constructor for a MicInputSettingsUiModel.
        /// </summary>
        /// <param name="setup">A reference to the SignalPathSetup that owns this Mic Input.</param>
        /// <param name="inputIndex">The 0-based index of the Mic Input this UI model binds to.</param>
        /// <param name="editor">An ISignalPathSetupEditor instance to enable modal UI triggers.</param>
        public MicInputSettingsUiModel(SignalPathSetupMeasurement setup, int inputIndex, ISignalPathSetupEditor editor)
        {
            _setup = setup;
            // Subscribes to the input at inputIndex; Dispose must unhook from the same index, so
            // the input at that index must not be replaced meanwhile.
            _setup.Inputs[inputIndex].AcousticInputChanged += OnAcousticInputChanged;
            _settings = setup.MicInputSettings;
            _editor = editor;
            InputIndex = inputIndex;
            var channels = new List<MicInputChannelUiModel>();
            // Wrappers are made once, so channels added to the settings later are not shown.
            for (var i = 0; i < _settings.Channels.Count; i++)
            {
                channels.Add(new MicInputChannelUiModel(_settings.Channels[i]));
            }
            Channels = channels;
            // The predicate re-reads the connector each time, so the command enables only while
            // the input connector is analog.
            _editInputRangesCommand = new BasicCommand(editor.EditInputRanges, EditInputRangesCommandActive);
        }

        private void OnAcousticInputChanged(object sender, EventArgs e)
        {
            // IsAcoustic is computed, so this event is its only change notification.
            RaisePropertyChanged("IsAcoustic");
        }

        private bool EditInputRangesCommandActive()
        {
            return CanEditInputRanges;
        }

        /// <summary>
        /// Gets the index of the Mic Input this UI model binds to. 
        /// </summary>
        public int InputIndex { get; }

        /// <summary>
        /// Returns true if the Mic Input this UI model binds to supports input level curves.
        /// </summary>
        public bool CanEditInputRanges => _setup.Inputs[InputIndex].InputConnector.IsAnalog;

        /// <summary>
        /// Indicates whether the Mic Input represents a signal acquired via acoustic input.
        /// </summary>
        public bool IsAcoustic => _setup.Inputs[InputIndex].AcousticInput;

        /// <summary>
        /// Provides a two-way bindable IIntSetting to the Number of Channels setting of this Mic Input.
        /// </summary>
        public IIntSetting NumChannelsSetting => _setup.Inputs[InputIndex].NumAnalogInputChannelsSetting;

        /// <summary>
        /// Contains the Mic Input Channels.
        /// </summary>
        public IEnumerable<MicInputChannelUiModel> Channels { get; }

        /// <summary>
        /// Provides access to the ICommand interface that when invoked will trigger invocation
        /// of a user interface that supports editing Input Ranges.
        /// </summary>
        public ICommand EditMicInputRangesCommand => _editInputRangesCommand;

        /// <summary>
        /// Gets a value indicating whether this Mic Input represents bench mode config state or live rig config state.
        /// </summary>
        public bool IsBenchMode => _setup.IsBenchMode;

        /// <summary>
        /// Allows Single Input channel index selection
        /// </summary>
        public IEnumSetting<SingleInputChannelIndex> SingleInputChannelSetting => _settings.SingleInputChannelSetting;

        #region Overrides of NotifiableBase

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (_setup != null)
                {
                    // Unhooks through the same index used in the constructor.
                    _setup.Inputs[InputIndex].AcousticInputChanged -= OnAcousticInputChanged;
                }
                _setup = null;
                _settings = null;
                // Left outside the null check so the command is disposed even once _setup is
                // already null.
                _editInputRangesCommand.Dispose();
            }
        }

        #endregion Overrides of NotifiableBase
    }
}
