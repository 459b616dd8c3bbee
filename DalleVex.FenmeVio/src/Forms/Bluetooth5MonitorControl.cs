using System;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Monitors;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// The Bluetooth 5 monitor: the device the LE audio module is paired with, the profile its
    /// link runs and what the module reports of the stream, one row each. It reads them anew when
    /// the pairing or the profile changes (the stream is described when a profile is set up).
    /// </summary>
    internal class Bluetooth5MonitorControl : FloatableSignalMeterControl
    {
        private readonly ListView _listView;
        private BluetoothLeMonitorSettings _model;
        private Bluetooth5Kind _bluetooth5;

        public Bluetooth5MonitorControl() : base(UserModel.Properties.UserModelResources.SignalMonitor_Bluetooth5, "Bluetooth5Monitor")
        {
            _listView = new ListView
            {
                Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HeaderStyle = ColumnHeaderStyle.Nonclickable
            };
            _listView.Columns.Add(Properties.Resources.Bluetooth5MonitorItem, 160);
            _listView.Columns.Add(Properties.Resources.Bluetooth5MonitorValue, 200);
            Controls.Add(_listView);
            Name = "Bluetooth5MonitorControl";
        }

        public void Connect(BluetoothLeMonitorSettings model, IInputSignalMonitorDockHost host)
        {
            _model = model;
            base.Connect(model, host);
            _bluetooth5 = OmManager.Instance.Statebase.Bluetooth5;
            _bluetooth5.PairedAddress.ValueChanged += LinkOnValueChanged;
            _bluetooth5.ConnectedProfile.ValueChanged += LinkOnValueChanged;
            RefreshItems();
        }

        public void Disconnect()
        {
            if (_bluetooth5 != null)
            {
                _bluetooth5.PairedAddress.ValueChanged -= LinkOnValueChanged;
                _bluetooth5.ConnectedProfile.ValueChanged -= LinkOnValueChanged;
                _bluetooth5 = null;
            }
            // Also called from Dispose, so it must do nothing when Connect never ran.
            if (_model != null)
            {
                _model.Disconnect();
                _model = null;
            }
        }

        protected override Control PrimaryControl => _listView;

        private void LinkOnValueChanged(object sender, EventArgs e)
        {
            if (IsHandleCreated && InvokeRequired)
                BeginInvoke((Action)RefreshItems);
            else
                RefreshItems();
        }

        /// <summary>The paired device and the profile, then each part of the stream the module reports.</summary>
        private void RefreshItems()
        {
            if (_model == null)
                return;
            _listView.BeginUpdate();
            _listView.Items.Clear();
            AddItem(Properties.Resources.Bluetooth5MonitorPairedDevice, _model.PairedAddress);
            AddItem(Properties.Resources.Bluetooth5MonitorProfile, _model.ConnectedProfile);
            foreach (StreamInfoType infoType in Enum.GetValues(typeof(StreamInfoType)))
            {
                string value = _model.GetStreamInfo(infoType);
                if (value.Length > 0)
                    AddItem(infoType.ToResourceString(), value);
            }
            _listView.EndUpdate();
            FireMinHeightChanged();
        }

        private void AddItem(string name, string value)
        {
            _listView.Items.Add(new ListViewItem(new[] { name, value }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }
    }
}
