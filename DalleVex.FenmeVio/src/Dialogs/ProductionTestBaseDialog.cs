/*
 * A WinForms base form for production-test dialogs that ties its lifetime to a ProjectFile and
 * exposes bindable properties and commands for a view. The constructor that takes a project
 * subscribes to its idle, closed and locked events. The form closes with OK when the project
 * becomes unlocked, closes when the project closes, and raises PropertyChanged for CanUnlockOrExit
 * when the idle state changes. Window location and size are restored on load and saved on close
 * under the form's Name. Dispose releases the cached banner image and detaches the project
 * handlers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using System.Windows.Media;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.Common.Controls;
using FenmeVio.UiModel.Commands;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class ProductionTestBaseDialog : System.Windows.Forms.Form, INotifyPropertyChanged
    {
        #region Properties

        /// <summary>
        /// Set only by the project constructor and cleared by UnsubscribeProjectEvents.
        /// MessageRTF's getter and HasMessage tolerate null, but CanUnlockOrExit, BannerImageSource
        /// and the MessageRTF setter dereference it directly.
        /// </summary>
        protected ProjectFile Project { get; private set; }

        #endregion Properties

        #region Commands

        private ICommand _exitCommand;
        private ICommand _unlockCommand;

        #endregion Commands

        /// <summary>
        /// Cached banner wrapper owned by this form: it is replaced when the banner handle changes
        /// and disposed in Dispose.
        /// </summary>
        private BlobHandleImageSource _imageSource;
        private IContainer components;

        #region Constructors

        /// <summary>
        /// Leaves Project null and subscribes to no project events.
        /// </summary>
        protected ProductionTestBaseDialog()
        {
            InitializeComponent();
        }

        protected ProductionTestBaseDialog(ProjectFile project)
        {
            InitializeComponent();

            Project = project;
            Project.IsIdleChanged += ProjectOnIsIdleChanged;
            Project.Closed += ProjectOnClosed;
            Project.IsLockedChanged += ProjectOnIsLockedChanged;
        }

        private void ProjectOnIsLockedChanged(object sender, System.EventArgs eventArgs)
        {
            // Only the transition to unlocked closes the form, and the OK result tells the caller
            // that the lock was released.
            if (!Project.IsLocked)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            DalleVex.FenmeVio.Controls.WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            DalleVex.FenmeVio.Controls.WindowUtilities.SaveWindowPreferences(this, Name, DalleVex.Core.PreferencesType.LocationAndSize);

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Clearing Project after detaching makes a second call do nothing.
        /// </summary>
        protected virtual void UnsubscribeProjectEvents()
        {
            if (Project != null)
            {
                Project.IsIdleChanged -= ProjectOnIsIdleChanged;
                Project.Closed -= ProjectOnClosed;
                Project.IsLockedChanged -= ProjectOnIsLockedChanged;
                Project = null;
            }
        }

        #endregion Constructors

        #region Project events

        private void ProjectOnIsIdleChanged(object sender, System.EventArgs eventArgs)
        {
            // CanUnlockOrExit is computed from Project.IsIdle, so the view is told to re-read it
            // by name.
            OnPropertyChanged(nameof(CanUnlockOrExit));
        }

        public bool CanUnlockOrExit
        {
            get { return Project.IsIdle; }
        }

        private void ProjectOnClosed(object sender, System.EventArgs eventArgs)
        {
            Close();
        }

        #endregion Project events

        #region App Close commands

        public ICommand Exit
        {
            get { return _exitCommand ?? (_exitCommand = new BasicCommand(ExitApp)); }
        }

        private void ExitApp()
        {
            // The confirmation box is modal to Owner, and a No answer leaves everything unchanged.
            var dr = System.Windows.Forms.MessageBox.Show(Owner, Properties.Resources.ConfirmCloseApplication,
                Properties.Resources.CloseApplicationTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);

            if (dr == System.Windows.Forms.DialogResult.Yes)
            {
                // The form is unregistered and the project is marked as exiting before Close runs.
                // The Abort result lets the caller tell an application exit apart from an OK
                // unlock.
                FormGpiHandler.UnregisterForm(this);
                DialogResult = System.Windows.Forms.DialogResult.Abort;
                Project.Exiting = true;
                Close();
            }
        }

        public ICommand Unlock
        {
            get { return _unlockCommand ?? (_unlockCommand = new BasicCommand(UnlockProject)); }
        }

        public void UnlockProject()
        {
            // The unlock dialog is disposed by the using block whatever it returns.
            using (var dlg = new UnlockProjectDialog(false))
            {
                var dr = dlg.ShowDialog(Owner);
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    // For a form shown with ShowDialog, setting DialogResult ends the modal loop,
                    // so a successful unlock closes this dialog with OK.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        #endregion App Close Commands

        #region References/Bindings for view

        public ImageSource BannerImageSource
        {
            get
            {
                var settings = Project.ProductionTestSettingsInternal;
                // With no banner handle the property returns null and leaves any cached wrapper in
                // place.
                if (settings.BannerImageHandle == null)
                {
                    return null;
                }

                // The cache is reused only while the handle is Equal to the current one. If the
                // handle changes from A to B, the wrapper for A is disposed and a new one is built
                // for B; a repeated read with B returns the cached image.
                if (_imageSource == null || !_imageSource.Handle.Equals(settings.BannerImageHandle))
                {
                    if (_imageSource != null)
                    {
                        _imageSource.Dispose();
                        _imageSource = null;
                    }

                    _imageSource = new BlobHandleImageSource(settings.BannerImageHandle);
                }

                return _imageSource.ImageSource;
            }
        }

        public string MessageRTF
        {
            get { return Project != null ? Project.ProductionTestSettings.MessageRTF : string.Empty; }
            set { Project.ProductionTestSettings.MessageRTF = value; }
        }

        public bool HasMessage
        {
            get 
            {
                return Project != null
                    && !string.IsNullOrEmpty(Project.ProductionTestSettings.MessageText);
            }
        }

        #endregion References/Bindings for view

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_imageSource != null)
                {
                    _imageSource.Dispose();
                    _imageSource = null;
                }

                // Detaching here keeps the project from raising events into a disposed form.
                UnsubscribeProjectEvents();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Dispose

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Text = "ProductionTestBaseDialog";
        }
    }
}
