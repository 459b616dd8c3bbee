using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UiModel;

namespace DalleVex.Common.Dialogs
{
    /// <summary>
    /// The modal window shown while a sequence of the project runs: the sequence runs on a worker
    /// thread and reports its progress (percent and step message) here; Cancel asks it to stop, as
    /// does a remote caller through <see cref="RequestCancelFromAPI"/>. The window closes when the
    /// run ends, and an exception of the run is rethrown to the caller.
    /// </summary>
    internal class WaitForSequenceExecutionDialog : Form
    {
        /// <summary>The dialog of the run in progress, which a cancel request from the API reaches.</summary>
        private static WaitForSequenceExecutionDialog _running;

        private readonly Action<MeasurementProgressEventHandler> _action;
        private readonly Label _labelMessage;
        private readonly ProgressBar _progressBar;
        private readonly Button _buttonCancel;
        private volatile bool _cancelRequested;
        private Exception _exception;

        public WaitForSequenceExecutionDialog(ProjectUiModel projectUiModel, Action<MeasurementProgressEventHandler> action)
        {
            _action = action;
            SuspendLayout();
            Text = "Running Sequence - " + projectUiModel.Project.Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 110);
            _labelMessage = new Label { Location = new Point(12, 12), Size = new Size(396, 34), AutoEllipsis = true };
            _progressBar = new ProgressBar { Location = new Point(12, 50), Size = new Size(396, 18) };
            _buttonCancel = new Button { Text = "Cancel", Location = new Point(333, 78), Size = new Size(75, 23) };
            _buttonCancel.Click += (sender, e) => RequestCancel();
            Controls.AddRange(new Control[] { _labelMessage, _progressBar, _buttonCancel });
            ResumeLayout(false);
        }

        /// <summary>Whether the Cancel button can be pressed.</summary>
        public bool CancelEnabled => _buttonCancel.Enabled;

        /// <summary>Whether a cancel was asked for since the last <see cref="ResetCancel"/>.</summary>
        public bool CancelRequested => _cancelRequested;

        public void EnableCancelButton(bool enable)
        {
            if (InvokeRequired)
                BeginInvoke((Action)(() => _buttonCancel.Enabled = enable));
            else
                _buttonCancel.Enabled = enable;
        }

        public void ResetCancel()
        {
            _cancelRequested = false;
        }

        /// <summary>Asks the sequence that is running (if any) to stop, as its Cancel button does.</summary>
        public static void RequestCancelFromAPI()
        {
            _running?.RequestCancel();
        }

        private void RequestCancel()
        {
            _cancelRequested = true;
        }

        /// <summary>Runs the sequence while the window is shown; an exception of the run is rethrown once it closes.</summary>
        public void ShowModalAndThrowExceptions()
        {
            _running = this;
            try
            {
                ShowDialog(Form.ActiveForm);
            }
            finally
            {
                _running = null;
            }
            if (_exception != null)
                throw _exception;
        }

        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                await Task.Run(() => _action(ReportProgress));
            }
            catch (Exception ex)
            {
                _exception = ex;
            }
            DialogResult = _cancelRequested ? DialogResult.Cancel : DialogResult.OK;
        }

        /// <summary>The run's progress, from its thread: shown in the window's thread.</summary>
        private void ReportProgress(double progress, string message)
        {
            if (!IsHandleCreated)
                return;
            BeginInvoke((Action)(() =>
            {
                _progressBar.Value = Math.Max(0, Math.Min(100, (int)progress));
                if (message != null)
                    _labelMessage.Text = message;
            }));
        }
    }
}
