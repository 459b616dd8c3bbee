using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DalleVex.Core;

namespace DalleVex.AppServices
{
    /// <summary>
    /// The program's preferences: named values (window layouts, folders, defaults, the recent
    /// projects, the docked state of results, ...) kept in one XML file in the user's
    /// application data. Each value is stored with its PreferencesType; SaveSettings writes the
    /// file, leaving out the values of the session kinds. A named item's preference and a
    /// preference by path share the same store: "Item/Name" is the path of Name in Item.
    /// The values stored as UserLevel (the docked state of a project's results) belong to the
    /// open project: they are saved with it and replaced when another project is registered.
    /// </summary>
    public class SystemPreferences : ISystemPreferences
    {
        private const int MaxRecentProjects = 10;
        private const string DockedStateItem = "DockedState";
        private const PreferencesType ProjectType = PreferencesType.UserLevel;

        private static readonly PreferencesType[] SessionTypes =
        {
            PreferencesType.InMemory, PreferencesType.Session, PreferencesType.SessionLevel, PreferencesType.CurrentSessionLimited
        };

        private static readonly Lazy<SystemPreferences> _instance = new Lazy<SystemPreferences>(() => new SystemPreferences(DefaultFileName));

        private readonly object _lock = new object();
        private readonly Dictionary<string, Entry> _entries = new Dictionary<string, Entry>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _recentProjects = new List<string>();

        /// <summary>Reads the preferences file if there is one.</summary>
        public SystemPreferences(string fileName)
        {
            FileName = fileName;
            Load();
        }

        public static SystemPreferences Instance => _instance.Value;

        public static string DefaultFileName => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DalleVex", "FenmeVio", "Preferences.xml");

        public string FileName { get; }

        /// <summary>The recent project files, the latest first.</summary>
        public ReadOnlyCollection<string> RecentProjectFiles
        {
            get
            {
                lock (_lock)
                {
                    return _recentProjects.ToList().AsReadOnly();
                }
            }
        }

        public bool HasPreference(string name)
        {
            lock (_lock)
            {
                return _entries.ContainsKey(name);
            }
        }

        /// <summary>The stored value, or null when there is none.</summary>
        public string GetPreferenceValue(string name)
        {
            return GetPreferenceByPath(name);
        }

        public void StorePreference(string name, object value, PreferencesType config = PreferencesType.Local)
        {
            StorePreferenceByPath(name, Convert.ToString(value, CultureInfo.InvariantCulture), config);
        }

        public string GetPreferenceByPath(string path)
        {
            lock (_lock)
            {
                return _entries.TryGetValue(path, out var entry) ? entry.Value : null;
            }
        }

        public void StorePreferenceByPath(string path, string value, PreferencesType type = PreferencesType.Local)
        {
            lock (_lock)
            {
                _entries[path] = new Entry(value ?? string.Empty, type);
            }
        }

        public string GetNamedItemPreference(string item, string name)
        {
            return GetPreferenceByPath(ItemPath(item, name));
        }

        public void StoreNamedItemPreference(string item, string name, string value, PreferencesType type = PreferencesType.Local)
        {
            StorePreferenceByPath(ItemPath(item, name), value, type);
        }

