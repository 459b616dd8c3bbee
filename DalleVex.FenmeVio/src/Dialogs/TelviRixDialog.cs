using System;
using System.Windows.Forms;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Base of the program's dialogs: a dialog that names a <see cref="WindowPrefsKey"/> opens where
    /// it was last closed, with the size it had, and keeps its place in the preferences when it
    /// closes.
    /// </summary>
    internal class TelviRixDialog : Form
    {
        /// <summary>The key the dialog's place is kept under; null keeps none.</summary>
        protected virtual string WindowPrefsKey => null;

        protected override void OnLoad(EventArgs e)
        {
            if (WindowPrefsKey != null)
                WindowUtilities.RestoreWindowPreferences(this, WindowPrefsKey);
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (WindowPrefsKey != null)
                WindowUtilities.SaveWindowPreferences(this, WindowPrefsKey, PreferencesType.Software);
            base.OnFormClosed(e);
        }
    }
}
