/*
 * Exercises SystemPreferences against an XML file in a fresh temporary folder. Values are stored
 * through the typed and path-based calls, written with SaveSettings, and read by a second instance
 * built on the same path. The tests cover which preference types reach the file, what missing or
 * unreadable values return, the recent-project list, and the project-level values that move
 * through a stream.
 */
using System;
using System.IO;
using DalleVex.AppServices;
using DalleVex.Core;
using Xunit;

namespace DalleVex.Common.Tests
{
    public class SystemPreferencesTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and file.
        /// Dispose deletes the folder only when something created it.
        /// </summary>
        private readonly string _file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Preferences.xml");

        public void Dispose()
        {
            if (Directory.Exists(Path.GetDirectoryName(_file)))
            {
                Directory.Delete(Path.GetDirectoryName(_file), true);
            }
        }

        [Fact]
        public void StoredPreferences_AreReadBackAfterSaveSettings()
        {
            var prefs = new SystemPreferences(_file);
            prefs.StorePreference("DefaultProjectTemplate", @"C:\Templates\A.approjx", PreferencesType.Machine);
            prefs.StoreNamedItemPreferenceInt("EditMultitoneSettings", "CrestFactorUnitIndex", 3);
            prefs.StoreNamedItemPreferenceBool("Bluetooth", "SortByName", false, PreferencesType.Local);
            prefs.StorePreferenceByPath("MainForm/Splitter", "150", PreferencesType.User);
            prefs.SetDockedState("guid-1", true, PreferencesType.Window);
            prefs.AddRecentProject("a.approjx");
            prefs.AddRecentProject("b.approjx");
            prefs.SaveSettings();

            var read = new SystemPreferences(_file);

            Assert.Equal(@"C:\Templates\A.approjx", read.GetPreferenceValue("DefaultProjectTemplate"));
            Assert.Equal(3, read.GetNamedItemPreferenceInt("EditMultitoneSettings", "CrestFactorUnitIndex"));
            Assert.False(read.GetNamedItemPreferenceBool("Bluetooth", "SortByName", true));
            Assert.Equal("150", read.GetPreferenceByPath("MainForm/Splitter"));
            Assert.True(read.GetDockedState("guid-1"));
            Assert.Equal(new[] { "b.approjx", "a.approjx" }, read.RecentProjectFiles);
        }

        [Fact]
        public void SessionPreferences_AreNotSaved()
        {
            var prefs = new SystemPreferences(_file);
            // InMemory values live only in this instance, while Local ones are written to the
            // file.
            prefs.StoreNamedItemPreferenceInt("Dialog", "Width", 400, PreferencesType.InMemory);
            prefs.StoreNamedItemPreferenceInt("Dialog", "Height", 300, PreferencesType.Local);
            prefs.SaveSettings();

            var read = new SystemPreferences(_file);

            Assert.Equal(400, prefs.GetNamedItemPreferenceInt("Dialog", "Width"));
            Assert.False(read.GetNamedItemPreferenceInt("Dialog", "Width", out _));
            Assert.Equal(300, read.GetNamedItemPreferenceInt("Dialog", "Height"));
        }

        [Fact]
        public void MissingOrUnreadableValues_GiveTheDefault()
        {
            var prefs = new SystemPreferences(_file);
            // This value is not a number, so the int and bool reads below fall back to their
            // defaults instead of throwing.
            prefs.StoreNamedItemPreference("Monitor", "Visible", "not a number");

            Assert.False(prefs.HasPreference("StartAddin"));
            Assert.Null(prefs.GetPreferenceValue("StartAddin"));
            Assert.Equal(7, prefs.GetNamedItemPreferenceInt("Monitor", "Visible", 7));
            Assert.True(prefs.GetNamedItemPreferenceBool("Monitor", "Visible", true));
        }

        [Fact]
        public void RecentProjects_KeepEachFileOnceLatestFirstAndAtMostTen()
        {
            var prefs = new SystemPreferences(_file);
            for (var i = 0; i < 12; i++)
            {
                prefs.AddRecentProject("p" + i);
            }
            // Trace: p0 to p11 leave the ten newest, p11 down to p2. P5 replaces p5 regardless of
            // case and goes first, with ten entries kept; removing p11 then leaves nine.
            prefs.AddRecentProject("P5");
            prefs.RemoveRecentProject("p11");

            Assert.Equal(new[] { "P5", "p10", "p9", "p8", "p7", "p6", "p4", "p3", "p2" }, prefs.RecentProjectFiles);
        }

        [Fact]
        public void ProjectPreferences_TravelWithTheProjectAndGoWhenAnotherIsRegistered()
        {
            var prefs = new SystemPreferences(_file);
            prefs.SetDockedState("result-a", true, PreferencesType.UserLevel);
            prefs.StoreNamedItemPreferenceBool("SignalMonitors", "Enabled", true, PreferencesType.Preferences);
            var saved = new MemoryStream();
            prefs.SaveProjectSettingsToStream(saved);

            // Registering no project drops the UserLevel docked state but keeps the
            // Preferences-type flag.
            prefs.RegisterProject(null);

            Assert.False(prefs.GetDockedState("result-a"));
            Assert.True(prefs.GetNamedItemPreferenceBool("SignalMonitors", "Enabled"));

            // ToArray copies the written bytes into a fresh stream that starts at position 0.
            prefs.RegisterProject(new MemoryStream(saved.ToArray()));

            Assert.True(prefs.GetDockedState("result-a"));
        }
    }
}
