using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.AppServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Controls
{
    /// <summary>
    /// Keeps the place of a window between sessions: a window saves its bounds and state under its
    /// key when it closes and takes them back when it opens again.
    /// </summary>
    public static class WindowUtilities
    {
        private const string Left = "Left", Top = "Top", Width = "Width", Height = "Height", State = "WindowState";

        /// <summary>Saves the window's normal bounds and whether it was maximized under the key.</summary>
        public static void SaveWindowPreferences(WindowWrapper window, string key, PreferencesType type = PreferencesType.Window)
        {
            Form form = window.Form;
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            var prefs = SystemPreferences.Instance;
            prefs.StoreNamedItemPreferenceInt(key, Left, bounds.Left, type);
            prefs.StoreNamedItemPreferenceInt(key, Top, bounds.Top, type);
            prefs.StoreNamedItemPreferenceInt(key, Width, bounds.Width, type);
            prefs.StoreNamedItemPreferenceInt(key, Height, bounds.Height, type);
            prefs.StoreNamedItemPreference(key, State, form.WindowState == FormWindowState.Maximized
                ? FormWindowState.Maximized.ToString() : FormWindowState.Normal.ToString(), type);
        }

        /// <summary>
        /// Puts the window where it was saved under the key, if it was and the place is on a screen
        /// now; a window of fixed size keeps its size.
        /// </summary>
        public static void RestoreWindowPreferences(WindowWrapper window, string key)
        {
            Form form = window.Form;
            var prefs = SystemPreferences.Instance;
            if (!prefs.GetNamedItemPreferenceInt(key, Left, out int left) || !prefs.GetNamedItemPreferenceInt(key, Top, out int top)
                || !prefs.GetNamedItemPreferenceInt(key, Width, out int width) || !prefs.GetNamedItemPreferenceInt(key, Height, out int height))
            {
                return;
            }
            bool sizable = form.FormBorderStyle == FormBorderStyle.Sizable || form.FormBorderStyle == FormBorderStyle.SizableToolWindow;
            var bounds = new Rectangle(left, top, sizable ? width : form.Width, sizable ? height : form.Height);
            if (!Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(bounds)))
            {
                return;
            }
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = bounds;
            if (sizable && prefs.GetNamedItemPreference(key, State) == FormWindowState.Maximized.ToString())
            {
                form.WindowState = FormWindowState.Maximized;
            }
        }
    }
}
