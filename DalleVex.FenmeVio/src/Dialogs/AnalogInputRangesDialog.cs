/*
 * Hosts an AdvancedAcquisitionControl connected to the setup's internal analog input ranges, with
 * their track-first and auto-range settings, above a Close button in a form that sizes itself to
 * its content. The control is connected last, once the form is built. Disposing the form disposes
 * both the control and the help provider.
 */
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The analog input ranges of the signal path setup, opened from an analog input's settings:
    /// a range a channel, auto-range and track-first.
    /// </summary>
    internal class AnalogInputRangesDialog : Form
    {
        /// <summary>
        /// Not readonly because Dispose sets it to null; the null test there keeps a second Dispose
        /// from running that block again.
        /// </summary>
        private AdvancedAcquisitionControl _ranges = new AdvancedAcquisitionControl();
        private readonly HelpContextProvider _help = new HelpContextProvider();

        public AnalogInputRangesDialog(SignalPathSetupMeasurement setup)
        {
            var ranges = setup.InternalAnalogInputRanges;
            var close = new Button { Text = Properties.Resources.ButtonClose, Anchor = AnchorStyles.Right };
            // Close and Esc only close the form; the form itself commits nothing.
            close.Click += (sender, e) => Close();
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill };
            panel.Controls.Add(_ranges);
            panel.Controls.Add(close);
            Controls.Add(panel);
            CancelButton = close;
            Text = Properties.Resources.AnalogInputRangesTitle;
            // With GrowAndShrink, the form's size follows the top-down panel, so no fixed
            // ClientSize is set.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Ties the form to the help topic for analog input ranges.
            _help.SetContextId(this, HelpContextId.AnalogInputRanges_Topic);
            _ranges.Connect(setup.ContextRecord, ranges, ranges.TrackFirstSetting, ranges.AutoRangeSetting);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _ranges != null)
            {
                // Disposing the grid lets go of the ranges it watched.
                _ranges.Dispose();
                _ranges = null;
                _help.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
