/*
 * Shows a fixed-size Windows Forms dialog that hosts a WPF SaveWaveformControl and uses itself as
 * that control's data context, so the control binds to its commands, its Settings and its progress
 * properties. The save command runs the generator's SaveWaveform in one of two ways. If the caller
 * passed a progress handler, it reports to that handler; otherwise it runs inside a modal wait
 * dialog. On success the dialog closes with OK, and any error is reported instead. The browse and
 * use-variables commands rewrite the text of whichever IStringSetting arrives as their command
 * parameter. Window placement is restored on load and saved on closing under one shared key.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Components.WPF;
using DalleVex.Core;
using FenmeVio.UiModel.Commands;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class SaveFileSettingsDialog : Form, INotifyPropertyChanged
    {
        private readonly ContinuousSweepGenerator _generator;
        private readonly MeasurementProgressEventHandler _progress;
        private readonly BasicCommand _saveCommand, _helpCommand, _browseCommand, _useVariablesCommand;
        private double _saveProgress;
        private string _saveStatus;
        /// <summary>
        /// Both OnLoad and OnFormClosing use this key, so changing it in one place alone would make
        /// the saved placement never be found.
        /// </summary>
        private const string WindowPrefs = "GeneratedFileSettingsDialog";

        private IContainer components;
        private ElementHost elementHost;
        private HelpContextProvider helpContextProvider;


        public GeneratedFileSettings Settings { get; }
        public ICommand SaveFileCommand { get { return _saveCommand; } }
        public ICommand HelpCommand { get { return _helpCommand; } }
        public ICommand CloseCommand { get; }
        public ICommand BrowseCommand { get { return _browseCommand; } }
        public ICommand UseVariablesCommand { get { return _useVariablesCommand; } }


        public SaveFileSettingsDialog(ContinuousSweepGenerator generator, MeasurementProgressEventHandler progress)
        {
            this.Settings = generator.GeneratedFileSettings;
            _generator = generator;
            _progress = progress;
            InitializeComponent();
            var saveWaveform = new SaveWaveformControl { DataContext = this };
            this.elementHost.Child = saveWaveform;
            _browseCommand = new BasicCommand(OnBrowse);
            _useVariablesCommand = new BasicCommand(this.OnUseVariable);
            _saveCommand = new BasicCommand(SaveWaveform);
            CloseCommand = new BasicCommand(Close);
            _helpCommand = new BasicCommand(OnHelp);
        }

        /// <summary>
        /// Setting DialogResult only after the save completes means a failed save leaves the dialog
        /// open with the error reported.
        /// </summary>
        private void SaveWaveform()
        {
            try
            {
                // With a caller-supplied handler the save runs right here on the UI thread.
                // Without one, the wait dialog runs the lambda and supplies its own progress
                // callback.
                if (_progress != null)
                    _generator.SaveWaveform(Settings.AudioFileState, _progress);
                else
                {
                    using (var dlg = new WaitForBlockingContextDialog(
                        (progress) =>
                        {
                            _generator.SaveWaveform(Settings.AudioFileState, progress);
                        }))
                    {
                        dlg.ShowDialog(this.Owner);
                        // The wait dialog captures a failure rather than throwing it, so it is
                        // rethrown here to reach the catch below and skip the OK result.
                        if (dlg.Exception != null)
                            throw dlg.Exception;
                    }
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Errors that are not already APException are wrapped with APError.Error, so
                // ErrorService always receives an APException.
                ErrorService.ReportError(ex as APException ?? ApiExtensions.MakeException(APError.Error, ex), false);
            }
            finally
            {
                // Resets the caller's progress to zero with an empty status after both success and
                // failure. This only happens when a handler was supplied.
                _progress?.Invoke(0, string.Empty);
            }
        }

        /// <summary>
        /// Sets both bound properties, which raises two separate PropertyChanged notifications.
        /// </summary>
        private void UpdateSaveProgress(double pr, string st)
        {
            this.SaveProgress = pr;
            this.SaveStatus = st;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, WindowPrefs);
        }
        /// <summary>
        /// Preferences are saved after base handling even if a Closing handler set e.Cancel.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            WindowUtilities.SaveWindowPreferences(this, WindowPrefs, PreferencesType.Window);
        }
        private void OnHelp()
        {
            // The generator's file settings carry the help topic of the dialog they are edited in.
            helpContextProvider.ShowHelp(this, Settings.HelpId);
        }

        /// <summary>
        /// The command parameter must be an IStringSetting; anything else is ignored. The setting's
        /// text changes only when the variable editor returns OK.
        /// </summary>
        private void OnUseVariable(object sender)
        {
            if (sender is IStringSetting setting)
            {
                using (var dlg = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, setting.Text, false))
                {
                    if (dlg.ShowDialog(Owner) == DialogResult.OK)
                    {
                        setting.Text = dlg.PathValue;
                    }
                }
            }
        }

        private void OnBrowse(object sender)
        {
            try
            {
                if (!(sender is IStringSetting setting))
                {
                    return;
                }

                // Variables are expanded so the folder browser opens at a real directory. For
                // example, an expansion of C:\Data\out.wav gives C:\Data.
                string expandedPath = OmManager.Instance.ExpandVariableString(setting.Text, true);
                string directory = System.IO.Path.GetDirectoryName(expandedPath);

                using (var dlg = new FolderBrowserDialog())
                {
                    dlg.SelectedPath = directory;
                    if (dlg.ShowDialog(Owner) == DialogResult.OK)
                    {
                        // The chosen folder replaces the whole text, so any file-name part and
                        // unexpanded variables in the old value are dropped.
                        setting.Text = dlg.SelectedPath;
                    }
                }
            }
            catch (Exception)
            {
                // Swallow exceptions so we don't crash the UI
            }
        }

        /// <summary>
        /// Both setters notify through CallerMemberName, so the bound WPF control refreshes its
        /// progress display without a property name being passed.
        /// </summary>
        public double SaveProgress { get { return _saveProgress; } set { _saveProgress = value; OnPropertyChanged(); } }
        public string SaveStatus { get { return _saveStatus; } set { _saveStatus = value; OnPropertyChanged(); } }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// components owns the help context provider, so disposing it here releases that provider
        /// together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form's help context is SaveFileSettings, while the hosted element is given none.
        /// KeyPreview lets the form see key presses before the WPF child does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(SaveFileSettingsDialog));
            this.elementHost = new ElementHost();
            this.helpContextProvider = new HelpContextProvider(this.components);
            this.SuspendLayout();
            // 
            // elementHost
            // 
            resources.ApplyResources(this.elementHost, "elementHost");
            this.helpContextProvider.SetContextId(this.elementHost, HelpContextId.None);
            this.elementHost.Name = "elementHost";
            this.elementHost.Child = null;
            // 
            // helpContextProvider
            // 
            this.helpContextProvider.CustomHelpFile = null;
            // 
            // SaveFileSettingsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.helpContextProvider.SetContextId(this, HelpContextId.SaveFileSettings);
            this.Controls.Add(this.elementHost);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveFileSettingsDialog";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
