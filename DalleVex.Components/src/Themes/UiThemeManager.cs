using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DalleVex.Components.Themes
{
    /// <summary>
    /// Manages the different color themes for each user interface surface.
    /// </summary>
    public class UiThemeManager : INotifyPropertyChanged
    {
        /// <summary>
        /// The static initializer runs the constructor before any handler can subscribe, so the
        /// default themes set there reach no listeners.
        /// </summary>
        public static UiThemeManager Instance { get; } = new UiThemeManager();
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler ThemeChanged;

        private static UiThemeBase _mainTheme;
        private static UiThemeBase _panel1Theme;
        private static UiThemeBase _panel2Theme;
        private static UiThemeBase _panel3Theme;

        // Singleton so the constructor is private.
        private UiThemeManager()
        {
            MainTheme = new TelviRixMainTheme();
            Panel1Theme = new TelviRixPanel1Theme();
            Panel2Theme = new TelviRixPanel2Theme();
            Panel3Theme = new TelviRixPanel3Theme();
        }

        /// <summary>
        /// The default theme for the UI. It controls the look of the backgrounds and buttons.
        /// </summary>
        public UiThemeBase MainTheme
        {
            get { return _mainTheme; }
            set
            {
                // Compares references: assigning the same theme object raises nothing, while a new
                // object of the same theme class raises both events.
                if (_mainTheme == value)
                    return;

                _mainTheme = value;
                // ThemeChanged goes out before PropertyChanged, and its sender is the new theme,
                // which may be null, not the manager.
                FireThemeChanged(_mainTheme);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Controls the color theme of the test panel.
        /// </summary>
        public UiThemeBase Panel1Theme
        {
            get { return _panel1Theme; }
            set
            {
                if (_panel1Theme == value)
                    return;

                _panel1Theme = value;
                FireThemeChanged(_panel1Theme);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Controls the colors of the item labels.
        /// </summary>
        public UiThemeBase Panel2Theme
        {
            get { return _panel2Theme; }
            set
            {
                if (_panel2Theme == value)
                    return;

                _panel2Theme = value;
                FireThemeChanged(_panel2Theme);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Controls the color theme of the right panel.
        /// </summary>
        public UiThemeBase Panel3Theme
        {
            get { return _panel3Theme; }
            set
            {
                if (_panel3Theme == value)
                    return;

                _panel3Theme = value;
                FireThemeChanged(_panel3Theme);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Validates and returns the theme for the specified UI surface.
        /// </summary>
        /// <param name="uiThemeSurface">One of the UI surfaces specified in UiThemeSurface</param>
        public UiThemeBase GetTheme(UiThemeSurface uiThemeSurface)
        {
            // Returns whatever is currently assigned, so a surface set to null yields null here.
            switch (uiThemeSurface)
            {
                case UiThemeSurface.MainWindow:
                    return MainTheme;
                case UiThemeSurface.Panel1:
                    return Panel1Theme;
                case UiThemeSurface.Panel2:
                    return Panel2Theme;
                case UiThemeSurface.Panel3:
                    return Panel3Theme;
                default:
                    // Any value outside the four surfaces, such as a cast integer, throws rather
                    // than falling back to a theme.
                    throw new ArgumentOutOfRangeException("uiThemeSurface");
            }
        }

        private void FireThemeChanged(object sender)
        {
            ThemeChanged?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// CallerMemberName supplies the setter's property name, for example "Panel2Theme".
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
