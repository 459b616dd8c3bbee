namespace DalleVex.Components.WPF.Common {
    using System;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using global::FenmeVio.UiModel.Commands;
    using global::FenmeVio.UiModel.Common;
    using DalleVex.FenmeVio.UserModel;

    /// <summary>
    /// A dialog window that shows its content above an accept and a cancel button. Accepting runs
    /// the ui model's accept command and closes with a true result; cancelling (the button, Esc or
    /// the window frame) runs its cancel command and closes with false. F1 opens the help topic.
    /// The look is in Themes/Generic.xaml.
    /// </summary>
    public class CommitCancelWindow : Window {
        public static readonly DependencyProperty AcceptButtonTextProperty =
            DependencyProperty.Register(nameof(AcceptButtonText), typeof(string), typeof(CommitCancelWindow),
                new PropertyMetadata(Properties.Resources.AcceptButtonDefaultText));

        public static readonly DependencyProperty CancelButtonTextProperty =
            DependencyProperty.Register(nameof(CancelButtonText), typeof(string), typeof(CommitCancelWindow),
                new PropertyMetadata(Properties.Resources.CancelButtonDefaultText));

        private readonly BasicCommand _acceptWindowCommand;
        private IAcceptCancelUiModel _acceptCancelUiModel;
        private bool _closingHandled;

        static CommitCancelWindow() {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CommitCancelWindow),
                new FrameworkPropertyMetadata(typeof(CommitCancelWindow)));
        }

        public CommitCancelWindow() {
            _acceptWindowCommand = new BasicCommand(Accept, CanAccept);
            CancelWindowCommand = new BasicCommand(Cancel);
            ShowInTaskbar = false;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Esc cancels through the same command as the button, so the prompt on cancel applies.
            InputBindings.Add(new KeyBinding(CancelWindowCommand, Key.Escape, ModifierKeys.None));
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (s, e) => ShowHelp()));
            ContextMenu = new ContextMenu();
            ContextMenu.Items.Add(new MenuItem { Header = Properties.Resources.HelpContextMenuHeader, Command = ApplicationCommands.Help });
        }

        /// <summary>The model whose accept and cancel commands the buttons run.</summary>
        public IAcceptCancelUiModel AcceptCancelUiModel {
            get => _acceptCancelUiModel;
            set {
                if (_acceptCancelUiModel is INotifyPropertyChanged oldNotify) {
                    oldNotify.PropertyChanged -= OnUiModelPropertyChanged;
                }
                if (_acceptCancelUiModel?.AcceptCommand != null) {
                    _acceptCancelUiModel.AcceptCommand.CanExecuteChanged -= OnAcceptCanExecuteChanged;
                }
                _acceptCancelUiModel = value;
                if (value is INotifyPropertyChanged newNotify) {
                    newNotify.PropertyChanged += OnUiModelPropertyChanged;
                }
                if (value?.AcceptCommand != null) {
                    value.AcceptCommand.CanExecuteChanged += OnAcceptCanExecuteChanged;
                }
                _acceptWindowCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>The help topic that F1 opens.</summary>
        public HelpContextId HelpId { get; set; }

        /// <summary>When set, cancelling with changes asks first whether to drop them.</summary>
        public bool PromptOnCancel { get; set; }

        public string AcceptButtonText {
            get => (string)GetValue(AcceptButtonTextProperty);
            set => SetValue(AcceptButtonTextProperty, value);
        }

        public string CancelButtonText {
            get => (string)GetValue(CancelButtonTextProperty);
            set => SetValue(CancelButtonTextProperty, value);
        }

        public ICommand AcceptWindowCommand => _acceptWindowCommand;

        public ICommand CancelWindowCommand { get; }

        /// <summary>Accepts as the accept button does, if the model allows it now.</summary>
        public void Accept() {
            if (!CanAccept()) {
                return;
            }
            AcceptCancelUiModel?.AcceptCommand?.Execute(null);
            _closingHandled = true;
            DialogResult = true;
        }

        private bool CanAccept() {
            var model = AcceptCancelUiModel;
            return model == null || (!model.HasError && (model.AcceptCommand?.CanExecute(null) ?? true));
        }

        private void Cancel() {
            if (!ConfirmCancel()) {
                return;
            }
            AcceptCancelUiModel?.CancelCommand?.Execute(null);
            _closingHandled = true;
            DialogResult = false;
        }

        private bool ConfirmCancel() {
            if (!PromptOnCancel || AcceptCancelUiModel == null || !AcceptCancelUiModel.HasChanges) {
                return true;
            }
            return MessageBox.Show(this, Properties.Resources.AreYouSureCancelChanges, Properties.Resources.CancelChangesTitle,
                       MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        /// <summary>Closing by the window frame is a cancel.</summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (!_closingHandled) {
                if (!ConfirmCancel()) {
                    e.Cancel = true;
                    return;
                }
                AcceptCancelUiModel?.CancelCommand?.Execute(null);
                _closingHandled = true;
            }
            base.OnClosing(e);
        }

        protected override void OnClosed(EventArgs e) {
            AcceptCancelUiModel = null;
            base.OnClosed(e);
        }

        private void ShowHelp() {
            HelpContextProvider.ShowHelp(HelpId, Title);
        }

        private void OnUiModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
            _acceptWindowCommand.RaiseCanExecuteChanged();
        }

        private void OnAcceptCanExecuteChanged(object sender, EventArgs e) {
            _acceptWindowCommand.RaiseCanExecuteChanged();
        }
    }
}
