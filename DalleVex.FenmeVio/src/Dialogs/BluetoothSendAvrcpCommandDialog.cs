using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// A tool window with one button for each AVRCP command (volume, play, pause, track, ...);
    /// a click sends the command to the connected device through the project's Bluetooth settings.
    /// The main window keeps it open across project changes and reconnects it to the new settings.
    /// </summary>
    internal class BluetoothSendAvrcpCommandDialog : Form
    {
        private readonly FlowLayoutPanel _buttons;
        private IBluetoothSettings _settings;

        public BluetoothSendAvrcpCommandDialog(IBluetoothSettings settings)
        {
            Text = "Send AVRCP Command";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _buttons = new FlowLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                MaximumSize = new Size(420, 0),
                Padding = new Padding(6),
            };
            foreach (BluetoothAvrcpCommand command in Enum.GetValues(typeof(BluetoothAvrcpCommand)))
            {
                var button = new Button { Text = ResourceService.GetString(command), Tag = command, Size = new Size(120, 28) };
                button.Click += OnCommandButtonClick;
                _buttons.Controls.Add(button);
            }
            Controls.Add(_buttons);
            Connect(settings);
        }

        /// <summary>Sends the commands through these settings (the open project's) from now on.</summary>
        public void Connect(IBluetoothSettings settings)
        {
            _settings = settings;
            _buttons.Enabled = settings != null;
        }

        /// <summary>Detaches the window from the closing project; the buttons stay disabled until Connect.</summary>
        public void Disconnect()
        {
            Connect(null);
        }

        private void OnCommandButtonClick(object sender, EventArgs e)
        {
            var command = (BluetoothAvrcpCommand)((Control)sender).Tag;
            try
            {
                _settings?.SendAvrcpCommand(command);
            }
            catch (APException ex)
            {
                ex.ReportError();
            }
        }
    }

    /// <summary>
    /// A tool window that sends one AT command, typed by the user, to the device on the hands-free
    /// or headset link (Send or Return). The main window keeps it open across project changes.
    /// </summary>
    internal class BluetoothSendATCommandDialog : Form
    {
        private readonly TextBox _commandTextBox;
        private readonly Button _sendButton;
        private IBluetoothSettings _settings;

        public BluetoothSendATCommandDialog(IBluetoothSettings settings)
        {
            Text = "Send AT Command";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(400, 36);
            _sendButton = new Button { Text = "Send", Dock = DockStyle.Right, Width = 80 };
            _sendButton.Click += (sender, e) => SendCommand();
            _commandTextBox = new TextBox { Dock = DockStyle.Fill };
            _commandTextBox.TextChanged += (sender, e) => UpdateSendEnabled();
            var panel = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };
            panel.Controls.Add(_commandTextBox);
            panel.Controls.Add(_sendButton);
            Controls.Add(panel);
            AcceptButton = _sendButton;
            Connect(settings);
        }

        /// <summary>Sends the commands through these settings (the open project's) from now on.</summary>
        public void Connect(IBluetoothSettings settings)
        {
            _settings = settings;
            UpdateSendEnabled();
        }

        /// <summary>Detaches the window from the closing project; Send stays disabled until Connect.</summary>
        public void Disconnect()
        {
            Connect(null);
        }

        private void UpdateSendEnabled()
        {
            _sendButton.Enabled = _settings != null && _commandTextBox.Text.Trim().Length > 0;
        }

        private void SendCommand()
        {
            var command = _commandTextBox.Text.Trim();
            if (_settings == null || command.Length == 0)
                return;
            try
            {
                _settings.SendATCommand(command);
                _commandTextBox.Clear();
            }
            catch (APException ex)
            {
                ex.ReportError();
            }
        }
    }
}