        /// <summary>Reads an int; false (and value 0) when none is stored or it is no number.</summary>
        public bool GetNamedItemPreferenceInt(string item, string name, out int value)
        {
            return int.TryParse(GetNamedItemPreference(item, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value);
        }

        public int GetNamedItemPreferenceInt(string item, string name, int defaultValue = 0)
        {
            return GetNamedItemPreferenceInt(item, name, out var value) ? value : defaultValue;
        }

        public void StoreNamedItemPreferenceInt(string item, string name, int value, PreferencesType type = PreferencesType.Local)
        {
            StoreNamedItemPreference(item, name, value.ToString(CultureInfo.InvariantCulture), type);
        }

        public bool GetNamedItemPreferenceBool(string item, string name, bool defaultValue = false)
        {
            return bool.TryParse(GetNamedItemPreference(item, name), out var value) ? value : defaultValue;
        }

        public void StoreNamedItemPreferenceBool(string item, string name, bool value, PreferencesType type = PreferencesType.Local)
        {
            StoreNamedItemPreference(item, name, value.ToString(), type);
        }

        /// <summary>Whether the result (by its guid) is shown docked; false when nothing is stored.</summary>
        public bool GetDockedState(string resultGuid)
        {
            return GetNamedItemPreferenceBool(DockedStateItem, resultGuid);
        }

        public void SetDockedState(string resultGuid, bool isDocked, PreferencesType type)
        {
            StoreNamedItemPreferenceBool(DockedStateItem, resultGuid, isDocked, type);
        }

        /// <summary>Puts the project first in the recent projects (once), keeping the latest ten.</summary>
        public void AddRecentProject(string fileName)
        {
            lock (_lock)
            {
                _recentProjects.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
                _recentProjects.Insert(0, fileName);
                if (_recentProjects.Count > MaxRecentProjects)
                {
                    _recentProjects.RemoveRange(MaxRecentProjects, _recentProjects.Count - MaxRecentProjects);
                }
            }
        }

        public void RemoveRecentProject(string fileName)
        {
            lock (_lock)
            {
                _recentProjects.RemoveAll(f => string.Equals(f, fileName, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>Writes the preferences file (all but the session kinds' values).</summary>
        public void SaveSettings()
        {
            XElement root;
            lock (_lock)
            {
                root = new XElement("Preferences",
                    ToElements(_entries.Where(e => !SessionTypes.Contains(e.Value.Type))),
                    new XElement("RecentProjects", _recentProjects.Select(f => new XElement("File", f))));
            }
            var directory = Path.GetDirectoryName(FileName);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
            new XDocument(root).Save(FileName);
        }

        /// <summary>Replaces the project's values (UserLevel) with those saved in a project, if any.</summary>
        public void RegisterProject(Stream projectPreferences)
        {
            lock (_lock)
            {
                foreach (var path in _entries.Where(e => e.Value.Type == ProjectType).Select(e => e.Key).ToList())
                {
                    _entries.Remove(path);
                }
            }
            if (projectPreferences != null)
            {
                ReadPreferences(XDocument.Load(projectPreferences));
            }
        }

        /// <summary>Writes the project's values (UserLevel) as a preferences document.</summary>
        public void SaveProjectSettingsToStream(Stream stream)
        {
            XElement root;
            lock (_lock)
            {
                root = new XElement("Preferences", ToElements(_entries.Where(e => e.Value.Type == ProjectType)));
            }
            new XDocument(root).Save(stream);
        }

        private static IEnumerable<XElement> ToElements(IEnumerable<KeyValuePair<string, Entry>> entries)
        {
            return entries.Select(e => new XElement("Preference",
                new XAttribute("path", e.Key),
                new XAttribute("type", e.Value.Type),
                e.Value.Value)).ToList();
        }

        private void ReadPreferences(XDocument document)
        {
            lock (_lock)
            {
                foreach (var preference in document.Root.Elements("Preference"))
                {
                    var path = (string)preference.Attribute("path");
                    if (path != null && Enum.TryParse((string)preference.Attribute("type"), out PreferencesType type))
                    {
                        _entries[path] = new Entry(preference.Value, type);
                    }
                }
            }
        }

        private void Load()
        {
            if (!File.Exists(FileName))
            {
                return;
            }
            XDocument document;
            try
            {
                document = XDocument.Load(FileName);
            }
            catch (XmlException)
            {
                // A damaged file is not read; the next SaveSettings writes a good one.
                return;
            }
            ReadPreferences(document);
            _recentProjects.AddRange(document.Root.Elements("RecentProjects").Elements("File").Select(f => f.Value));
        }

        private static string ItemPath(string item, string name)
        {
            return item + "/" + name;
        }

        private struct Entry
        {
            public Entry(string value, PreferencesType type)
            {
                Value = value;
                Type = type;
            }

            public string Value { get; }

            public PreferencesType Type { get; }
        }
    }
}
