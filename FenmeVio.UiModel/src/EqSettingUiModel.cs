using System;
using System.Windows.Input;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The EQ chooser of an output (or jitter) EQ: the names offered, the one selected, and the
    /// command that edits the table. A choice goes through the editor, which also handles the
    /// "create new" and "load from file" entries.
    /// </summary>
    public class EqSettingUiModel : DisposableNotifiableBase
    {
        private IoEqSettings _settings;
        private readonly IEqEditor _editor;
        private readonly BasicCommand _editEqCommand;

        public EqSettingUiModel(IoEqSettings settings, IEqEditor editor)
        {
            _settings = settings;
            _editor = editor;
            // The table can be edited only while the settings allow it.
            _editEqCommand = new BasicCommand(() => _editor.EditEq(_settings), () => _settings.EditEnabled.Value)
                .Observe(_settings.EditEnabled);

            _settings.EqNamesChanged += OnEqNamesChanged;
            _settings.SignalDefinitionChanged += OnSelectedEqChanged;
            _settings.EqChannelsExceededChanged += OnEqChannelsExceededChanged;
        }

        public string[] EqNames => _settings.EqNames;

        /// <summary>
        /// The selected EQ's name; setting it hands the choice to the editor, and the change comes
        /// back through the settings' SignalDefinitionChanged.
        /// </summary>
        public string SelectedEq
        {
            get => _settings.Eq;
            set => _editor.SelectEq(_settings, value);
        }

        public bool EqChannelsExceeded => _settings.EqChannelsExceeded;

        public ICommand EditEqCommand => _editEqCommand;

        private void OnEqNamesChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(EqNames));
        }

        private void OnSelectedEqChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(SelectedEq));
        }

        private void OnEqChannelsExceededChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(EqChannelsExceeded));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _settings.EqNamesChanged -= OnEqNamesChanged;
                _settings.SignalDefinitionChanged -= OnSelectedEqChanged;
                _settings.EqChannelsExceededChanged -= OnEqChannelsExceededChanged;
                _editEqCommand.Dispose();
                _settings = null;
            }
        }
    }
}
