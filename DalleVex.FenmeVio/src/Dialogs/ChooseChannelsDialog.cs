using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Chooses some of a number of items (channels, or the steps to copy) by check boxes: All and
    /// None set every box. OK with nothing checked shows the caller's message and keeps the dialog
    /// open, unless the caller allows an empty choice. The window's place is kept under the
    /// caller's preference name when one is given.
    /// </summary>
    internal class ChooseChannelsDialog : Form
    {
        private readonly CheckedListBox _listItems;
        private readonly APError _noneSelectedMessage;
        private readonly bool _allowNone;
        private readonly string _windowPrefName;

        /// <param name="values">The boxes checked at first (missing entries are checked).</param>
        /// <param name="count">The number of items.</param>
        /// <param name="title">The window title.</param>
        /// <param name="noneSelectedMessage">Shown when OK is pressed with nothing checked.</param>
        /// <param name="allowNone">Whether OK is taken with nothing checked.</param>
        /// <param name="itemName">The name of item i; null names them "Channel 1", "Channel 2", ...</param>
        /// <param name="windowPrefName">The preference name of the window's place; null keeps none.</param>
        public ChooseChannelsDialog(bool[] values, int count, string title, APError noneSelectedMessage, bool allowNone,
            Func<int, string> itemName, string windowPrefName)
        {
            _noneSelectedMessage = noneSelectedMessage;
            _allowNone = allowNone;
            _windowPrefName = windowPrefName;
            SuspendLayout();
            Text = title;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 320);
            MinimumSize = new Size(240, 200);

            _listItems = new CheckedListBox
            {
                Location = new Point(12, 12),
                Size = new Size(276, 255),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                CheckOnClick = true,
                IntegralHeight = false,
            };
            for (int i = 0; i < count; i++)
            {
                var name = itemName != null ? itemName(i) : "Channel " + (i + 1);
                _listItems.Items.Add(name, values == null || i >= values.Length || values[i]);
            }
            var buttonAll = new Button { Text = "All", Location = new Point(12, 285), Size = new Size(50, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonAll.Click += (sender, e) => CheckAll(true);
            var buttonNone = new Button { Text = "None", Location = new Point(68, 285), Size = new Size(50, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            buttonNone.Click += (sender, e) => CheckAll(false);
            var buttonOk = new Button { Text = "OK", Location = new Point(132, 285), Size = new Size(75, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonOk.Click += ButtonOkOnClick;
            var buttonCancel = new Button { Text = "Cancel", Location = new Point(213, 285), Size = new Size(75, 23), DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

            Controls.AddRange(new Control[] { _listItems, buttonAll, buttonNone, buttonOk, buttonCancel });
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            ResumeLayout(false);
        }

        /// <summary>Which items are checked, by index.</summary>
        public bool[] ChannelValues => Enumerable.Range(0, _listItems.Items.Count).Select(i => _listItems.GetItemChecked(i)).ToArray();

        private void CheckAll(bool check)
        {
            for (int i = 0; i < _listItems.Items.Count; i++)
                _listItems.SetItemChecked(i, check);
        }

        private void ButtonOkOnClick(object sender, EventArgs e)
        {
            if (!_allowNone && _listItems.CheckedIndices.Count == 0)
            {
                MessageBox.Show(this, ResourceService.GetString(_noneSelectedMessage), Text, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_windowPrefName != null)
                WindowUtilities.RestoreWindowPreferences(this, _windowPrefName);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (_windowPrefName != null)
                WindowUtilities.SaveWindowPreferences(this, _windowPrefName);
            base.OnFormClosed(e);
        }
    }
}
