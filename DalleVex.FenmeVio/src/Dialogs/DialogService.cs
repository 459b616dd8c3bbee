/*
 * Opens the application's dialogs and tool windows over the main WinForms form and returns what
 * the user chose, through one shared instance. Modal WPF windows take the main form's handle as
 * their owner through a WindowInteropHelper and stay in _activeWindows while open;
 * CleanupWpfDialog then removes the entry and clears the owner again. Windows that stay open are
 * kept in fields, in the refs dictionary, in the settling array or in _nonModalWindows, so a
 * second request activates the open window rather than opening another, and each close handler
 * frees its slot. CloseModalDialogs shuts the tracked WPF windows. Most WPF dialogs are built from
 * a UI model that is disposed once the dialog returns.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Media;
using DalleVex.API;
using FenmeVio.UiModel;
using FenmeVio.UiModel.Commands;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BenchMode;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Common.Controls;
using static DalleVex.Common.InvokeServices;
using DalleVex.Components;
using DalleVex.Components.Themes;
using DalleVex.Components.WPF;
using DalleVex.Components.WPF.Common;
using DalleVex.Components.WPF.Extensions;
using DalleVex.Components.WPF.Results;
using DalleVex.Components.WPF.TEDS;
using DalleVex.Core;
using DalleVex.Core.Services;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Dialogs
{
    public partial class DialogService : IDialogService
    {
        /// <summary>
        /// The single shared instance; the constructor is private, so all state below is shared by
        /// every caller.
        /// </summary>
        public static IDialogService Instance { get; } = new DialogService();

        /// <summary>
        /// Maps each modal WPF window currently shown by ShowModalWpfDialog to the helper that set
        /// its owner, so the owner can be cleared and the window force-closed later.
        /// </summary>
        private readonly Dictionary<Window, WindowInteropHelper> _activeWindows = new Dictionary<Window, WindowInteropHelper>();
        /// <summary>
        /// Holds the open Bluetooth windows so CloseModalDialogs can close them; each window's
        /// Closed handler removes it again.
        /// </summary>
        private readonly List<Window> _nonModalWindows = new List<Window>();
        /// <summary>
        /// The open Bluetooth scan/pair window, or null when none is open; used to activate the
        /// existing window rather than open a second one.
        /// </summary>
        private BluetoothLeScanPairControl _bluetooth5ScanPairWindow;
        private BluetoothLeChipControl _advancedBluetooth5Window;

        /// <summary>
        /// One slot per reference type, holding the open window or null. All three keys are added
        /// up front, so the indexer reads in ShowSetRefsWindow and OnCloseRefsWindow find a key and
        /// do not throw.
        /// </summary>
        private readonly Dictionary<SetdBrWindow.SetDbrType, Form> _refsWindow = new Dictionary<SetdBrWindow.SetDbrType, Form>
        {
            {SetdBrWindow.SetDbrType.dBSpl, null},
            {SetdBrWindow.SetDbrType.dBr, null},
            {SetdBrWindow.SetDbrType.dBSplMic, null},
        };

        /// <summary>
        /// One slot per input for the open settling dialog, indexed by the input index; only
        /// indexes 0 and 1 fit, and any other index throws IndexOutOfRangeException.
        /// </summary>
        private readonly SettlingDialogTimeDomain[] _settlingDialogs = new SettlingDialogTimeDomain[2];

        private DialogService() { }

        /// <summary>
        /// Closes the tracked WPF dialogs, for example before the main form changes state. Entries
        /// are iterated from a copy because CleanupWpfDialog removes each one from the dictionary
        /// while the loop runs.
        /// </summary>
        public void CloseModalDialogs()
        {
            foreach (var window in _activeWindows.ToList())
            {
                // Forcing the close sets DialogResult to false, which ends the window's ShowDialog
                // call with a false result before the owner is released.
                CleanupWpfDialog(window.Key, true);
            }

            // Clears any entries that are still left after the loop.
            _activeWindows.Clear();

            // Copied first because each window's Closed handler removes it from _nonModalWindows,
            // which would break a loop over the live list.
            var windows = _nonModalWindows.ToList();
            foreach (var window in windows)
            {
                window.Close();
            }
        }

        /// <summary>
        /// The box shows Yes, No and Cancel buttons but returns only a bool, so No, Cancel and
        /// closing the box all give false.
        /// </summary>
        public bool ShowYesNoPrompt( string title, string message)
        {
            MessageBoxResult result = System.Windows.MessageBox.Show(message, title, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
            return result == MessageBoxResult.OK || result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// A WinForms box owned by the main form with one OK button and an exclamation icon; the
        /// title defaults to empty.
        /// </summary>
        public void ShowMessageBox(string message, string title = "")
        {
            System.Windows.Forms.MessageBox.Show(InstanceMgr.MainForm, message, title, 
                                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        #region Add new Primary Result dialog
        /// <summary>
        /// Shows the add-primary-result dialog and returns its nullable result (true when
        /// accepted). The header colour is taken from the current Panel3 theme each time the dialog
        /// opens.
        /// </summary>
        public bool? ShowAddNewPrimaryResultsDialog(ResultCollection results)
        {
            SolidColorBrush dialogBrush = UiThemeManager.Instance.Panel3Theme.BackColor.ToMediaColor().ToBrush();
            var uiModel = new AddPrimaryResultsDialogUiModel(results);

            var control = new AddPrimaryResultsDialog
            {
                DataContext = uiModel,
                HeaderBackground = dialogBrush,
                AcceptCancelUiModel = uiModel,
                HelpId = HelpContextId.haddprimaryresultdlg
            };

            // Register, show, then release the owner in that order; the UI model is disposed only
            // after the window has closed and been cleaned up.
            var bResult = ShowModalWpfDialog(control);
            CleanupWpfDialog(control);
            uiModel.Dispose();

            return bResult;
            
        }
        #endregion

        #region Right Axis dialogs.
        /// <summary>
        /// Lets the user pick a primary result for the right axis; the window sizes itself to its
        /// content but never shrinks below 250 by 350.
        /// </summary>
        public  bool? ShowRightAxisPrimaryResultSelectionDialog(ResultCollection results, PrimaryResultUiModel primaryUiModel)
        {
            var uiModel = new RightAxisPrimaryResultSelectionUiModel(results, primaryUiModel);
            var resultControl = new RightAxisPrimaryResultSelectionControl();

            var control = new CommitCancelWindow
            {
                Content = resultControl,
                SizeToContent = System.Windows.SizeToContent.WidthAndHeight,
                Title = Properties.Resources.SelectRightAxisResultDialogTitle,
                ResizeMode = ResizeMode.NoResize,
                MinHeight = 350,
                MinWidth = 250,
                DataContext = uiModel,
                AcceptCancelUiModel = uiModel,
                HelpId = HelpContextId.hrightaxisprimaryselectdlg
            };
            ResourceUtilities.SyncResources(control, resultControl);
            // A double-click on a result accepts the window at once, as if the accept button had
            // been pressed.
            resultControl.ResultDoubleClicked += (sender, args) =>
            { control.Accept(); };

            // Blocks until the window closes; the UI model is disposed only afterwards, since the
            // window is bound to it until then.
            var bResult = ShowModalWpfDialog(control);
            CleanupWpfDialog(control);
            uiModel.Dispose();

            return bResult;
        }

        public bool? ShowRightAxisDerivedResultSelectionDialog(ResultCollection results,
            ResultBase primaryResult)
        {
            // The factory method sets up the shared derived-result selection model for the
            // right-axis case; the creating case below uses the same control with a different
            // factory.
            var uiModel = DerivedResultSelectionUiModel.CreateUiModelForSettingRightAxis(results, primaryResult);

            var resultControl = new DerivedResultSelectionControl
            {
                HeaderBackground = UiThemeManager.Instance.Panel3Theme.BackColor.ToMediaColor().ToBrush(),
            };
            // ReSharper disable once UseObjectOrCollectionInitializer
            var control = new CommitCancelWindow
            {
                Content = resultControl,
                SizeToContent = System.Windows.SizeToContent.WidthAndHeight,
                MinWidth = 275,
                Title = Properties.Resources.SelectRightAxisResultDialogTitle,
                ResizeMode = ResizeMode.NoResize,
                DataContext = uiModel,
                AcceptCancelUiModel = uiModel,
                HelpId = HelpContextId.hrightaxisderiveddlg
            };

            ResourceUtilities.SyncResources(control, resultControl);
            var bResult = ShowModalWpfDialog(control);
            CleanupWpfDialog(control);
            uiModel.Dispose();
            return bResult;
        }
        // Derived results
        public bool? ShowAddNewDerivedResultDialog(ResultCollection results,
            ResultBase sourcePrimaryResult, bool isSourceLocked)
        {
            // Unlike the right-axis case, this model may end up holding the derived result it
            // created, which drives the follow-up properties dialog below.
            var uiModel = DerivedResultSelectionUiModel.CreateUiModelForCreatingDerivedResult(results,
                sourcePrimaryResult, isSourceLocked);

            var resultControl = new DerivedResultSelectionControl
            {
                HeaderBackground = UiThemeManager.Instance.Panel3Theme.BackColor.ToMediaColor().ToBrush(),
            };
            // ReSharper disable once UseObjectOrCollectionInitializer
            var control = new CommitCancelWindow
            {
                Content = resultControl,
                SizeToContent = System.Windows.SizeToContent.WidthAndHeight,
                MinWidth = 275,
                Title = Properties.Resources.AddDerivedResultDialogTitle,
                ResizeMode = ResizeMode.NoResize,
                DataContext = uiModel,
                AcceptCancelUiModel = uiModel,
                HelpId = HelpContextId.hderivedresultdlg
            };

            ResourceUtilities.SyncResources(control, resultControl);
            var bResult = ShowModalWpfDialog(control);
            CleanupWpfDialog(control);
            // A derived result is present only when the dialog created one; in that case its
            // properties dialog opens next, looked up from the collection through FindResult.
            if (uiModel.DerivedResult != null)
            {
                var derived = uiModel.DerivedResult;
                // Captured into a local before the model is disposed, so the queued action does
                // not read the model. The properties dialog is handed to DoActionOnUiThread, not
                // opened inline.
                OmManager.Instance.DoActionOnUiThread(() =>
                {
                    var result = results.FindResult(derived);
                    ShowDerivedResultPropertiesDialog(result, true);
                });

            }

            uiModel.Dispose();
            return bResult;
        }


        /// <summary>
        /// Opens the properties dialog of a derived result modally over the main form. A result
        /// with no derived edit properties has nothing to edit, so no dialog opens. A new result
        /// is already in its collection (its callers add it first), so cancelling keeps it and the
        /// dialog only reverts the edits made in it.
        /// </summary>
        public void ShowDerivedResultPropertiesDialog(ResultBase result, bool isNew)
        {
            // Null-conditional: a null result and a result without edit properties both end here
            // without showing anything.
            var properties = result?.DerivedResultEditProperties;
            if (properties == null)
            {
                return;
            }

            using (var dlg = new DerivedResultPropertiesDialog(properties))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }
        }

        #endregion

        #region Set Dbr Windows
        /// <summary>
        /// Show the Set Dbr(A,C,Sum) window. This window will never be shown as modal - allowing for a live view of the SPS.
        /// </summary>
        public void ShowSetRefsWindow(int inputIndex, bool dBSpl, IObservable<bool> closeSignal)
        {
            // Picks the reference type from the flag and the input. For example, dBSpl true on an
            // acoustic input gives dBSplMic, dBSpl true on another input gives dBSpl, and dBSpl
            // false gives dBr whatever the input is.
            var refType = dBSpl
                              ? SpsEditor.Setup.Inputs[inputIndex].AcousticInput
                                    ? SetdBrWindow.SetDbrType.dBSplMic
                                    : SetdBrWindow.SetDbrType.dBSpl
                              : SetdBrWindow.SetDbrType.dBr;

            // Brings up the signal path setup before the reference window; SpsEditor must already
            // be set, or this throws.
            SpsEditor.Setup.Show();

            // Only one window per reference type: a new one is created when the slot is empty,
            // otherwise the open window is activated.
            if (_refsWindow[refType] == null)
            {
                _refsWindow[refType] = new SetdBrWindow(refType, inputIndex, SpsEditor.Setup);
                _refsWindow[refType].FormClosed += OnCloseRefsWindow;
                _refsWindow[refType].Show(InstanceMgr.MainForm);
                // A true value on the signal closes the window if it is still open; false values
                // are ignored, and a later true after the user closed it finds the slot null.
                closeSignal.Subscribe(shouldClose =>
                {
                    if (shouldClose && _refsWindow[refType] != null)
                    {
                        _refsWindow[refType].Close();
                    }
                });
            }
            else
            {
                _refsWindow[refType].Activate();
            }
        }

        /// <summary>
        /// Frees the slot of the closed window so the next ShowSetRefsWindow call for that type
        /// opens a fresh one, and unhooks the handler from the closed form.
        /// </summary>
        private void OnCloseRefsWindow(object sender, FormClosedEventArgs e)
        {
            if (sender is SetdBrWindow form)
            {
                form.FormClosed -= OnCloseRefsWindow;
                _refsWindow[form.SetType] = null;
            }
        }

        /// <summary>
        /// Same reference type choice as ShowSetRefsWindow, but shown modally and not tracked in
        /// the slot dictionary, so it can open even while the non-modal window of that type is
        /// open.
        /// </summary>
        public void ShowSetRefsDialog(int inputIndex, bool dBSpl)
        {
            var refType = dBSpl
                              ? SpsEditor.Setup.Inputs[inputIndex].AcousticInput
                                    ? SetdBrWindow.SetDbrType.dBSplMic
                                    : SetdBrWindow.SetDbrType.dBSpl
                              : SetdBrWindow.SetDbrType.dBr;
            SpsEditor.Setup.Show();
            var refs = new SetdBrWindow(refType, inputIndex, SpsEditor.Setup);
            refs.ShowDialog(InstanceMgr.MainForm);
        }
        #endregion

        /// <summary>
        /// Shows the TEDS settings of the current signal path setup; the model is disposed by the
        /// using block only after the window is cleaned up.
        /// </summary>
        public void ShowTedsCalibrationDialog(int inputIndex)
        {
            var setup = SpsEditor.Setup;

            using (var uiModel = new TedsSettingsUiModel(setup, setup.GetTedsSettings()))
            {
                var window = new TedsDialogControl
                {
                    DataContext = uiModel,
                    HelpId = HelpContextId.htedscalibrate
                };

                ShowModalWpfDialog(window);
                CleanupWpfDialog(window);
            }
        }


        #region Negotiate dialogs
        /// <summary>
        /// Chooses the title and help topic from the settings kind: Normal splits on acoustic
        /// versus generator output, Sweep has its own pair, and any other kind throws
        /// ArgumentOutOfRangeException before a window is built.
        /// </summary>
        public void ShowRegulationDialog(RegulationSettings settings, IDoubleSetting frequency, bool showStart)
        {
            string title;
            HelpContextId helpId;
            switch (settings.RegulationSettingsType)
            {
                case RegulationSettingsKind.SettingsType.Normal:
                    if (settings.IsAcousticOutput)
                    {
                        helpId = HelpContextId.hsetacousticlevel;
                        title = Properties.Resources.SetAcousticOutputLevel;
                    }
                    else
                    {
                        helpId = HelpContextId.hgenregdlg;
                        title = Properties.Resources.AutoSetGenLevelTitle;
                    }

                    break;
                case RegulationSettingsKind.SettingsType.Sweep:
                    helpId = HelpContextId.hsweepregdlg;
                    title = Properties.Resources.RegulationSettings;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // The start button runs settings.Start directly. The saved window-placement key
            // depends on showStart, not on the settings kind.
            var window = new RegulationWindow
            {
                Title = title,
                DataContext = settings,
                StartButtonVisible = showStart,
                HelpId = helpId,
                StartCommand = new BasicCommand(() => settings.Start()),
                FrequencySetting = frequency,
                WindowPrefsName = showStart ? Properties.Resources.RegulationWindowPrefsNormal : Properties.Resources.RegulationWindowPrefsSweep

            };


            // Owned by the main form while shown but not added to _activeWindows, so
            // CloseModalDialogs does not reach this window.
            var windowHelper = new WindowInteropHelper(window) { Owner = InstanceMgr.MainForm.Handle };

            window.ShowDialog();
            // Clears the owner once the dialog has closed.
            windowHelper.Owner = IntPtr.Zero;

        }

        #endregion


        /// <summary>
        /// After the modal dialog is disposed the main form is reactivated, so focus returns to it.
        /// </summary>
        public void ShowImportDataDialog(List<ImportExportResult> importResults,
            Action<Dictionary<long, DalleVex.Om.Common.ImportDataResult>> importFunc)
        {
            using (var dlg = new ImportDataDialog(importResults, importFunc))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }

            InstanceMgr.MainForm.Activate();
        }

        public void ShowExportDataDialog(IEnumerable<ImportExportResult> exportResults)
        {
            using (var dlg = new ExportDataDialog(exportResults, false))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }

            InstanceMgr.MainForm.Activate();
        }


        /// <summary>
        /// Shared builder for the commit/cancel windows below: optional minimum sizes and
        /// accept-button text are applied only when given, then the window is shown through the
        /// tracked modal path and its nullable result returned.
        /// </summary>
        private bool? ShowCommitCancelWindow(IAcceptCancelUiModel uiModel, System.Windows.Controls.Control control,
            string title, HelpContextId helpId, int? minWidth = null,
            int? minHeight = null, bool promptOnCancel = false, string acceptButtonText = null)
        {
            // ReSharper disable once UseObjectOrCollectionInitializer
            var window = new CommitCancelWindow
            {
                Content = control,
                SizeToContent = SizeToContent.WidthAndHeight,
                Title = title,
                ResizeMode = ResizeMode.NoResize,
                DataContext = uiModel,
                AcceptCancelUiModel = uiModel,
                HelpId = helpId,
                PromptOnCancel = promptOnCancel
            };
            if (minWidth.HasValue)
            {
                window.MinWidth = minWidth.Value;
            }

            if (minHeight.HasValue)
            {
                window.MinHeight = minHeight.Value;
            }

            // Both null and empty text keep the window's own accept-button text.
            if (!string.IsNullOrEmpty(acceptButtonText))
            {
                window.AcceptButtonText = acceptButtonText;
            }

            // Runs before the window is shown, with the window and its content control.
            ResourceUtilities.SyncResources(window, control);
            var bResult = ShowModalWpfDialog(window);
            CleanupWpfDialog(window);
            return bResult;
        }



        #region Waveform file/chirp operations
        public void ShowSaveChirpGeneratorWaveformDialog(ContinuousSweepGenerator generator)
        {
            using (var uiModel = new SaveChirpGeneratorWaveformUiModel(generator))
            {
               // The result is not used; the save is left to the UI model and the window.
               // Cancelling asks the user to confirm first because promptOnCancel is true.
               ShowCommitCancelWindow(uiModel, new SaveToFileSettingsControl(),
                      Properties.Resources.SaveGeneratorFile, HelpContextId.hsaveoutputwav, minWidth: 350, minHeight: 250,
                      promptOnCancel: true, acceptButtonText: Properties.Resources.Save);
            }
        }

        /// <summary>
        /// Lets the user pick a waveform file, hands it to handleSelectedFile under a waiting
        /// cursor and remembers its folder as a system preference. Errors are reported, not
        /// rethrown.
        /// </summary>
        public void ShowBrowseWavFileDialog(bool allowPcm, bool allowEncoded, Action<string> handleSelectedFile,
                                            string initialDirectory = null,
                                            string prefName = null,
                                            Action<string> updateGeneratorWaveform = null)
        {
            var fileName = string.Empty;
            using (var dlg = new OpenFileDialog
            {
                Title = Properties.Resources.ChooseWaveformFileTitle,
                DefaultExt = Properties.Resources.WavExt,
                InitialDirectory = initialDirectory
            })
            {
                Utility.InitializeFileDialogFilter(dlg, FileFilterFunctions.GetWaveformFileFilter(allowPcm, allowEncoded));
                try
                {
                    // fileName stays empty when the user cancels, and nothing below runs.
                    if (dlg.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
                    {
                        fileName = dlg.FileName;
                    }

                    if (!string.IsNullOrEmpty(fileName))
                    {
                        using (new WaitingCursor())
                        {
                            // Runs before the folder is stored, so if the handler throws, the
                            // preference is left unchanged.
                            handleSelectedFile(fileName); 
                            
                            // save path for next time
                            if (string.IsNullOrEmpty(prefName)) prefName = "WaveformsFolder";
                            // For a file such as C:\Audio\tone.wav this yields C:\Audio, stored
                            // under the given key, or under WaveformsFolder when none was passed.
                            var fileNamePath = Path.GetDirectoryName(fileName);
                            if (!string.IsNullOrEmpty(fileNamePath))
                            {
                                SystemPreferences.Instance.StorePreference(prefName, fileNamePath, config:PreferencesType.System);
                            }
                        }
                    }
                }
                catch (BlobHandleExistsException err)
                {
                    // A blob with this name already exists: the helper handles it and reports
                    // whether it replaced it, and only on a replace is the generator refreshed,
                    // when a callback was passed.
                    if (Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(err, fileName) == true && updateGeneratorWaveform != null)
                    {
                        updateGeneratorWaveform(fileName);
                    }
                }

                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                }
                catch (Exception)
                {
                    // Any other failure is reported as a waveform load failure, without the
                    // original exception.
                    ErrorService.ReportError(APError.WavFileLoadFailure);
                }
            }
        }
        #endregion

        #region Filter/EQ/Path Variables dialogs
        /// <summary>
        /// Lets the user save the active result to a WAV file; the window result is not used and
        /// the model is disposed when it closes.
        /// </summary>
        public void ShowExportResultsToWavDialog(ResultBase activeResult)
        {
            using (var uiModel = new ExportResultToWavDialogUiModel(activeResult))
            {
                ShowCommitCancelWindow(uiModel, new SaveWaveformResultToWavControl(),
                    Properties.Resources.SaveResultToWavTitle, HelpContextId.hsaveresultstowav, 
                    minWidth: 350, minHeight: 250);
            }
        }

        /// <summary>
        /// Returns the edited path, or string.Empty when the dialog is cancelled. The dialog is
        /// built from the statebase's user variables.
        /// </summary>
        public string ShowEditPathWithVariablesDialog(UserVariableCollectionKind vars, string path, bool userVarsOnly = false)
        {
            using (var dlg = new EditPathWithVariablesDialog(OmManager.Instance.Statebase.UserVariables, path, userVarsOnly))
            {
                if (dlg.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
                {
                    return dlg.PathValue;
                }
            }
            return string.Empty; 
        }

        public string ShowFolderBrowserDialog(string initialPath)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                // The path is expanded and then cut to its directory part. For example,
                // C:\Data\run.wav starts the browser at C:\Data, while C:\Data starts it at C:\.
                dlg.SelectedPath = Path.GetDirectoryName(OmManager.Instance.ExpandVariableString(initialPath, true));
                if (dlg.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
                {
                    // Returns the chosen folder, or string.Empty on cancel.
                    return dlg.SelectedPath;
                }
            }
            return string.Empty;
        }

        #endregion


        #region Channel Assignment dialog box
        [SuppressMessage("ReSharper", "AccessToDisposedClosure")]
        public void ShowChannelAssignmentDialog(IAdvancedSettingsParameters advancedSettingsParameters)
        {
            // The key under which the dialog's size and position are saved and restored.
            const string preferencesKey = "ChannelAssignmentControl";

            var channelControl = new AdvancedGeneratorControl();
            channelControl.Connect(advancedSettingsParameters, showGenAdvanceSettings: false,
                                   showChannelSelection: true);

            // Runs on Load so the saved placement is applied before the form is seen.
            void RestorePreferences(object sender, EventArgs eventArgs)
            {
                WindowUtilities.RestoreWindowPreferences((WindowWrapper)(Form)sender, preferencesKey);
            }

            // Saves the placement when the form closes and unhooks both handlers from that form.
            void SavePreferences(object sender, FormClosedEventArgs formClosedEventArgs)
            {
                var closedForm = (Form)sender;
                WindowUtilities.SaveWindowPreferences((WindowWrapper)closedForm, preferencesKey);
                closedForm.Load -= RestorePreferences;
                closedForm.FormClosed -= SavePreferences;
            }

            // ReSharper disable once UseObjectOrCollectionInitializer
            using (var form = new Form
            {
                Text = global::FenmeVio.UiModel.Properties.Resources.ChannelAssignment_DialogTitle,
                FormBorderStyle = FormBorderStyle.FixedToolWindow,
                MinimizeBox = false,
                MaximizeBox = false,
                ShowIcon = false,
                ShowInTaskbar = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Owner = InstanceMgr.MainForm
            })
            {
                // Both handlers are attached before ShowDialog, which raises Load and then
                // FormClosed while it runs.
                form.Load += RestorePreferences;
                form.FormClosed += SavePreferences;
                form.Controls.Add(channelControl);

                form.ShowDialog(InstanceMgr.MainForm);
            }

            // Gives focus back to the main form after the dialog is disposed.
            InstanceMgr.MainForm.Activate();
        }

        #endregion

        #region Record To File settings dialog

        public void ShowRecordToFileSettingsDialog(RecordToFileUiModel model)
        {
            using (MeasurementRecorderFileSettingsDialog dialog = new MeasurementRecorderFileSettingsDialog(model.Settings, HelpContextId.hmrdialog))
            {
                dialog.ShowDialog(InstanceMgr.MainForm);
            }
        }

        #endregion

        #region Edit sweep table dialog
        /// <summary>
        /// The table dialog gets the sweep's own IsActive flag and a null third argument.
        /// </summary>
        public void ShowEditSweepPointsDialog(BasicSweepParameters sweepParams)
        {
            using (EditSweepTableDialog dialog = new EditSweepTableDialog(sweepParams, sweepParams.IsActive, null))
            {
                dialog.ShowDialog(InstanceMgr.MainForm);
            }

        }

        public void ShowEditDcxPortsDialog(DcxSweepSettings settings)
        {
            using (DcxPortEditSweepDialog dialog = new DcxPortEditSweepDialog(settings))
            {
                dialog.ShowDialog(InstanceMgr.MainForm);
            }
        }
        #endregion

        #region edit EQ table dialog
        public void ShowEditEqTableDialog(GeneratorChannelCollection generator)
        {
            // Nothing opens when no EQ table type is set.
            if (generator.GenEq.EQTableType != EQType.eqNone)
            {
                // Temporary wrapper to make this changes.
                var settings = generator.GenEq;
                // The amplitude setting is taken starting at channel 0 and passed to the table
                // editor with the EQ settings.
                var amplitude = generator.GetAmplitudeSetting(startChannel: 0);
                using (var dlg = new EditEQTableDialog(settings.EqTable, settings.XUnit, settings.YUnit, settings.YUnitAbsolute, settings.UnitReferences, settings.EQTableType,
                    true, settings.CommitChanges, settings.EqGraph, amplitude,
                    HelpContextId.heqinverse, Properties.Resources.ColumnHeader_FrequencyFormat, true, true))
                {
                    dlg.ShowDialog(InstanceMgr.MainForm);
                }
            }
        }

        #endregion 

        #region Chirp gen save/browse stuff
        public void ShowChooseAnalysisFilesDialog(FileAnalysisSettings settings)
        {
            using (var dlg = new ChooseWavFilesDialog(settings))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            }
        }
        #endregion

        #region shared internal stuff

        /// <summary>
        /// Sets the main form as owner, records the window so CloseModalDialogs can reach it, and
        /// blocks in ShowDialog. Dictionary.Add throws if the same window is already registered, so
        /// each window must be cleaned up before it is shown again.
        /// </summary>
        private bool? ShowModalWpfDialog(Window window)
        {
            var windowHelper = SetWpfWindowOwner(window);
            _activeWindows.Add(window, windowHelper);
            return window.ShowDialog();
        }
        /// <summary>
        /// Releases a window shown by ShowModalWpfDialog; a window that is not registered is left
        /// as is. With forceCloseWindow it also ends the window's dialog with a false result.
        /// </summary>
        private void CleanupWpfDialog(Window window, bool forceCloseWindow = false)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it.
            if(forceCloseWindow) { window.DialogResult = false; }
            if (!_activeWindows.TryGetValue(window, out var windowHelper))
            {
                return;
            }
            // Removed before the owner is cleared; after this, CloseModalDialogs no longer sees
            // the window.
            _activeWindows.Remove(window);
            windowHelper.Owner = IntPtr.Zero;
        }

        /// <summary>
        /// The WPF window cannot take a WinForms form as owner directly, so the owner is set
        /// through the interop helper using the main form's handle.
        /// </summary>
        private WindowInteropHelper SetWpfWindowOwner(Window window)
        {
            IntPtr mainHandle = InstanceMgr.MainForm.Handle;
            return new WindowInteropHelper(window) { Owner = mainHandle };
        }

        #endregion

        public void ShowCorrectionCurveDialog(AmplifierCorrectionSettings settings, ICommand measureCurve, bool edit)
        {
            using (var dlg = new MeasureAmplifierGainDialog(settings, measureCurve, edit))
            {
                dlg.ShowDialog(InstanceMgr.MainForm);
            } 
        }

        /// <summary>
        /// Returns the chosen file path, or string.Empty when the dialog is cancelled.
        /// </summary>
        public string ShowBrowseForFileDialog( string title, string defaultExt, string filter)
        {
            var fileName = string.Empty;
            using (var dlg = new OpenFileDialog { Title = title, DefaultExt = defaultExt })
            {
                Utility.InitializeFileDialogFilter(dlg, filter);
                if (dlg.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
                {
                    fileName = dlg.FileName;
                }
            }

            return fileName;
        }

        /// <summary>
        /// Same as ShowBrowseForFileDialog but for saving: string.Empty on cancel.
        /// </summary>
        public string ShowSaveFileDialog( string title, string defaultExt, string filter)
        {
            var fileName = string.Empty;
            using (var dlg = new SaveFileDialog { Title = title, DefaultExt = defaultExt })
            {
                Utility.InitializeFileDialogFilter(dlg, filter);
                if (dlg.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
                {
                    fileName = dlg.FileName;
                }
            }

            return fileName;

        }

        /// <summary>
        /// Loads a file picked by the user into a blob, retrying once the user agrees to replace an
        /// existing blob of the same name. Each pass either ends the loop with break or goes round
        /// again with continue.
        /// </summary>
        public void LoadBlobFromBrowseFile(string title, string defaultext, FileFilter filter, Action<string, bool> loadBlob)
        {
            var replaceExisting = false;
            var fileName = string.Empty;
            var destinationPath = string.Empty;
            while (true)
            {
                if (File.Exists(destinationPath) && replaceExisting == false)
                {
                    File.Delete(destinationPath);
                    destinationPath = string.Empty;
                }
                try
                {
                    // The browse dialog opens only on the first pass; a retry reuses the path
                    // already chosen.
                    if (string.IsNullOrEmpty(fileName))
                    {
                        fileName = ShowBrowseForFileDialog(title, defaultext, filter.ToResourceString());
                    }

                    if (!string.IsNullOrEmpty(fileName))
                    {
                        // An empty name (the user cancelled) skips the load and the loop ends.
                        loadBlob( fileName, replaceExisting);
                    }

                    break;
                }
                catch (BlobHandleExistsException err)
                {
                    // The helper asks the user about the existing blob; when a replace is
                    // requested, the same file is loaded again with replaceExisting set to true.
                    if (Utility.HandleBlobExistsExceptionAndDoReplaceIfRequested(err, fileName))
                    {
                        replaceExisting = true;
                        continue;
                    }

                    break;
                }
                catch (APException ex)
                {
                    // Reported as is and the loop ends; other exceptions are wrapped as a waveform
                    // load failure first.
                    ErrorService.ReportError(ex);
                    break;
                }
                catch (Exception ex)
                {
                    ErrorService.ReportError(APError.WavFileLoadFailure.MakeException(ex));
                    break;
                }
                finally
                {
                    if (File.Exists(destinationPath) && replaceExisting == false)
                    {
                        File.Delete(destinationPath);
                    }
                }
            }
        }

        /// <summary>
        /// Takes and returns colours as ARGB ints. For example, opaque red is 0xFFFF0000;
        /// cancelling returns Color.Empty.ToArgb(), which is 0.
        /// </summary>
        public int ShowColorSettingDialog(int initColor)
        {
            using var dlg = new ColorDialog();
            dlg.Color = System.Drawing.Color.FromArgb(initColor);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return dlg.Color.ToArgb();
            }

            return System.Drawing.Color.Empty.ToArgb();
        }

        /// <summary>
        /// Shows a compare-bitstream prompt and returns true for any result but Cancel. A timeout
        /// is checked after the form closes and turns into an exception, not a result.
        /// </summary>
        public bool ShowCompareBitstreamMeasurementPrompt(CompareBitstreamContext context)
        {
            using PromptForm form = new PromptForm(new CompareBitstreamMeasurementPromptSettings(context));
            form.windowPrefKey = "PassFailPrompt";
            var result = form.ShowDialog(InstanceMgr.MainForm);
            // Checked after ShowDialog returns, so the timeout exception wins over whatever result
            // the form closed with.
            if (form.TimeoutExpired)
            {
                throw APError.TimeOutReachedOk.MakeException();
            }
            return result != DialogResult.Cancel;
        }

        /// <summary>
        /// Writes the pass/fail result into args before the timeout check, so args keep the result
        /// even when the timeout exception is thrown. Unlike the prompt above, the form is shown
        /// without an owner.
        /// </summary>
        public void ShowpPassFailDialog(PassFailContext context, DialogResultEventArgs args)
        {
            using PromptForm form = new PromptForm(new PassFailMeasurementSettings(context));
            form.windowPrefKey = "PassFailPrompt";
            args.DialogResult = form.ShowDialog().ToTelviRix();
            if (form.TimeoutExpired)
            {
                throw APError.TimeOutReachedOk.MakeException();
            }
        }

        /// <summary>
        /// The signal path setup editor used by the refs and TEDS dialogs; it must be set before
        /// those methods are called.
        /// </summary>
        public ISignalPathSetupEditor SpsEditor { get; set; }

        /// <summary>
        /// Opens one non-modal settling dialog per input, or brings the open one to the front.
        /// </summary>
        public void ShowSettlerSettings(SignalPathSetupContext setup, SettlingParametersExCollection inputSettings)
        {
            if (_settlingDialogs[inputSettings.InputIndex] != null)
            {
                _settlingDialogs[inputSettings.InputIndex].BringToFront();
                return;
            }
            // The slot is filled before the handler is hooked, so a second call that arrives while
            // the dialog is open finds it and returns early.
            _settlingDialogs[inputSettings.InputIndex] = new SettlingDialogTimeDomain(inputSettings, setup);

            void OnClosed(object sender, FormClosedEventArgs formClosedEventArgs)
            {
                var dlg = (SettlingDialogTimeDomain)sender;
                // Frees the slot at the dialog's Input; this must equal the InputIndex it was
                // stored under, or the slot stays taken.
                _settlingDialogs[dlg.Input] = null;
                dlg.FormClosed -= OnClosed;
            }

            _settlingDialogs[inputSettings.InputIndex].FormClosed += OnClosed;
            _settlingDialogs[inputSettings.InputIndex].Show(InstanceMgr.MainForm);
        }




        public void EditDeviceClass(StringSetting setting)
        {
            using (var dlg = new EditDeviceClassDialog(setting.Text, true))
            {
                if (dlg.ShowDialog(InstanceMgr.MainForm) == DialogResult.OK)
                {
                    setting.Text = dlg.DeviceClass;
                }

            }
        }



        /// <summary>
        /// The control receives closeSignal at construction and is shown through the tracked modal
        /// path, so CloseModalDialogs can also close it.
        /// </summary>
        public void ShowWindowsAudioFormatSelection(WindowsAudioFormatSelectionUiModel model, IObservable<bool> closeSignal)
        {
            var control = new WindowsAudioFormatSelectionControl(closeSignal);
            control.DataContext = model;
            ShowModalWpfDialog(control);
            CleanupWpfDialog(control);

        }

        /// <summary>
        /// Only one scan/pair window at a time: a second call activates the open one.
        /// </summary>
        public void OpenBluetoothLeScanDialog(BluetoothLeUiModel model)
        {
            if (_bluetooth5ScanPairWindow != null)
            {
                _bluetooth5ScanPairWindow.Activate();
                return;
            }
            // Unhooks itself and clears the field and the list entry, so the next call creates a
            // new window.
            void ScanPairWindowClosed(object sender, EventArgs e)
            {
                _bluetooth5ScanPairWindow.Closed -= ScanPairWindowClosed;
                _nonModalWindows.Remove(_bluetooth5ScanPairWindow);
                _bluetooth5ScanPairWindow = null;
            }

            _bluetooth5ScanPairWindow = new BluetoothLeScanPairControl(InstanceMgr.MainForm.Handle);
            _bluetooth5ScanPairWindow.DataContext = model;

            // Added to _nonModalWindows even though it is shown with ShowDialog below, so
            // CloseModalDialogs closes it through that list, not through _activeWindows.
            _nonModalWindows.Add(_bluetooth5ScanPairWindow);
            _bluetooth5ScanPairWindow.Closed += ScanPairWindowClosed;
            _bluetooth5ScanPairWindow.ShowDialog();
        }

        /// <summary>
        /// Returns the MAC address the dialog accepted, cut down to upper-case hex digits;
        /// cancelling returns string.Empty.
        /// </summary>
        public string PromptForMacAddress()
        {
            var mac = string.Empty;
            var macAddress = new MacDialogWindow();
            var windowHelper = new WindowInteropHelper(macAddress) { Owner = InstanceMgr.MainForm.Handle };
            var result = macAddress.ShowDialog();
            if (result == true)
            {
                mac = macAddress.ValidMacAddress;
                // Every character other than 0-9 or A-F is removed after upper-casing. For
                // example, aa:bb-0c becomes AABB0C.
                mac = System.Text.RegularExpressions.Regex.Replace(mac.ToUpper(), "[^0-9A-F]", "");
            }

            return mac;
        }

        /// <summary>
        /// Only one advanced window at a time; a second call restores it from a minimized state and
        /// brings it forward.
        /// </summary>
        public void ShowAdvanceBluetoothWindow(BluetoothLeUiModel model)
        {
            if (_advancedBluetooth5Window != null)
            {
                _advancedBluetooth5Window.WindowState = WindowState.Normal;
                _advancedBluetooth5Window.Activate();
                return;
            }
            void AdvancedWindowClosed(object sender, EventArgs e)
            {
                _advancedBluetooth5Window.Closed -= AdvancedWindowClosed;
                _nonModalWindows.Remove(_advancedBluetooth5Window);
                _advancedBluetooth5Window = null;
            }

            _advancedBluetooth5Window = new BluetoothLeChipControl(InstanceMgr.MainForm.Handle);
            _advancedBluetooth5Window.DataContext = model;

            _nonModalWindows.Add(_advancedBluetooth5Window);
            _advancedBluetooth5Window.Closed += AdvancedWindowClosed;
            _advancedBluetooth5Window.Show();
        }

        
        /// <summary>
        /// Asks for a target file starting in the user's documents folder and writes the lines to
        /// it asynchronously. Nothing is written when the dialog is cancelled.
        /// </summary>
        public async Task SaveLogFile(List<string> lines)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dlg.DefaultExt = ".log";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // false means an existing file is overwritten, not appended to; each line is
                    // written as UTF-8 with a line break.
                    using (var writer = new StreamWriter(dlg.FileName, false, Encoding.UTF8))
                    {
                        foreach (var line in lines)
                        {
                            await writer.WriteLineAsync(line);
                        }
                    }
                }
            }
        }

    }


}
