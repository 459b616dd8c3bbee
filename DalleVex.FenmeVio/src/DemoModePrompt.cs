/*
 * A WinForms dialog hosts a WPF view and lets the user pick a demo hardware model, add a license
 * file, retry, continue or cancel. The WPF control binds to this form, and each command sets
 * DialogResult, which closes the modal dialog and hands the choice back to the caller. When no
 * auth status is given, a timer polls for connected devices and returns Retry once one appears.
 * The selected model is loaded from and saved to application preferences under "DemoModeHw".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.AppServices;
using DalleVex.Common.Controls;
using DalleVex.Components.WPF;
using FenmeVio.UiModel;
using FenmeVio.UiModel.Commands;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio
{
    internal class DemoModePrompt : Form, INotifyPropertyChanged
    {
        private System.Windows.Forms.Timer timer1;
        private IContainer components;
        private OpenFileDialog openFileDialog1;
        private ElementHost elementHost1;
        private DalleVex.Components.WPF.DemoModePrompt demoModePrompt1;

        public DemoModeUiModel UiModel { get; }

        public ICommand AddLicCommand { get; }
        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand RetryCommand { get; }

        public DemoModePrompt(TelviRixInstrumentStatus authStatus)
        {
            InitializeComponent();
            Icon = StaticResources.AppIcon;
            AddLicCommand = new BasicCommand(addLicense);
            OkCommand = new BasicCommand(() => { DialogResult = System.Windows.Forms.DialogResult.Ignore; });
            CancelCommand = new BasicCommand(() => { DialogResult = System.Windows.Forms.DialogResult.Cancel; });
            RetryCommand = new BasicCommand(() => { DialogResult = System.Windows.Forms.DialogResult.Retry; });


            UiModel = new DemoModeUiModel(authStatus);

            // The DataContext is the form rather than UiModel, so WPF bindings reach both the
            // commands and UiModel through paths on this object.
            demoModePrompt1.DataContext = this;

            // The timer runs only when authStatus is null. No Interval is set, so it ticks at the
            // WinForms default of 100 ms.
            timer1.Enabled = authStatus == null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This is the fallback when the preference is absent or fails to parse. For example, a
            // stored "Foo" makes TryParse fail, and AP2722 stays selected.
            var defaultModel = HwModel.AP2722;
            if (SystemPreferences.Instance.HasPreference("DemoModeHw") &&
                Enum.TryParse<HwModel>(SystemPreferences.Instance.GetPreferenceValue("DemoModeHw"),
                    out var newHwType))
            {
                defaultModel = newHwType;
            }

            UiModel.SelectedHwModel = defaultModel;

            this.BringToFront();
            Activate();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stopping and unhooking the timer first keeps a late tick from setting DialogResult
            // or calling Close while closing is already under way.
            timer1.Stop();
            timer1.Tick -= timer1_Tick;
            // The model is saved on every close, whichever button or tick ended the dialog.
            SystemPreferences.Instance.StorePreference("DemoModeHw", UiModel.SelectedHwModel.ToString(), PreferencesType.Application);
            base.OnFormClosing(e);
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any device at all counts. One enumerated device is enough to end the dialog with
            // Retry.
            var devices = OmManager.Instance.EnumerateDevices();
            // Automatically close and try to re-connect
            if (devices.Length > 0)
            {
                DialogResult = System.Windows.Forms.DialogResult.Retry;
                Close();
            }
        }

        void addLicense()
        {
            // If the file dialog is cancelled, nothing is copied and this form stays open.
            if (openFileDialog1.ShowDialog(Owner) == System.Windows.Forms.DialogResult.OK)
            {
                var licensePath = FilePath.GetApplicationDataPath("Licenses");
                if (!System.IO.Directory.Exists(licensePath))
                {
                    System.IO.Directory.CreateDirectory(licensePath);
                }
                // Passing overwrite true means a license with the same file name replaces the
                // earlier copy instead of throwing.
                System.IO.File.Copy(openFileDialog1.FileName,
                    System.IO.Path.Combine(licensePath,
                        System.IO.Path.GetFileName(openFileDialog1.FileName)), true);
                DialogResult = System.Windows.Forms.DialogResult.Retry;
                Close();
            }
        }
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// This returns false and raises nothing when the value is equal under the default
        /// comparer. Otherwise it stores the value and raises PropertyChanged with the calling
        /// property's name.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components owns the timer. The hosted controls are disposed through Controls by the
            // base call.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DemoModePrompt));
            timer1 = new System.Windows.Forms.Timer(components);
            openFileDialog1 = new OpenFileDialog();
            elementHost1 = new ElementHost();
            demoModePrompt1 = new DalleVex.Components.WPF.DemoModePrompt();
            SuspendLayout();
            // 
            // timer1
            // 
            timer1.Tick += timer1_Tick;
            // 
            // openFileDialog1
            // 
            openFileDialog1.DefaultExt = "apxlic";
            resources.ApplyResources(openFileDialog1, "openFileDialog1");
            // 
            // elementHost1
            // 
            resources.ApplyResources(elementHost1, "elementHost1");
            elementHost1.Name = "elementHost1";
            elementHost1.Child = demoModePrompt1;
            // 
            // DemoModePrompt
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(elementHost1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DemoModePrompt";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
