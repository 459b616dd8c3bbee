using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DalleVex.Common.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Forms
{
    /// <summary>
    /// The window shown while the program starts (Splasher): it hosts the splash view over the
    /// view model that the start updates (status, firmware progress), and while firmware is being
    /// written it offers Cancel, which raises <see cref="CancelDownload"/>.
    /// </summary>
    internal class SplashForm : Form
    {
        private readonly SplashViewModel _viewModel;
        private readonly Button _buttonCancel;

        public event EventHandler CancelDownload;

        public SplashForm(SplashViewModel viewModel)
        {
            _viewModel = viewModel;

            SuspendLayout();
            Text = Utility.ApplicationVersion;
            Icon = StaticResources.AppIcon;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(600, 360);
            ShowInTaskbar = true;

            _buttonCancel = new Button
            {
                Text = "Cancel",
                Dock = DockStyle.Bottom,
                Visible = false,
            };
            _buttonCancel.Click += (s, e) => CancelDownload?.Invoke(this, EventArgs.Empty);

            var host = new ElementHost
            {
                Dock = DockStyle.Fill,
                Child = new Splash { Model = viewModel },
            };
            Controls.Add(host);
            Controls.Add(_buttonCancel);
            ResumeLayout(false);

            _viewModel.PropertyChanged += ViewModelOnPropertyChanged;
        }

        /// <summary>Cancel stands while firmware is being written.</summary>
        private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SplashViewModel.FirmwareUpdateVisibility))
            {
                _buttonCancel.Visible = _viewModel.FirmwareUpdateVisibility == System.Windows.Visibility.Visible;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
            base.OnFormClosed(e);
        }
    }
}
