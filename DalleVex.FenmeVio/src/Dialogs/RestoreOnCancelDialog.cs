using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// A dialog over settings that change as they are edited, with OK and Cancel below its
    /// content. Cancel (or the close box) puts back the values the dialog opened with, after
    /// asking; declining keeps the dialog open. The window's place is kept under its Name.
    /// </summary>
    internal abstract class RestoreOnCancelDialog : Form
    {
        private readonly IEnumerable<StatebaseChange> _initialValues;
        private readonly Func<IEnumerable<StatebaseChange>, bool> _anyChanges;
        private readonly PreferencesType _windowPreferences;

        /// <param name="initialValues">The values taken before any edit.</param>
        /// <param name="anyChanges">Whether the settings differ from the values taken.</param>
        /// <param name="content">What the dialog shows above its buttons; it fills the dialog.</param>
        /// <param name="windowPreferences">What of the window is kept: its place, or its size and place.</param>
        protected RestoreOnCancelDialog(IEnumerable<StatebaseChange> initialValues, Func<IEnumerable<StatebaseChange>, bool> anyChanges,
            Control content, PreferencesType windowPreferences = PreferencesType.Window)
        {
            _initialValues = initialValues;
            _anyChanges = anyChanges;
            _windowPreferences = windowPreferences;

            var buttonOk = new Button { Text = Properties.Resources.ButtonOK, DialogResult = DialogResult.OK, AutoSize = true };
            var buttonCancel = new Button { Text = Properties.Resources.ButtonCancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            var panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonOk);
            content.Dock = DockStyle.Fill;
            Controls.Add(content);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && _anyChanges(_initialValues))
            {
                var result = MessageBox.Show(this, Properties.Resources.ConfirmCancelChanges, Properties.Resources.CancelChangesTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                    OmManager.Instance.CommitMultipleChanges(_initialValues, false);
                else
                    e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, _windowPreferences);
            base.OnFormClosed(e);
        }
    }
}
