using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Media.Effects;

namespace DalleVex.Components
{
    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash : UserControl
    {
        public Splash()
        {
            InitializeComponent();
        }

        public SplashViewModel Model
        {
            get { return (SplashViewModel) GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Registered as a dependency property so Model can be set or bound from XAML; it is null
        /// until a caller assigns it.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register(nameof(Model), typeof (SplashViewModel), typeof (Splash),
                new PropertyMetadata(default(SplashViewModel)));
    }


    /// <summary>
    /// Main view model for <see cref="Splash"/>.
    /// </summary>
    public class SplashViewModel : INotifyPropertyChanged
    {
        private string _status;
        private string _copyright;
        private string _appVersion;
        private Visibility _firmwareUpdateVisibility;
        private int _firmwareProgress;

        public SplashViewModel()
        {
            Assembly executedAssembly = Assembly.GetExecutingAssembly();

            // Get the version number from our assembly
            Version version = executedAssembly.GetName().Version;
            if (version.Build > 0) // Display V2.0.17
            {
                ApplicationVersion = string.Format("V{0}.{1}.{2}", version.Major, version.Minor, version.Build);
            }
            else // Display V2.0
            {
                ApplicationVersion = string.Format("V{0}.{1}", version.Major, version.Minor);
            }

            // Get the copyright
            AssemblyCopyrightAttribute copyrightAttribute =
                executedAssembly.GetCustomAttribute<AssemblyCopyrightAttribute>();

            Copyright = copyrightAttribute.Copyright;

            // Assigned through the property so the text is upper-cased and listeners are notified.
            // Hidden still reserves layout space for the firmware area, unlike Collapsed.
            Status = "searching for hardware...";
            FirmwareUpdateVisibility = Visibility.Hidden;
        }

        public string Status
        {
            get { return _status; }
            set
            {
                // Stored upper-cased, so "searching for hardware..." reads back as "SEARCHING FOR
                // HARDWARE...".
                _status = value.ToUpper();
                OnPropertyChanged();
            }
        }

        public string Copyright
        {
            get { return _copyright; }
            set
            {
                _copyright = value;
                OnPropertyChanged();
            }
        }

        public string ApplicationVersion
        {
            get { return _appVersion; }
            set
            {
                _appVersion = value;
                OnPropertyChanged();
            }
        }

        public Visibility FirmwareUpdateVisibility
        {
            get { return _firmwareUpdateVisibility; }
            set
            {
                _firmwareUpdateVisibility = value;
                OnPropertyChanged();
            }
        }

        public int FirmwareProgress
        {
            get { return _firmwareProgress; }
            set
            {
                // Stored as given with no range check, so any clamping is up to the caller.
                _firmwareProgress = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so each setter raises the event
        /// for itself. The null-conditional skips the call when nothing has subscribed.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
