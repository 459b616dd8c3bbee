using System;
using System.Windows;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.UserModel;

namespace DalleVex.Components.WPF
{
    /// <summary>
    /// The regulation window: the regulation settings (the DataContext), the frequency to regulate
    /// at when one is given, and Start when the host offers it. The host sets every property
    /// before showing it; F1 and Help open its help topic.
    /// </summary>
    public partial class RegulationWindow : Window
    {
        public RegulationWindow()
        {
            InitializeComponent();
            CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (s, e) => HelpContextProvider.ShowHelp(HelpId, Title)));
        }

        public bool StartButtonVisible { get; set; }

        public ICommand StartCommand { get; set; }

        public HelpContextId HelpId { get; set; }

        public IDoubleSetting FrequencySetting { get; set; }

        public bool HasFrequency => FrequencySetting != null;

        /// <summary>The name under which the window's placement is kept (normal and sweep regulation each have their own).</summary>
        public string WindowPrefsName { get; set; }

        /// <summary>Puts the window where it was last closed under its placement name.</summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (!string.IsNullOrEmpty(WindowPrefsName)
                && SystemPreferences.Instance.GetNamedItemPreferenceInt(WindowPrefsName, nameof(Left), out int left)
                && SystemPreferences.Instance.GetNamedItemPreferenceInt(WindowPrefsName, nameof(Top), out int top))
            {
                WindowStartupLocation = WindowStartupLocation.Manual;
                Left = left;
                Top = top;
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (!string.IsNullOrEmpty(WindowPrefsName))
            {
                SystemPreferences.Instance.StoreNamedItemPreferenceInt(WindowPrefsName, nameof(Left), (int)Left);
                SystemPreferences.Instance.StoreNamedItemPreferenceInt(WindowPrefsName, nameof(Top), (int)Top);
            }
            base.OnClosed(e);
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
