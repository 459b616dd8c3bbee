/*
 * A Windows Forms dialog that hosts a WPF control for entering a Bluetooth address, which the user
 * can type, pick from a device list or take from a scan. The hosted control binds to the dialog
 * itself, using its commands, AddressSetting and the Warning/HasWarning pair. AddressSetting is
 * given ValidateAddress as its validator, and that method records an error text in Warning.
 * Setting Warning re-evaluates OkCommand, so OK is blocked while a warning exists. When the
 * sequencer has auxiliary controls enabled for OK or cancel, the form is registered with
 * FormGpiHandler. Window placement is restored on load and saved on close.
 */
using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common;
using DalleVex.Components.WPF;
using DalleVex.Core;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Commands;
using DalleVex.FenmeVio.State.Facade;
using Facade = DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;

namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
	internal class BluetoothPromptUserForAddressDialog : System.Windows.Forms.Form, INotifyPropertyChanged, IWarningProvider
	{
	    /// <summary>
	    /// Backing store for the address text, read and written by the lambdas passed to
	    /// AddressSetting; it starts as the text form of BTAddr.Empty.
	    /// </summary>
	    private string _address = BTAddr.Empty.ToString();

        public DisconnectedStringSetting AddressSetting { get; private set; }

	    public ICommand ChooseAddressCommand { get; }
        public ICommand ScanCommand { get; }
        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        
        public BluetoothPromptUserForAddressDialog()
	    {
	        InitializeComponent();
            // OK can execute only while HasWarning is false; its availability is re-queried from
            // the Warning setter and on every text change.
            OkCommand = new BasicCommand(OnOk, ()=>!HasWarning);
            CancelCommand = new BasicCommand(OnCancel);
            ChooseAddressCommand = new BasicCommand(ChooseAddress);
            ScanCommand = new BasicCommand(Scan);

	        // ValidateAddress is the validator here; it returns the text unchanged, so invalid
	        // input is kept and only reported through Warning.
	        AddressSetting = new DisconnectedStringSetting(()=>_address, s => _address = s, CoreUtils.AlwaysTrue, ValidateAddress);
	        AddressSetting.TextChanged += AddressSettingOnTextChanged;

            var props = Facade.OmManager.Instance.Statebase.Sequencer.SequenceProperties;
            // An auxiliary control is used only when its Enabled value is true; otherwise it stays
            // null and no button entry is made for it.
            var okControl = props.AuxControlForOkPass.Enabled.Value ? props.AuxControlForOkPass : null;
            var cancelControl = props.AuxControlForCancelAbort.Enabled.Value ? props.AuxControlForCancelAbort : null;
            var buttonList = new System.Collections.Generic.List<PromptButtonInfo>();
            if (okControl != null)
                buttonList.Add(new PromptButtonInfo
                {
                    Text = Properties.Resources.ButtonOK, DialogResult = System.Windows.Forms.DialogResult.OK, AuxControl = okControl, ShowOnPrompt = true
                });
            if (cancelControl != null)
                buttonList.Add(new PromptButtonInfo
                {
                    Text = Properties.Resources.ButtonCancel, DialogResult = System.Windows.Forms.DialogResult.Cancel, AuxControl = cancelControl, ShowOnPrompt = true
                });
            // The form is registered only when at least one auxiliary control is enabled, each
            // mapped to the matching DialogResult.
            if (buttonList.Count > 0)
                FormGpiHandler.RegisterForm(this, buttonList);

            // DataContext is assigned last, once the commands and AddressSetting exist, because
            // those properties raise no change notification for bindings.
            bluetoothPromptUserForAddressControl1.DataContext = this;
	    }

	    void AddressSettingOnTextChanged(object sender, EventArgs eventArgs)
	    {
	        ((BasicCommand)OkCommand).RaiseCanExecuteChanged();
	    }

	    private void OnOk() => DialogResult = System.Windows.Forms.DialogResult.OK;

        /// <summary>
        /// BTAddr.ValidateAddress reports bad input by throwing: the exception message becomes
        /// Warning, and success clears Warning to an empty string.
        /// </summary>
        private string ValidateAddress(string address)
	    {
	        try
	        {
	            BTAddr.ValidateAddress(address);
	            Warning = string.Empty;
	        }
	        catch (Exception e)
	        {
	            Warning = e.Message;
	        }

	        return address;
	    }

	    public bool HasWarning => !string.IsNullOrEmpty(Warning);

	    /// <summary>
	    /// Setting Warning notifies HasWarning, which derives from it, then Warning itself, then
	    /// refreshes OK's can-execute state.
	    /// </summary>
	    public string Warning
	    {
	        get { return _warning; }
	        set
	        {
	            _warning = value;
	            OnPropertyChanged(nameof(HasWarning));
                OnPropertyChanged(nameof(Warning));
	            ((BasicCommand)OkCommand).RaiseCanExecuteChanged();
	        }
	    }

        private string _warning;
        private void OnCancel() => DialogResult = System.Windows.Forms.DialogResult.Cancel;

        void Scan()
        {
            // The scan dialog receives the project's Bluetooth settings; on OK, the chosen
            // device's address replaces the text through AddressSetting.
            using (var dlg = new BluetoothScanDevicesDialogWpf(InstanceMgr.MainForm.Project.bluetoothSettings, null, true))
            {
                if (dlg.ShowDialog(Owner) == System.Windows.Forms.DialogResult.OK)
                    AddressSetting.Text = dlg.SelectedDevice.Addr.ToString();
            }
        }

        void ChooseAddress()
        {
            using (var dlg = new BluetoothDeviceListDialogWpf())
            {
                // The text changes only when the list dialog returns OK and a device is actually
                // selected.
                if (dlg.ShowDialog(Owner) == System.Windows.Forms.DialogResult.OK && dlg.SelectedDevice != null)
                    AddressSetting.Text = dlg.SelectedDevice.Address;
            }
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }
        protected override void OnFormClosed(System.Windows.Forms.FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.File);
            base.OnFormClosed(e);
        }

        public event PropertyChangedEventHandler PropertyChanged;

	    protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
	    {
	        var handler = PropertyChanged;
	        handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	    }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing )
		{
            // The handler is detached before the setting is disposed, and the property is nulled
            // so a later call skips this block.
            if(disposing)
            {
                if (AddressSetting != null)
                {
                    AddressSetting.TextChanged -= AddressSettingOnTextChanged;
                    AddressSetting.Dispose();
                    AddressSetting = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BluetoothPromptUserForAddressDialog));
			this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
			this.bluetoothPromptUserForAddressControl1 = new DalleVex.Components.WPF.BluetoothPromptUserForAddressControl();
			this.SuspendLayout();
			// 
			// elementHost1
			// 
			resources.ApplyResources(this.elementHost1, "elementHost1");
			this.elementHost1.Name = "elementHost1";
			this.elementHost1.Child = this.bluetoothPromptUserForAddressControl1;
			// 
			// BluetoothPromptUserForAddressDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.elementHost1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BluetoothPromptUserForAddressDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		private System.ComponentModel.IContainer components;
		private ElementHost elementHost1;
		private BluetoothPromptUserForAddressControl bluetoothPromptUserForAddressControl1;
    }
}
