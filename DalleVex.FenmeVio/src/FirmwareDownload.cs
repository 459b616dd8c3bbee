/*
 * Runs a firmware download on a BackgroundWorker while the calling thread pumps Windows messages
 * until the download finishes, with a tray balloon and splash-screen progress. StartDownload
 * creates the worker and starts it, then spins on Application.DoEvents until RunWorkerCompleted
 * marks _result Complete. DoWork calls OmManager.Instance.StartDownload and hands it a callback
 * that goes through DownloadProgress. That callback reports progress and returns whether the
 * download should continue. The completion handler turns the cancel, error or result state into a
 * DownloadResult, updates the splash, hides the icon and disposes the worker.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.FenmeVio.Forms;
using DalleVex.Core;

namespace DalleVex.FenmeVio
{
    using System;
	using State.Facade;
    using DalleVex.Core.Services;


    class FirmwareDownload : IDisposable
    {
        /// <summary>
        /// Created fresh by each StartDownload and set back to null once the run completes;
        /// CancelFirmware and DownloadProgress dereference it, so they only work between those two
        /// points.
        /// </summary>
        private BackgroundWorker _backgroundWorkerFlash;
        private readonly NotifyIcon notifyIconDownloading;
        /// <summary>
        /// Passed unchanged to OmManager.Instance.StartDownload; defaults to false.
        /// </summary>
        private readonly bool boot0;
        /// <summary>
        /// Stays null until RunWorkerCompleted assigns it; StartDownload's wait loop polls this
        /// field for Complete.
        /// </summary>
        private DownloadResult _result;


        public FirmwareDownload(bool boot0 = false)
        {
            this.notifyIconDownloading = new NotifyIcon
            {
                BalloonTipIcon = ToolTipIcon.Warning,
                BalloonTipText = Properties.Resources.UpdatingFirmware,
                BalloonTipTitle = Properties.Resources.Telvirix500Title,
                Text = Properties.Resources.APUpdatingFirmware
            };
            this.boot0 = boot0;
        }

        private void CreateBackgroundWorker()
        {
            this._backgroundWorkerFlash = new BackgroundWorker();
            this._backgroundWorkerFlash.WorkerReportsProgress = true;
            this._backgroundWorkerFlash.WorkerSupportsCancellation = true;
            
            this._backgroundWorkerFlash.DoWork += backgroundWorkerFlash_DoWork;
            this._backgroundWorkerFlash.ProgressChanged += backgroundWorkerFlash_ProgressChanged;
            this._backgroundWorkerFlash.RunWorkerCompleted += backgroundWorkerFlash_RunWorkerCompleted;
            // Cleared here so the wait loop in StartDownload cannot see a completed result left
            // from an earlier run and return at once.
            _result = null;
        }

        private void DisposeBackgroundWorker()
        {
            if(_backgroundWorkerFlash == null)
                return;

            // Handlers are detached before Dispose so the released worker holds no references back
            // to this object.
            _backgroundWorkerFlash.DoWork -= backgroundWorkerFlash_DoWork;
            _backgroundWorkerFlash.ProgressChanged -= backgroundWorkerFlash_ProgressChanged;
            _backgroundWorkerFlash.RunWorkerCompleted -= backgroundWorkerFlash_RunWorkerCompleted;

            _backgroundWorkerFlash.Dispose();
            _backgroundWorkerFlash = null;
        }

        private void backgroundWorkerFlash_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {            
            // On cancellation the result is built with success true but flagged Cancelled, and the
            // splash gets -1 with the cancelled text.
            if (e.Cancelled)
            {
                Splasher.SetFirmwareUpdateProgress(-1,ResourceService.GetString(ResourceString.RETFATSCancelled));
                this._result = new DownloadResult(true){Cancelled = true};

            }
            else
            {
                // Any exception that DoWork does not catch arrives as e.Error and becomes a failed
                // result; Error is checked first because reading e.Result when Error is set
                // throws.
                _result = e.Error != null ? new DownloadResult(false) : (DownloadResult)e.Result;
                if (_result.Success)
                    Splasher.SetFirmwareUpdateProgress(100, ResourceService.GetString(ResourceString.RETFATSComplete));
                else
                    Splasher.SetFirmwareUpdateProgress(-1, ResourceService.GetString(ResourceString.RETFATSFailed));

            }
            // Setting Complete is what releases StartDownload's DoEvents loop; the worker is
            // disposed right after, so this handler is the last use of it in a run.
            _result.Complete = true;
            notifyIconDownloading.Visible = false;
            DisposeBackgroundWorker();
        }

        private void backgroundWorkerFlash_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string message = e.UserState as string;
            // A null or empty message falls back to default text chosen by the cancel state. For
            // example, DownloadProgress sends an empty string while a cancel is pending, and the
            // splash shows CancelingFirmwareUpdate.
            if (string.IsNullOrEmpty(message))
                message = (_backgroundWorkerFlash.CancellationPending) ? Properties.Resources.CancelingFirmwareUpdate : Properties.Resources.UpdatingFirmware;
            Splasher.SetFirmwareUpdateProgress(e.ProgressPercentage, message);
        }

        private void backgroundWorkerFlash_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var worker = (BackgroundWorker) sender;
                // Blocks the worker thread for the whole download. The lambda is called with the
                // percent and whether cancelling is possible right now, and its bool return tells
                // the download whether to carry on.
                var success = OmManager.Instance.StartDownload(boot0,
                    (percent, canCancel) => DownloadProgress(percent, null, canCancel));

                var result = new DownloadResult(success);
                // Cancellation is checked only after StartDownload returns, so a late cancel
                // request still marks the result Cancelled. Setting e.Cancel sends the completion
                // handler down its cancelled branch.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    result.Cancelled = true;
                }
                e.Result = result;
            }
            catch (OutOfMemoryException)
            {
                // Running out of memory becomes an ordinary failed result instead of reaching the
                // completion handler as e.Error.
                e.Result = new DownloadResult(false);
            }
        }

        /// <summary>
        /// When canCancel is true, the message is progressMessage or empty, so ProgressChanged
        /// supplies the default text. When it is false, the message is empty if a cancel is
        /// pending, otherwise progressMessage or the Complete text. The return value is false only
        /// when canCancel is true and a cancel is pending. For example, canCancel false with a
        /// cancel pending returns true, so that phase runs on.
        /// </summary>
        private bool DownloadProgress(int percentProgress, string progressMessage, bool canCancel)
        {
            var message = progressMessage ?? string.Empty;
            
            if(!canCancel)
                message = _backgroundWorkerFlash.CancellationPending ? string.Empty : (progressMessage ?? ResourceService.GetString(ResourceString.RETFATSComplete));

            _backgroundWorkerFlash.ReportProgress(percentProgress, message);

            return !canCancel || !_backgroundWorkerFlash.CancellationPending;
        }

        /// <summary>
        /// Request a cancel of the fw download.
        /// </summary>
        public void CancelFirmware()
        {
            // CancelAsync only sets CancellationPending; the download sees it through
            // DownloadProgress's return value and through the check after StartDownload in DoWork.
            this._backgroundWorkerFlash.CancelAsync();
        }

        /// <summary>
        /// Start the download and wait for it to complete
        /// </summary>
        public DownloadResult StartDownload(Action complete)
        {
            this.notifyIconDownloading.Visible = true;
            // Shows the warning balloon with a 5000 ms timeout for the duration of the download.
            this.notifyIconDownloading.ShowBalloonTip(5000);
            this.CreateBackgroundWorker();
            this._backgroundWorkerFlash.RunWorkerAsync();
            // Wait until the download is complete.
            while (_result == null || !this._result.Complete)
                System.Windows.Forms.Application.DoEvents();
            // Runs on the calling thread only after the completion handler has set Complete and
            // disposed the worker.
            complete();
            return this._result;
        }

        /// <summary>
        /// Releases the tray icon and drops the last result; the worker itself is already disposed
        /// by the completion handler.
        /// </summary>
        public void Dispose()
        {
            _result = null;
            notifyIconDownloading.Dispose();
        }
    }

    /// <summary>
    /// Success is fixed at construction, while Cancelled and Complete are set afterwards by
    /// FirmwareDownload's handlers.
    /// </summary>
    class DownloadResult
    {
        private readonly bool success;

        public DownloadResult(bool success)
        {
            this.success = success;
        }

        public bool Success { get { return success; } }
        public bool Cancelled { get; set; }
        public bool Complete { get; set; }
    }
}
