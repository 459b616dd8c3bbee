/*
 * Wraps the given class-of-device text in a BluetoothDeviceClass and edits it in place through
 * three controls: a checked list of the major service class items, the major device class enum,
 * and the minor class items for the chosen major class. Every edit goes to that model, whose
 * ValueChanged makes ShowValue redraw the hex text, enable OK by ValidateDeviceClass and show the
 * model's warning. _updating is set while the combo boxes are filled, so setting their selection
 * does not write back to the model. The result is read from DeviceClass after OK, and the form
 * disposes the model it created.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.Om.Bluetooth2;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Edits a Bluetooth class of device (the six hex digits of DeviceClass) by its parts: the
    /// major service classes (any number checked), the major device class and the minor device
    /// class that goes with it. The hex value and the validation warning follow each change; with
    /// validation required, OK is enabled only for a valid class.
    /// </summary>
    internal class EditDeviceClassDialog : Form
    {
        /// <summary>
        /// Created and owned by this dialog; all controls read from it and write to it.
        /// </summary>
        private readonly BluetoothDeviceClass _deviceClass;
        private readonly CheckedListBox _serviceClasses;
        private readonly ComboBox _majorDevice;
        private readonly ComboBox _minorDevice;
        private readonly Label _value;
        private readonly Label _warning;
        private readonly Button _buttonOk;
        /// <summary>
        /// True while the combo boxes are being filled; their change handlers then do nothing.
        /// </summary>
        private bool _updating;

        public EditDeviceClassDialog(string deviceClass, bool requiresValidation)
        {
            _deviceClass = new BluetoothDeviceClass(deviceClass, requiresValidation);

            SuspendLayout();
            Text = "Class of Device";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 330);
            var labelServices = new Label { Text = "Major service classes:", Location = new Point(12, 12), AutoSize = true };
            _serviceClasses = new CheckedListBox { Location = new Point(12, 30), Size = new Size(336, 124), CheckOnClick = true };
            var labelMajor = new Label { Text = "Major device class:", Location = new Point(12, 166), AutoSize = true };
            _majorDevice = new ComboBox { Location = new Point(150, 162), Width = 198, DropDownStyle = ComboBoxStyle.DropDownList };
            var labelMinor = new Label { Text = "Minor device class:", Location = new Point(12, 196), AutoSize = true };
            _minorDevice = new ComboBox { Location = new Point(150, 192), Width = 198, DropDownStyle = ComboBoxStyle.DropDownList };
            _value = new Label { Location = new Point(12, 226), Size = new Size(336, 18) };
            _warning = new Label { Location = new Point(12, 248), Size = new Size(336, 36), ForeColor = Color.Firebrick };
            _buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 296), Size = new Size(75, 23) };
            var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 296), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { labelServices, _serviceClasses, labelMajor, _majorDevice, labelMinor, _minorDevice, _value, _warning, _buttonOk, buttonCancel });
            AcceptButton = _buttonOk;
            CancelButton = buttonCancel;
            ResumeLayout(false);

            _updating = true;
            foreach (EnumSelectionItem item in _deviceClass.MajorServiceClasses)
            {
                // Each item starts checked as its IsEnabled says.
                _serviceClasses.Items.Add(item, item.IsEnabled);
            }
            // Every MajorClassOfDevice value is listed, and the model's current one is selected.
            foreach (MajorClassOfDevice major in Enum.GetValues(typeof(MajorClassOfDevice)))
            {
                _majorDevice.Items.Add(major);
            }
            _majorDevice.SelectedItem = _deviceClass.MajorDevice;
            _updating = false;
            // Filled after the major selection, so the minor list matches the major class.
            FillMinorDevices();

            // Handlers are attached only after the first fill, so the initial selections above
            // raise nothing into the model. ItemCheck gives the new state in NewValue before the
            // list changes, and that state is written to the item.
            _serviceClasses.ItemCheck += (sender, e) => ((EnumSelectionItem)_serviceClasses.Items[e.Index]).IsEnabled = e.NewValue == CheckState.Checked;
            _majorDevice.SelectedIndexChanged += (sender, e) =>
            {
                if (!_updating && _majorDevice.SelectedItem is MajorClassOfDevice major)
                {
                    // The major class is set before refilling, since the minor items offered come
                    // from the model for the current major class.
                    _deviceClass.MajorDevice = major;
                    FillMinorDevices();
                }
            };
            _minorDevice.SelectedIndexChanged += (sender, e) =>
            {
                if (!_updating && _minorDevice.SelectedItem is EnumSelectionItem minor)
                {
                    // Selecting a minor class sets its item enabled in the model; FillMinorDevices
                    // holds _updating, so its own selection does not do this.
                    minor.IsEnabled = true;
                }
            };
            // Attached last, so the first ShowValue call below and every later model change show
            // the current value.
            _deviceClass.ValueChanged += (sender, e) => ShowValue();
            ShowValue();
        }

        /// <summary>The class of device as six hex digits.</summary>
        public string DeviceClass => _deviceClass.Text;

        private void FillMinorDevices()
        {
            _updating = true;
            _minorDevice.Items.Clear();
            foreach (EnumSelectionItem item in _deviceClass.MinorDeviceClass)
            {
                _minorDevice.Items.Add(item);
            }
            _minorDevice.SelectedItem = _deviceClass.MinorDeviceClass.SelectedItem;
            // A major class with no minor items leaves the box empty and disabled.
            _minorDevice.Enabled = _minorDevice.Items.Count > 0;
            _updating = false;
        }

        private void ShowValue()
        {
            // The label shows the hex with a 0x prefix, while DeviceClass returns the digits
            // alone.
            _value.Text = "Class of device: 0x" + _deviceClass.Text;
            // OK follows the model's validation after every change.
            _buttonOk.Enabled = _deviceClass.ValidateDeviceClass();
            _warning.Text = _deviceClass.Warning;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The model was created in the constructor, so the dialog disposes it.
                _deviceClass.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
