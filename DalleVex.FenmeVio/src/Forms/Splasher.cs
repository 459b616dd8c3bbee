/*
 * Shows startup progress either in a splash window or, when given a tray icon, in that icon's
 * tooltip text, and runs the firmware checks and downloads that happen during startup. Callers
 * pick a mode through one of the two Show overloads, then push text and progress through SetStatus
 * and SetFirmwareUpdateProgress into the shared view model. The firmware checks return false when
 * the user cancels a required update and true when startup may go on. Close detaches from the form
 * and puts the tray tooltip back to the application title.
 */
using DalleVex.API;
using System;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.AppServices;
using DalleVex.Components;
using UserPreferences = DalleVex.FenmeVio.UserModel.Preferences;
using Res = DalleVex.FenmeVio.Properties.Resources;
using Visibility = System.Windows.Visibility;

namespace DalleVex.FenmeVio.Forms
{
    public static class Splasher
    {
        /// <summary>
        /// Null until the window overload of Show runs, and again after Close; it owns the firmware
        /// dialogs shown below.
        /// </summary>
        private static SplashForm _splashForm;
        private static SplashViewModel _splashViewModel;
        /// <summary>
        /// Holds the current download so the form's cancel button can reach it through
        /// _cancelDownload.
        /// </summary>
        private static FirmwareDownload? _flashFirmware;
        private static Action? _cancelDownload;

        private static NotifyIcon? _notifyIcon;

        public static void Show(SplashViewModel splashViewModel)
        {
            _splashViewModel = splashViewModel;
            _splashForm = new SplashForm(splashViewModel);
            _splashForm.CancelDownload += OnCancelDownload;
            _splashViewModel.FirmwareUpdateVisibility = Visibility.Hidden;
            _splashForm.Show();
            // Pumps pending messages so the form paints before the caller goes on with blocking
            // startup work.
            System.Windows.Forms.Application.DoEvents();
        }

        public static void Show(NotifyIcon notifyIcon, SplashViewModel splashViewModel)
        {
            _notifyIcon = notifyIcon;
            _splashViewModel = splashViewModel;
            // In tray mode no form is created, so view-model changes are copied into the tooltip
            // text instead.
            _splashViewModel.PropertyChanged += SplashViewModelOnPropertyChanged;
        }

