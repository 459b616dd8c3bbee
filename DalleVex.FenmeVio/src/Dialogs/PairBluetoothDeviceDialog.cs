/*
 * Pairs with a Bluetooth device whose address the user types or picks from a device list, with or
 * without a PIN. The start button passes the address, and the PIN when its checkbox is ticked, to
 * the caller's BluetoothSettings. On success the dialog closes with OK and callers read
 * DeviceAddress. On failure an error is reported and the dialog stays open for another try. Window
 * placement is restored on load and saved on close, keyed by the form's Name.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UserModel.Bluetooth;

namespace DalleVex.FenmeVio.Dialogs
{
	internal class PairBluetoothDeviceDialog :
		Form
	{
		private readonly BluetoothSettings _settings;

	#region VS Generated Code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.CheckBox checkBoxPinRequired;
		private System.Windows.Forms.TextBox textBoxPin;
		private System.Windows.Forms.Button buttonStartPairing;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonHelp;
		private HorizontalDivider horizontalDivider1;
		private TextBox textBoxAddress;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		private ApTableLayoutPanel apTableLayoutPanel1;
		private Panel panel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button buttonChooseLocalAddress;

		public PairBluetoothDeviceDialog(BluetoothSettings settings, String addr)
		{
			InitializeComponent();
			_settings = settings;
			textBoxAddress.Text = addr;
			// The PIN box starts as "0000" and is enabled only while the checkbox is ticked; it is
			// synced here because CheckedChanged fires only on a change.
			textBoxPin.Text = "0000";
			textBoxPin.Enabled = checkBoxPinRequired.Checked;
		}

		private void checkBoxPinRequired_CheckedChanged(object sender, EventArgs e)
		{
			textBoxPin.Enabled = checkBoxPinRequired.Checked;
		}

		private void buttonStartPairing_Click(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				bool ret = checkBoxPinRequired.Checked
						   ? _settings.PairWithDevice(textBoxAddress.Text, textBoxPin.Text)
						   : _settings.PairWithDevice(textBoxAddress.Text);
				// A false result is turned into an APException so that returned and thrown
				// failures take the same catch path.
				if (!ret)
					throw APError.BluetoothPairingSequenceFailed.MakeException();
				DialogResult = DialogResult.OK;
				Close();
			}
			catch (APException ex)
			{
				ErrorService.ReportError(ex, false);
				// Resetting to None keeps the dialog open for a retry.
				DialogResult = DialogResult.None;
			}
			finally
			{
				// Runs on every exit, including exceptions other than APException that propagate.
				Cursor = Cursors.Default;
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		/// <summary>
		/// The selected device address
		/// </summary>
		public String DeviceAddress => textBoxAddress.Text;

		private void buttonChooseLocalAddress_Click(object sender, EventArgs e)
		{
			using (var dlg = new BluetoothDeviceListDialogWpf())
			{
				// Cancelling, or confirming without a selection, leaves the typed address
				// unchanged.
				if (dlg.ShowDialog(Owner) != DialogResult.OK)
					return;
				if (dlg.SelectedDevice != null)
					textBoxAddress.Text = dlg.SelectedDevice.Address;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			WindowUtilities.RestoreWindowPreferences(this, Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Preferences are saved before the base handler runs.
			WindowUtilities.SaveWindowPreferences(this, Name, PreferencesType.User);
			base.OnFormClosed(e);
		}
		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PairBluetoothDeviceDialog));
			this.labelAddress = new System.Windows.Forms.Label();
			this.checkBoxPinRequired = new System.Windows.Forms.CheckBox();
			this.textBoxPin = new System.Windows.Forms.TextBox();
			this.buttonStartPairing = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.buttonChooseLocalAddress = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.apTableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelAddress
			// 
			resources.ApplyResources(this.labelAddress, "labelAddress");
			this.helpContextProvider1.SetContextId(this.labelAddress, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.labelAddress.Name = "labelAddress";
			// 
			// checkBoxPinRequired
			// 
			resources.ApplyResources(this.checkBoxPinRequired, "checkBoxPinRequired");
			this.helpContextProvider1.SetContextId(this.checkBoxPinRequired, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.checkBoxPinRequired.Name = "checkBoxPinRequired";
			this.checkBoxPinRequired.UseVisualStyleBackColor = true;
			this.checkBoxPinRequired.CheckedChanged += new System.EventHandler(this.checkBoxPinRequired_CheckedChanged);
			// 
			// textBoxPin
			// 
			this.helpContextProvider1.SetContextId(this.textBoxPin, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			resources.ApplyResources(this.textBoxPin, "textBoxPin");
			this.textBoxPin.Name = "textBoxPin";
			// 
			// buttonStartPairing
			// 
			this.helpContextProvider1.SetContextId(this.buttonStartPairing, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			resources.ApplyResources(this.buttonStartPairing, "buttonStartPairing");
			this.buttonStartPairing.Name = "buttonStartPairing";
			this.buttonStartPairing.UseVisualStyleBackColor = true;
			this.buttonStartPairing.Click += new System.EventHandler(this.buttonStartPairing_Click);
			// 
			// buttonClose
			// 
			this.helpContextProvider1.SetContextId(this.buttonClose, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// buttonHelp
			// 
			this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// horizontalDivider1
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// textBoxAddress
			// 
			this.helpContextProvider1.SetContextId(this.textBoxAddress, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			resources.ApplyResources(this.textBoxAddress, "textBoxAddress");
			this.textBoxAddress.Name = "textBoxAddress";
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 0);
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
			this.apTableLayoutPanel1.Controls.Add(this.labelAddress, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 3);
			this.apTableLayoutPanel1.Controls.Add(this.checkBoxPinRequired, 1, 1);
			this.apTableLayoutPanel1.Controls.Add(this.textBoxPin, 1, 2);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// flowLayoutPanel1
			// 
			resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.flowLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.flowLayoutPanel1.Controls.Add(this.textBoxAddress);
			this.flowLayoutPanel1.Controls.Add(this.buttonChooseLocalAddress);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// buttonChooseLocalAddress
			// 
			resources.ApplyResources(this.buttonChooseLocalAddress, "buttonChooseLocalAddress");
			this.helpContextProvider1.SetContextId(this.buttonChooseLocalAddress, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.buttonChooseLocalAddress.Name = "buttonChooseLocalAddress";
			this.buttonChooseLocalAddress.UseVisualStyleBackColor = true;
			this.buttonChooseLocalAddress.Click += new System.EventHandler(this.buttonChooseLocalAddress_Click);
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
			this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.NoHelpLink);
			this.panel1.Controls.Add(this.buttonStartPairing);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Name = "panel1";
			// 
			// PairBluetoothDeviceDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.BluetoothPairDialog);
			this.Controls.Add(this.apTableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PairBluetoothDeviceDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion VS Generated Code

	#endregion

	}
}
