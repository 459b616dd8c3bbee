/*
 * Base for the channel-map menus: holds the menu items, the status text and a command that opens
 * the channel assignment dialog. Subclasses fill MenuItems and implement
 * CreateAssignmentStateText, then call RefreshAssignmentStateText to store its result in
 * AssignmentStateText. Dispose disposes each menu item and the command and clears the references.
 */
#region using

using System.Collections.ObjectModel;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using static FenmeVio.UiModel.Common.DialogUtilities;

#endregion

namespace FenmeVio.UiModel
{
    public abstract class OutputChannelMapUiModel : DisposableNotifiableBase
    {
        private string _assignmentStateText;

        protected OutputChannelMapUiModel(IAdvancedSettingsParameters advancedSettingsParameters, bool isIsAdvancedDialog)
        {
            AdvancedSettingsParameters = advancedSettingsParameters;
            IsInAdvancedDialog = isIsAdvancedDialog;
            // Created here, before subclass constructors run, so their menu entries can already
            // call it.
            CustomMapCommand = new BasicCommand(CustomMapCommandExecute);
        }

        public IAdvancedSettingsParameters AdvancedSettingsParameters { get; private set; }

        public ObservableCollection<OutputChannelUiModel> MenuItems { get; } = new ObservableCollection<OutputChannelUiModel>();

        public bool IsInAdvancedDialog { get; }

        public string AssignmentStateText
        {
            get => _assignmentStateText;
            set => SetValue(ref _assignmentStateText, value);
        }

        public System.Windows.Input.ICommand CustomMapCommand { get; private set; }

        protected abstract string CreateAssignmentStateText();

        protected void RefreshAssignmentStateText()
        {
            AssignmentStateText = CreateAssignmentStateText();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Items are disposed before the list is cleared so their commands are released;
                // null entries are skipped.
                ClearMenuItems();
                (CustomMapCommand as BasicCommand)?.Dispose();
                CustomMapCommand = null;
                AdvancedSettingsParameters = null;
            }
        }

        protected void ClearMenuItems()
        {
            foreach (var item in MenuItems)
            {
                item?.Dispose();
            }
            MenuItems.Clear();
        }

        private void CustomMapCommandExecute(object obj)
        {
            // Uses the stored parameters, which are null after Dispose.
            DialogService.ShowChannelAssignmentDialog(AdvancedSettingsParameters);
        }
    }
}
