using DalleVex.AppServices;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// The user's choices the program keeps between sessions in the system preferences: each
    /// nested class is a named item (section), each property a preference in it, stored under the
    /// class and property names.
    /// </summary>
    internal static class Preferences
    {
        internal static class Bluetooth
        {
            /// <summary>
            /// The user chose to go on without the Bluetooth firmware update and not to be asked
            /// again at start.
            /// </summary>
            internal static bool UpdateLaterNoReminder
            {
                get => SystemPreferences.Instance.GetNamedItemPreferenceBool(nameof(Bluetooth), nameof(UpdateLaterNoReminder), false);
                set => SystemPreferences.Instance.StoreNamedItemPreferenceBool(nameof(Bluetooth), nameof(UpdateLaterNoReminder), value, PreferencesType.User);
            }
        }
    }
}
