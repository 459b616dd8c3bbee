using System.IO;

namespace DalleVex.Core
{
    /// <summary>
    /// The preferences that the user model reads and stores through its host: recent projects,
    /// the docked state of results, named items, and the project's own preferences, which are
    /// saved in and read from the project file.
    /// </summary>
    public interface ISystemPreferences
    {
        void AddRecentProject(string fileName);

        /// <summary>
        /// Makes the preferences saved with a project the current ones; null (a new project)
        /// leaves none but the defaults.
        /// </summary>
        void RegisterProject(Stream projectPreferences);

        /// <summary>Writes the current project's preferences, for saving with the project.</summary>
        void SaveProjectSettingsToStream(Stream stream);

        bool GetDockedState(string resultGuid);

        void SetDockedState(string resultGuid, bool isDocked, PreferencesType type);

        void StoreNamedItemPreferenceBool(string item, string name, bool value, PreferencesType type = PreferencesType.Local);
    }
}
