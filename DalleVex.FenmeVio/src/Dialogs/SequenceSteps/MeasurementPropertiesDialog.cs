/*
 * A modal WinForms dialog that edits one sequence measurement's properties through a hosted WPF
 * control. The constructor builds setting objects from the measurement's context record and then
 * sets the form itself as the control's DataContext, so the control binds to the public setting
 * and visibility properties here. OK, Help and Bluetooth-connect actions are exposed as commands.
 * Signal-path setup steps add reference-level, Bluetooth and, for HDMI outputs, DDC verification
 * settings. Dispose detaches the control's DataContext first, then disposes the settings this
 * dialog created.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Components;
using DalleVex.Components.WPF;
using DalleVex.Components.WPF.Annotations;
using FenmeVio.UiModel.Commands;



namespace DalleVex.FenmeVio.Dialogs.SequenceSteps
{
	internal class MeasurementPropertiesDialog : Form, INotifyPropertyChanged
	{
		private CustomNameSetting _measurementNameSetting;
		private EnumSetting<AutoRetryMeasurementFailureBehavior> _autoRetrySetting;
		private IntSetting _autoRetyMaxAttemptsSetting;
		private EnumSetting<SelectBluetoothDeviceType> _selectDeviceType;
		private EnumSetting<MeasurementFailureBehavior> _failureBehaviorSetting;
		private BoolSetting _verifyDdcSetting;
		private readonly BaseMeasurement _measurement;
		private readonly MeasurementContextKind _context;
		private readonly ReferenceLevelsSequenceSettings  _refLevels;
		private readonly BasicCommand _connectDeviceCommand;
		private readonly BasicCommand _okCommand;
        private readonly BasicCommand _helpCommand;
		private readonly bool _isSignalPathSetup;
		private readonly SignalPathSetupMeasurement _setup;
		/// <summary>
		/// Used both as the key for saved window placement and as the form's Name in
		/// InitializeComponent.
		/// </summary>
		private const string WindowPrefKey = nameof(MeasurementPropertiesDialog);
		private IContainer components;
		private HelpContextProvider helpContextProvider1;
		private ElementHost elementHost;
		private MeasurementPropertiesControl measurementPropertiesControl1;

		public IStringSetting MeasurementName => _measurementNameSetting;
		public IEnumSetting<AutoRetryMeasurementFailureBehavior> AutoRetrySetting => _autoRetrySetting;
		public IIntSetting AutoRetyMaxAttemptsSetting => _autoRetyMaxAttemptsSetting;
		public IEnumSetting<SelectBluetoothDeviceType> BluetoothDeviceSetting => _selectDeviceType;
		public IEnumSetting<MeasurementFailureBehavior> FailureBehavior => _failureBehaviorSetting;
		public IBoolSetting RunRefLevelsRegulationSetting => _refLevels?.AutoSetGeneratorLevelSetting;
		public IStringSetting CopyRefsSignalPathSetting => _refLevels?.SignalPathNameSetting;
		/// <summary>
		/// True only when there is more than one signal path name to choose from: a Values length
		/// of 1 gives false, as does a step without reference levels.
		/// </summary>
		public bool CopyRefsSignalPathEnabled => _refLevels != null && _refLevels.SignalPathNameSetting.Values.Length >1;
		public IBoolSetting VerifyDdcSetting => _verifyDdcSetting;

		
		public MeasurementPropertiesDialog(BaseMeasurement measurement)
		{
			// Must run first, because the constructor later uses helpContextProvider1 and
			// measurementPropertiesControl1, which it creates.
			InitializeComponent();

			_context = measurement.ContextRecord;
			_measurement = measurement;
			_measurementNameSetting = new CustomNameSetting(_context.CustomName, _context.Name);
			_autoRetrySetting = new EnumSetting<AutoRetryMeasurementFailureBehavior>(_context.AutoRetryFailureBehavior);
			_autoRetyMaxAttemptsSetting = new IntSetting(_context.AutoRetryMaxAttempts);
			_failureBehaviorSetting = new EnumSetting<MeasurementFailureBehavior>(_context.FailureBehavior);
			var setupConext = _context.SetupContext;
			_selectDeviceType = new EnumSetting<SelectBluetoothDeviceType>(setupConext.SequenceSelectBluetoothDeviceType);
			_selectDeviceType.ValueChanged += selectDeviceType_ValueChanged;
			_setup = measurement as SignalPathSetupMeasurement;
			_isSignalPathSetup = _setup != null;
			// The reference levels and the connect command are only created for signal-path setup
			// steps, so _refLevels and _connectDeviceCommand stay null for other measurements.
			if (_setup != null)
			{
				_refLevels = _setup.RefLevelsSequenceSettings;
				_connectDeviceCommand = new BasicCommand(ConnectDevice, CanConnectDevice);
                if (_setup.OutputConnector.Type == OutputConnectorType.Hdmi)
                {
                    // Stays null unless the output connector is HDMI, so VerifyDdcSetting must
                    // allow null. The setting belongs to the setup's HDMI settings, which dispose it.
                    _verifyDdcSetting = _setup.HdmiOutSettings.VerifyDdcInSequenceSetting;
                }
            }
			// Overrides the help context id that InitializeComponent set on the form, so setup
			// steps open their own help topic.
			helpContextProvider1.SetContextId(this, measurement.Type == MeasurementType.SignalPathSetup ? HelpContextId.SEQ_SignalPathSetup_Properties : HelpContextId.SEQ_Measurements_Properties);
			_okCommand = new BasicCommand(ClickOk, ButtonAlwaysEnabled);
			_helpCommand = new BasicCommand(ClickHelp, ButtonAlwaysEnabled);
            // Set last, after every setting exists, so the first binding pass finds all properties
            // populated.
            measurementPropertiesControl1.DataContext = this;
		}

        /// <summary>
        /// CanExecute for OK and Help, which stay enabled at all times.
        /// </summary>
        private bool ButtonAlwaysEnabled()
		{
			return true;
		}

		public bool CanSetReferences => _refLevels != null;

		public bool BluetoothVisible
		{
			get
			{
				// Non-setup steps always report false without checking Bluetooth state.
				return _isSignalPathSetup && _context.SetupContext.IsBluetoothActive.Value;
			}
		}

		public bool HdmiVisible
		{
			get
			{
				return _isSignalPathSetup && _context.SetupContext.OutputConnector.Value == OutputConnectorType.Hdmi;
			}
		}

		private void selectDeviceType_ValueChanged(object sender, EventArgs e)
		{
			_connectDeviceCommand.CanExecute(null);
		}

		public ICommand OkCommand => _okCommand;

		private void ClickOk()
		{
			// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
			// caller.
			DialogResult = DialogResult.OK;
		}

		public ICommand HelpCommand => _helpCommand;

		private void ClickHelp()
		{
		    helpContextProvider1.ShowHelp(this);
        }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Placement is restored after base.OnLoad and saved in OnFormClosed under the same
			// key, so sizes carry over between openings.
			WindowUtilities.RestoreWindowPreferences(this, WindowPrefKey);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, WindowPrefKey);
			base.OnFormClosed(e);
		}

		public ICommand ConnectDeviceCommand => _connectDeviceCommand;

		/// <summary>
		/// Only reachable through _connectDeviceCommand, which exists only for signal-path setup
		/// steps, so the cast here does not yield null.
		/// </summary>
		private void ConnectDevice()
		{
			var sequenceStep = _measurement as SignalPathSetupMeasurement;
			// The Bluetooth dialog is owned by this form's Owner and disposed once it closes.
			using (var dlg = new AutoConnectBluetoothDeviceSettingsDialog(sequenceStep.bluetoothSettings.ConnectSettings))
				dlg.ShowDialog(Owner);
		}

		private bool CanConnectDevice()
		{
			// Enabled only when the setup context's selection is UseCustomDevice.
			return _context.SetupContext.SequenceSelectBluetoothDeviceType.Value == SelectBluetoothDeviceType.UseCustomDevice;
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		[NotifyPropertyChangedInvocator]
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// Copying the handler to a local keeps it from becoming null between the check and the
			// call if the last subscriber detaches.
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				
		        ((DalleVex.Components.WPF.MeasurementPropertiesControl)measurementPropertiesControl1).DataContext = null;

				_measurementNameSetting?.Dispose();
				_measurementNameSetting = null;
				_autoRetrySetting?.Dispose();
				_autoRetrySetting = null;
				_autoRetyMaxAttemptsSetting?.Dispose();
				_autoRetyMaxAttemptsSetting = null;
				if (_failureBehaviorSetting != null)
				{
					_failureBehaviorSetting.Dispose();
					_failureBehaviorSetting = null;
				}

                // Borrowed from the setup's HDMI settings, so it is released, not disposed.
                _verifyDdcSetting = null;

				if (_selectDeviceType != null)
				{
					// Unsubscribed before disposal so the setting no longer references this
					// dialog.
					_selectDeviceType.ValueChanged -= selectDeviceType_ValueChanged;
					_selectDeviceType.Dispose();
				}

				_selectDeviceType = null;
            }

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new ComponentResourceManager(typeof(MeasurementPropertiesDialog));
			this.helpContextProvider1 = new HelpContextProvider(this.components);
			this.elementHost = new ElementHost();
			this.measurementPropertiesControl1 = new MeasurementPropertiesControl();
			this.SuspendLayout();
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// elementHost
			// 
			resources.ApplyResources(this.elementHost, "elementHost");
			this.helpContextProvider1.SetContextId(this.elementHost, HelpContextId.None);
			this.elementHost.Name = "elementHost";
			this.elementHost.Child = this.measurementPropertiesControl1;
			// 
			// MeasurementPropertiesDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, HelpContextId.SEQ_Measurements_Properties);
			this.Controls.Add(this.elementHost);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = WindowPrefKey;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
