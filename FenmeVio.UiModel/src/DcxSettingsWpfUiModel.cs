/*
 * Wraps a Dcx sweep settings object for the view. The constructor subscribes to the settings'
 * port-step event, and each event is re-raised as a property change for PortNumSteps so bindings
 * re-read the value. It also exposes a command that opens the port table editor on the same
 * settings object, and Dispose unsubscribes from the event.
 */
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using System;
using System.Windows.Input;
using DalleVex.FenmeVio.UserModel;

namespace FenmeVio.UiModel
{
    public class DcxSettingsWpfUiModel : SweepUiModel
    {
        private DcxSweepSettings _settings;
        public DcxSettingsWpfUiModel(DcxSweepSettings settings)
        {
            _settings = settings;
            _settings.PortNumStepsChanged += OnPortNumStepsChanged;
            EditPortTableCommand = new BasicCommand(EditPortTable);
        }

        /// <summary>
        /// Only the notification is raised here, and the value itself is read live from the
        /// settings through PortNumSteps.
        /// </summary>
        private void OnPortNumStepsChanged(object sender, EventArgs e)
        {
            OnPropertyChanged(nameof(PortNumSteps));
        }

        public ICommand EditPortTableCommand { get; }
        public int PortNumSteps => _settings.PortNumSteps;

        private void EditPortTable()
        {
            DialogUtilities.DialogService.ShowEditDcxPortsDialog(_settings);
        }
        public override void Dispose()
        {
            // Setting the field to null makes a second Dispose do nothing, so the handler is
            // removed only once.
            if (_settings != null)
            {
                _settings.PortNumStepsChanged -= OnPortNumStepsChanged;
                _settings = null;
            }
        }

    }
}
