using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The production test's run window of a locked project: the sequence the project hands over
    /// (ProjectFile.ProductionTestStartingEventArgs.StartSequence) runs on a worker thread while
    /// its progress shows here; at its end the window shows PASS or FAIL and offers Retry (the same
    /// unit again), Next (a new unit) and Done. A run started for a single sequence
    /// (returnAfterRun) closes the window when it ends. An exception of a run closes the window
    /// and is rethrown to the caller.
    /// </summary>
    internal class ProductionTestProgressDialog : ProductionTestBaseDialog
    {
        /// <summary>The window that is open, which a new start of the project's sequence reaches.</summary>
        private static ProductionTestProgressDialog _shown;

        private readonly Action<bool, MeasurementProgressEventHandler> _startSequence;
        private readonly bool _returnAfterRun;
        private readonly Label _labelMessage;
        private readonly Label _labelResult;
        private readonly ProgressBar _progressBar;
        private readonly Button _buttonRetry;
        private readonly Button _buttonNext;
        private readonly Button _buttonDone;
        private bool _running;
        private Exception _exception;

        public ProductionTestProgressDialog(ProjectFile project, Action<bool, MeasurementProgressEventHandler> startSequence, bool returnAfterRun)
            : base(project)
        {
            _startSequence = startSequence;
            _returnAfterRun = returnAfterRun;
            SuspendLayout();
            Name = "ProductionTestProgressDialog";
            Text = "Production Test - " + project.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 150);
            _labelMessage = new Label { Location = new Point(12, 12), Size = new Size(396, 34), AutoEllipsis = true };
            _progressBar = new ProgressBar { Location = new Point(12, 50), Size = new Size(396, 18) };
            _labelResult = new Label { Location = new Point(12, 76), Size = new Size(396, 30), TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 14f, FontStyle.Bold) };
            _buttonRetry = new Button { Text = "Retry", Location = new Point(171, 116), Size = new Size(75, 23) };
            _buttonNext = new Button { Text = "Next", Location = new Point(252, 116), Size = new Size(75, 23) };
            _buttonDone = new Button { Text = "Done", Location = new Point(333, 116), Size = new Size(75, 23) };
            _buttonRetry.Click += (sender, e) => StartRun(true);
            _buttonNext.Click += (sender, e) => StartRun(false);
            _buttonDone.Click += (sender, e) => { DialogResult = DialogResult.OK; };
            Controls.AddRange(new Control[] { _labelMessage, _progressBar, _labelResult, _buttonRetry, _buttonNext, _buttonDone });
            ResumeLayout(false);
        }

        /// <summary>Whether a production test window is open.</summary>
        public static bool IsProgressDialogVisible => _shown != null && _shown.Visible;

        /// <summary>
        /// The project asks for a new start while a window is open: it runs there (a new unit,
        /// unless a run is still going, which it leaves alone). False when no window is open, so
        /// the caller opens one.
        /// </summary>
        public static bool MaybeStartSequence()
        {
            if (!IsProgressDialogVisible)
            {
                return false;
            }
            if (!_shown._running)
            {
                _shown.StartRun(false);
            }
            return true;
        }

        /// <summary>Shows the window and runs the sequence in it; an exception of a run is rethrown once it closes.</summary>
        public void ShowModalAndThrowExceptions(IWin32Window owner)
        {
            _shown = this;
            try
            {
                ShowDialog(owner);
            }
            finally
            {
                _shown = null;
            }
            if (_exception != null)
            {
                throw _exception;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            StartRun(false);
        }

        /// <summary>Runs the sequence once (retry: the same unit again) and shows its outcome.</summary>
        private async void StartRun(bool retry)
        {
            _running = true;
            _buttonRetry.Enabled = _buttonNext.Enabled = _buttonDone.Enabled = false;
            _labelResult.Text = string.Empty;
            _progressBar.Value = 0;
            try
            {
                await Task.Run(() => _startSequence(retry, ReportProgress));
            }
            catch (Exception ex)
            {
                _exception = ex;
            }
            _running = false;
            if (_exception != null || _returnAfterRun || Project == null)
            {
                DialogResult = _exception != null ? DialogResult.Abort : DialogResult.OK;
                return;
            }
            bool passed = Project.Passed;
            _labelResult.Text = passed ? "PASS" : "FAIL";
            _labelResult.ForeColor = passed ? Color.Green : Color.Red;
            _labelMessage.Text = Project.StatusMessage;
            _buttonRetry.Enabled = _buttonNext.Enabled = _buttonDone.Enabled = true;
        }

        /// <summary>The run's progress, from its thread: shown in the window's thread.</summary>
        private void ReportProgress(double progress, string message)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            BeginInvoke((Action)(() =>
            {
                _progressBar.Value = Math.Max(0, Math.Min(100, (int)progress));
                if (message != null)
                {
                    _labelMessage.Text = message;
                }
            }));
        }
    }
}
