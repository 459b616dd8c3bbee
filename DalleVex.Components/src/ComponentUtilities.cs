/*
 * Routes saving and restoring of a form's window preferences through two delegates that the host
 * installs with SetWindowPreferencesFuncs. Until they are installed, both calls do nothing, and a
 * save without an explicit type uses Local preferences.
 */
using System;

namespace DalleVex.Components
{
    public static class ComponentUtilities
    {
        private static Action<System.Windows.Forms.Form, string, Core.PreferencesType> _saveWindowPreferences = null;
        private static Action<System.Windows.Forms.Form, string> _restoreWindowPreferences = null;

        /// <summary>
        /// Replaces both delegates at once; passing null for either turns the matching call back
        /// into a no-op.
        /// </summary>
        public static void SetWindowPreferencesFuncs(Action<System.Windows.Forms.Form, string, Core.PreferencesType> save, Action<System.Windows.Forms.Form, string> restore)
        {
            _saveWindowPreferences = save;
            _restoreWindowPreferences = restore;
        }
        
        public static void SaveWindowPreferences(System.Windows.Forms.Form window, string windowName, Core.PreferencesType prefsType = Core.PreferencesType.Local)
        {
            // The null check makes a save before installation a silent no-op rather than an
            // exception.
            if (_saveWindowPreferences != null)
            {
                _saveWindowPreferences(window, windowName, prefsType);
            }
        }

        public static void RestoreWindowPreferences(System.Windows.Forms.Form window, string windowName)
        {
            if (_restoreWindowPreferences != null)
            {
                _restoreWindowPreferences(window, windowName);
            }
        }
    }
}
