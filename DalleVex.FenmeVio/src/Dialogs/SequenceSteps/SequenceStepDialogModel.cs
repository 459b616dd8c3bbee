/*
 * A base view model for WPF sequence step dialogs that holds the step's display title, its
 * editable name and a help context id. The OK, Cancel and Help commands do no work of their own;
 * each one forwards a SequenceStepDialogCommand value to the host dialog's ExecuteCommand.
 * Subclasses gate OK by overriding OkEnabled and call NotifyEnabledChanged whenever the conditions
 * behind it change. The constructor is protected, so only subclasses create instances.
 */
using System;
using System.Text;
using System.Windows.Input;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Commands;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
    internal class SequenceStepDialogModel : IDisposable, System.ComponentModel.INotifyPropertyChanged
    {
        protected readonly SequenceStepDialogWpf HostDialog;

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand HelpCommand { get; }

        public StringSetting NameSetting { get; private set; }
        public HelpContextId HelpId { get; }

        public string StepTitle { get; }

        protected SequenceStepDialogModel(SequenceStepKind step, SequenceStepDialogWpf hostDialog, HelpContextId helpId)
        {
            // The title is a resource string looked up by the step's type.
            StepTitle = ResourceService.GetString(step.StepType);
            HostDialog = hostDialog;
            HelpId = helpId;
            // The name setting starts from the step's current name.
            NameSetting = new StringSetting(step.Name, null);

            OkCommand = new BasicCommand(() => hostDialog.ExecuteCommand(SequenceStepDialogCommand.Ok),
                OkEnabled);
            CancelCommand = new BasicCommand(() => hostDialog.ExecuteCommand(SequenceStepDialogCommand.Cancel));
            HelpCommand = new BasicCommand(() => hostDialog.ExecuteCommand(SequenceStepDialogCommand.Help));
        }

        /// <summary>
        /// Bindings re-query OkEnabled only after this is called, so subclasses must call it when
        /// their state changes.
        /// </summary>
        protected void NotifyEnabledChanged()
        {
            ((BasicCommand) OkCommand).RaiseCanExecuteChanged();
            ((BasicCommand) CancelCommand).RaiseCanExecuteChanged();
        }

        protected virtual bool OkEnabled()
        {
            return true;
        }

        /// <summary>
        /// Overrides should call this base method so that NameSetting is released.
        /// </summary>
        public virtual void Dispose()
        {
            NameSetting.Dispose();
            NameSetting = null;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