        private static void SplashViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SplashViewModel.Status):
                    _notifyIcon.Text = _splashViewModel.Status;
                    break;
                case nameof(SplashViewModel.FirmwareProgress):
                    _notifyIcon.Text = string.Format(Res.UpdatingFirmwarePercent,
                        _splashViewModel.FirmwareProgress);
                    break;
                case nameof(SplashViewModel.FirmwareUpdateVisibility):
                    _notifyIcon.Text = _splashViewModel.FirmwareUpdateVisibility == Visibility.Visible
                        ? Res.APUpdatingFirmware
                        : string.Empty;
                    break;
            }
        }

        public static Form Window => _splashForm;
        /// <summary>
        /// Reports Normal when no splash form exists, as in tray mode.
        /// </summary>
        public static FormWindowState WindowState => _splashForm?.WindowState ?? FormWindowState.Normal;

        static void OnCancelDownload(object sender, EventArgs e)
        {
            _cancelDownload?.Invoke();
        }

        /// <summary>
        /// Shows the firmware section, runs the download to its end, and returns true only when it
        /// was neither cancelled nor failed; DownloadComplete is passed as the callback that hides
        /// the section again.
        /// </summary>
        public static bool DownloadFirmware(bool boot0)
        {
            if (_splashViewModel != null)
                _splashViewModel.FirmwareUpdateVisibility = Visibility.Visible;

            using (_flashFirmware = new FirmwareDownload(boot0))
            {
                _cancelDownload = _flashFirmware.CancelFirmware;
                var downloadResult = _flashFirmware.StartDownload(DownloadComplete);
                return !downloadResult.Cancelled && downloadResult.Success;
            }
        }

        public static bool CheckBluetoothFirmware()
        {
            // Skips the check and lets startup go on when Bluetooth is turned off, a DSS
            // connection or startup project is given on the command line, or the splasher runs in
            // tray mode.
            if (CommandLine.ParameterExists(CommandLineOption.NoBluetooth) ||
                CommandLine.ParameterExists(CommandLineOption.DssConnect) ||
                !string.IsNullOrEmpty(CommandLine.StartupProject) ||
                _notifyIcon != null)
            {
                return true;
            }

            var bluetoothUpdateRequired = OmManager.Instance.Statebase.Bluetooth.IsFirmwareUpdateRequired.Value;
            if (bluetoothUpdateRequired)
            {
                // #13570 If user specified "No reminders" then allow this session to proceed
                // without updating the Bluetooth firmware.

                if (SystemPreferences.Instance.GetNamedItemPreferenceBool(
                        nameof(UserPreferences.Bluetooth),
                        nameof(UserPreferences.Bluetooth.UpdateLaterNoReminder),
                        false))
                {
                    return true;
                }

                using (var dlg = new BluetoothFirmwareUpdateDialog(true))
                {
                    // Cancel on the dialog itself stops startup; a null Result means no update
                    // ran, so startup goes on.
                    var dialogResult = dlg.ShowDialog(_splashForm);
                    if (dialogResult == DialogResult.Cancel)
                    {
                        return false;
                    }

                    if (dlg.Result == null)
                    {
                        // Already up todate or not applicable.
                        return true;
                    }

                    if (dlg.Result.Cancelled)
                    {
                        return false;
                    }

                    // A finished but failed update is raised as an error rather than returned as
                    // false.
                    if (!dlg.Result.Success)
                    {
                        throw APError.BluetoothFirmwareUpdateFailed.MakeException();
                    }
                }
            }
            
            return true;
        }

        public static void DownloadComplete()
        {
            if (_splashViewModel != null) 
                _splashViewModel.FirmwareUpdateVisibility = Visibility.Hidden;
        }

        public static void Close()
        {
            if (_splashForm != null)
            {
                // The form and view model are dropped only when a form exists, so a second Close
                // does nothing to them.
                _splashForm.CancelDownload -= OnCancelDownload;
                _splashForm.Close();
                _splashForm = null;
                _splashViewModel = null;
            }
            if (_notifyIcon != null)
            {
                _notifyIcon.Text = Res.ApplicationTitle;
            }
        }

        public static void SetStatus(string value)
        {
            if (_splashViewModel != null)
                _splashViewModel.Status = value;
            // Messages are pumped only when a window exists to repaint.
            if (_splashForm != null)
                System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// A negative progress leaves the bar as it is, and a null or empty message leaves the
        /// status text, so either can be updated alone.
        /// </summary>
        public static void SetFirmwareUpdateProgress(int progress, string message = null)
        {
            if (_splashViewModel != null)
            {
                if (progress >= 0)
                {
                    _splashViewModel.FirmwareProgress = progress;
                }
                if (!string.IsNullOrEmpty(message))
                {
                    _splashViewModel.Status = message;
                }
            }
        }

        private const string Videre2PublicName = "HDMI 2";
        private const string Azul3PublicName = "Bluetooth 5";
        private const string Videre2AdditionalDetails = "If you choose to cancel this update, HDMI 2 will not be available for this session.";
        private const string Azul3AdditionalDetails = "If you choose to cancel this update, the application will terminate.";

        public static bool UpdateHdmi2Firmware()
        {
            return UpdateModuleFirmware("VIDERE2");
        }

        public static bool UpdateBluetooth5Firmware()
        {
            return UpdateModuleFirmware("AZUL3");
        }

        private static bool UpdateModuleFirmware(string module)
        {
            (string publicName, bool hardwarePresent, CommandLineOption[] dialogSuppressingOptions, CommandLineOption[] dialogForcingOptions, string additionalDetails) = module switch
            {
                "VIDERE2" => (Videre2PublicName, OmManager.Instance.HardwareInfo.IsVidere2Present, new[] { CommandLineOption.DssConnect, CommandLineOption.NoVidere2 }, Array.Empty<CommandLineOption>(), Videre2AdditionalDetails),
                "AZUL3" => (Azul3PublicName, OmManager.Instance.HardwareInfo.IsBluetooth5Present, new[] { CommandLineOption.DssConnect, CommandLineOption.NoBluetooth }, new[] { CommandLineOption.UpdateAzul3 }, Azul3AdditionalDetails),
                _ => throw new NotSupportedException()
            };

            // With the hardware absent there is nothing to update and startup goes on.
            if (!hardwarePresent) return true; // Nothing to do.

            // Any suppressing option skips the dialog even when a forcing option is also present;
            // for example AZUL3 with both DssConnect and UpdateAzul3 shows nothing.
            if (!dialogSuppressingOptions.Any(CommandLine.ParameterExists))
            {
                try
                {
                    // A forcing option shows the dialog even when ModuleNeedsFirmware would report
                    // false.
                    if (dialogForcingOptions.Any(CommandLine.ParameterExists) ||
                        OmManager.Instance.ModuleNeedsFirmware(module))
                    {
                        using var dlg = new ModuleFirmwareUpdateDialog(module, publicName, additionalDetails);
                        var dialogResult = dlg.ShowDialog(_splashForm);
                        if (dialogResult == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                }
                catch (APException ex)
                {
                    // An APException from the check or the dialog is reported and treated as "go
                    // on", so the method returns true.
                    ErrorService.ReportError(ex, false);
                }
            }
            return true;
        }
    }
}
