using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DalleVex.Components.WPF;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// A window that lists a log of Bluetooth commands (the AVRCP or the AT command log of the
    /// module) in the WPF log grid. The log has no change event, so while the window is connected
    /// it reads the log once a second and shows it anew when the number of entries changed.
    /// </summary>
    internal abstract class BluetoothCommandLogWindow : Form
    {
        private readonly Timer _refreshTimer;
        private readonly BluetoothAvrcpLogControl _logControl;
        private int _shownCount = -1;

        protected BluetoothCommandLogWindow(string title)
        {
            _logControl = new BluetoothAvrcpLogControl();
            var host = new ElementHost { Dock = DockStyle.Fill, Child = _logControl };
            Controls.Add(host);
            Text = title;
            ClientSize = new System.Drawing.Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            _refreshTimer = new Timer { Interval = 1000 };
            _refreshTimer.Tick += (sender, e) => RefreshLog();
            Connect();
        }

        /// <summary>The log entries, oldest first.</summary>
        protected abstract IEnumerable ReadLog();

        /// <summary>Shows the log and follows it from now on (again after a project change).</summary>
        public void Connect()
        {
            _shownCount = -1;
            RefreshLog();
            _refreshTimer.Start();
        }

        /// <summary>Stops following the log; the entries shown stay.</summary>
        public void Disconnect()
        {
            _refreshTimer.Stop();
        }

        private void RefreshLog()
        {
            var entries = ReadLog().Cast<object>().ToList();
            if (entries.Count == _shownCount)
                return;
            _shownCount = entries.Count;
            _logControl.DataContext = entries;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Stop();
                _refreshTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The AVRCP commands sent and received on the Bluetooth link.</summary>
    internal class BluetoothAvrcpLogWindow : BluetoothCommandLogWindow
    {
        public BluetoothAvrcpLogWindow()
            : base("AVRCP Command Log")
        {
        }

        protected override IEnumerable ReadLog() =>
            State.Facade.OmManager.Instance.Statebase.Bluetooth.AvrcpSettings.CommandLog;
    }

    /// <summary>The AT commands the Bluetooth module sent and received on a hands-free or headset link.</summary>
    internal class BluetoothAtCommandLogWindow : BluetoothCommandLogWindow
    {
        public BluetoothAtCommandLogWindow()
            : base("AT Command Log")
        {
        }

        protected override IEnumerable ReadLog() =>
            State.Facade.OmManager.Instance.Statebase.Bluetooth.AtCommands
                .Select(info => new UserModel.Bluetooth.BluetoothAtCommandInfoModel(info));
    }
}
