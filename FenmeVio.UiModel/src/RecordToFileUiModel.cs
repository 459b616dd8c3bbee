using System.Windows.Input;
using DalleVex.FenmeVio.UserModel.Measurements;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// The record-to-file settings of a measurement's WPF view: whether the acquisition is saved, and the command
    /// that opens the program's record-to-file settings dialog over them.
    /// </summary>
    public class RecordToFileUiModel : DisposableNotifiableBase
    {
        private BasicCommand _showSettingsCommand;

        public RecordToFileUiModel(RecordToFileSettings settings)
        {
            Settings = settings;
            _showSettingsCommand = new BasicCommand(() => DialogUtilities.DialogService.ShowRecordToFileSettingsDialog(this));
        }

        public RecordToFileSettings Settings { get; private set; }

        public ICommand ShowSettingsCommand => _showSettingsCommand;

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _showSettingsCommand?.Dispose();
            _showSettingsCommand = null;
            Settings = null;
        }
    }
}
