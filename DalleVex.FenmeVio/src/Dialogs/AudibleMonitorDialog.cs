/*
 * A Windows Forms dialog that edits a shared audible monitor settings object and keeps its
 * controls in step with it. The settings cover the input, the gain, full signal versus THD+N
 * residual, and a left/right mix per channel. Each control handler copies the current settings,
 * changes one field and assigns the whole object back. The settings' ValueChanged event then calls
 * UpdateControls, which rewrites every control inside a Blocker scope keyed by BlockString, so
 * those programmatic changes are not written back. The constructor fills the lists and combos
 * before the first UpdateControls, because that method selects items by index.
 */
namespace DalleVex.FenmeVio.Dialogs
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using DalleVex.API;
	using DalleVex.FenmeVio.Controls;
	using DalleVex.FenmeVio.UserModel;
	using DalleVex.FenmeVio.UserModel.Measurements;
	using DalleVex.FenmeVio.UserModel.Services;
	using DalleVex.Common.Controls;
	using DalleVex.Components;
	using DalleVex.Core;
	using DalleVex.FenmeVio.Services;
	using DalleVex.FenmeVio.State.Facade;
	using DalleVex.Om.RealTime;

	/// <summary>
	/// Dialog that edits the shared audible monitor settings and follows changes made elsewhere
	/// through the settings ValueChanged event.
	/// </summary>
	public class AudibleMonitorDialog : Form
	{
		/// <summary>
		/// The shared settings, bound only when the instance is running; when it stays null,
		/// UpdateControls is never called by the constructor.
		/// </summary>
		private Om.Common.ICustomKind_ReadWrite<AudibleMonitorSettings> _audibleMonitorSettings;

		/// <summary>
		/// Key for the Blocker scope; while it is held, the control event handlers skip writing
		/// back to the settings.
		/// </summary>
		private const string BlockString = "AudibleMonitor";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Button buttonClose;
		protected System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.RadioButton radioButtonThdNResidual;
		private System.Windows.Forms.RadioButton radioButtonFullSignal;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private DalleVex.Components.ImageManager imageManager1;
		private System.Windows.Forms.CheckedListBox checkedListBoxLeft;
		private System.Windows.Forms.CheckedListBox checkedListBoxRight;
		private System.Windows.Forms.Button buttonStart;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		private System.Windows.Forms.Label labelGain;
		private System.Windows.Forms.ComboBox comboBoxGain;
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
		private System.Windows.Forms.Label labelSource;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelGain;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label labelLeftMixer;
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider2;
		private System.Windows.Forms.Label labelRightMixer;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelInput;
		private System.Windows.Forms.Label labelInput;
		private System.Windows.Forms.ComboBox comboBoxInput;

		public AudibleMonitorDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// Settings are only bound while the instrument instance is running; otherwise the
			// field stays null and later reads of its Value would throw.
			if (InstanceMgr.IsRunning)
			{
				_audibleMonitorSettings = OmManager.Instance.Statebase.AudibleMonitorSettings;
				_audibleMonitorSettings.ValueChanged += this.AudibleMonitorSettings_ValueChanged;
			}

			// The input selector is hidden when the hardware has a single input, since there is
			// nothing to choose.
			flowLayoutPanelInput.Visible = OmManager.Instance.HardwareInfo.MaxInputs > 1;

			// One row per input channel in both lists, so list index i matches
			// ChannelMixSettings[i].
			for (var i = 0; i < OmManager.Instance.HardwareInfo.MaxInputChannels; ++i)
			{
				// The channel label is built from the TripleItem resource with the 1-based number
				// i + 1, so row 0 reads as channel 1; the same string goes to both lists.
				var n = ResourceService.GetString(ResourceString.TripleItem, i + 1);
				checkedListBoxLeft.Items.Add(n);
				checkedListBoxRight.Items.Add(n);
			}

			// Loading the combo boxes raises SelectedIndexChanged; the block keeps that from
			// writing a setting back.
			using (new Blocker(BlockString))
			{
				// The third argument is the resource string for the current InputIndex converted
				// to an input selection, or null when no settings are bound.
				Utility.LoadComboBox<TelviRixInputSelection>(this.comboBoxInput, null, this._audibleMonitorSettings == null ? null : ResourceService.ToResourceString(this._audibleMonitorSettings.Value.InputIndex.ToInputSelection()));

				// Nothing is passed for the gain, so its selection is left for UpdateControls to
				// set from settings.Gain.
				Utility.LoadComboBox<AudibleMonitorGain>(this.comboBoxGain, null, null);
			}

			// Without bound settings the controls keep the state the designer and the combo
			// loading gave them.
			if (_audibleMonitorSettings != null)
			{
				UpdateControls();
			}
		}

		/// <summary>
		/// Pushes the current settings into every control inside the block, so setting a control
		/// here never echoes back as a user change.
		/// </summary>
		private void UpdateControls()
		{
			// Value is read once, so every control below is set from one snapshot.
			var settings = this._audibleMonitorSettings.Value;

			using (new Blocker(BlockString))
			{
				// InputIndex is used directly as the combo index, so the input items must be
				// listed in input-index order.
				comboBoxInput.SelectedIndex = settings.InputIndex;
				// The gain combo order must match the AudibleMonitorGain enum values, because the
				// index is cast directly.
				comboBoxGain.SelectedIndex = (int)settings.Gain;
				// Exactly one radio button ends up checked: any SignalType other than FullSignal
				// shows as THD+N residual.
				radioButtonFullSignal.Checked = settings.SignalType == AudibleMonitorSignalType.FullSignal;
				radioButtonThdNResidual.Checked = !radioButtonFullSignal.Checked;
				// The list has MaxInputChannels rows, so ChannelMixSettings needs at least that
				// many entries. For example, channel 2 holding Left|Right checks row 2 in both
				// lists.
				for (var i = 0; i < checkedListBoxLeft.Items.Count; ++i)
				{
					// Each channel carries Left and Right flags independently; one channel can
					// feed both ears or neither.
					checkedListBoxLeft.SetItemChecked(i, (settings.ChannelMixSettings[i] & AudibleMonitorChannelMix.Left) != 0);
					checkedListBoxRight.SetItemChecked(i, (settings.ChannelMixSettings[i] & AudibleMonitorChannelMix.Right) != 0);
				}
			}

			// The start button image shows the enabled state and sits outside the block because it
			// raises no change event.
			buttonStart.Image = settings.Enabled ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
		}

		/// <summary>
		/// Runs for changes from any source, including this dialog's own writes, so every edit made
		/// here comes back through UpdateControls.
		/// </summary>
		private void AudibleMonitorSettings_ValueChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Both labels take the wider of their two widths so the input and gain combo boxes
			// line up.
			var labelWidth = Math.Max(labelInput.Width, labelGain.Width);
			// AutoSize is turned off first; otherwise the label would size itself to its text and
			// drop the assigned width. With widths 40 and 55, both labels become 55.
			labelInput.AutoSize = false;
			labelInput.Width = labelWidth;
			labelGain.AutoSize = false;
			labelGain.Width = labelWidth;
			// Saved window preferences are applied after the label sizing and are keyed by the
			// form Name.
			WindowUtilities.RestoreWindowPreferences(this, Name);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Preferences are saved under the same Name that OnLoad restores from, before the base
			// close handling runs.
			WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Restoreable);
			base.OnFormClosed(e);
		}

		private void startButton1_Click(object sender, EventArgs e)
		{
			// The button image is not set here; only UpdateControls changes it, from
			// settings.Enabled.
			AudibleMonitorHelper.ToggleMonitorState();
		}

		/// <summary>
		/// Both radio buttons share this handler; it fires for the one losing its check as well,
		/// and reads FullSignal to decide.
		/// </summary>
		private void radioButtonFullSignal_CheckedChanged(object sender, EventArgs e)
		{
			// The check is blocked while the constructor or UpdateControls is setting controls, so
			// only user changes reach the settings.
			if (!Blocker.IsBlocked(BlockString))
			{
				// Settings are copied, changed and assigned whole so the ValueChanged event fires;
				// the copy also leaves the current value untouched.
				AudibleMonitorSettings settings = new AudibleMonitorSettings(_audibleMonitorSettings.Value)
				{
					SignalType = radioButtonFullSignal.Checked ? AudibleMonitorSignalType.FullSignal : AudibleMonitorSignalType.ThdNSignal,
				};
				_audibleMonitorSettings.Value = settings;
			}
		}

		private void comboBoxGain_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Blocker.IsBlocked(BlockString))
			{
				// The selected index is cast to AudibleMonitorGain, mirroring the enum-to-index
				// cast in UpdateControls.
				AudibleMonitorSettings settings = new AudibleMonitorSettings(_audibleMonitorSettings.Value)
				{
					Gain = (AudibleMonitorGain)comboBoxGain.SelectedIndex,
				};
				_audibleMonitorSettings.Value = settings;
			}
		}

		/// <summary>
		/// ItemCheck fires before the checked state changes, so e.NewValue is used rather than the
		/// list's state.
		/// </summary>
		private void checkedListBoxLeft_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!Blocker.IsBlocked(BlockString))
			{
				var settings = new AudibleMonitorSettings(_audibleMonitorSettings.Value);
				// Example: a channel set to Right only becomes Left|Right when it is checked in
				// the left list.
				if (e.NewValue == CheckState.Checked)
				{
					// Only the Left bit changes; any Right bit on the same channel is kept.
					settings.ChannelMixSettings[e.Index] |= AudibleMonitorChannelMix.Left;
				}
				else
				{
					// Example: Left|Right & ~Left leaves Right, so unchecking the left list keeps
					// the channel in the right ear.
					settings.ChannelMixSettings[e.Index] &= ~AudibleMonitorChannelMix.Left;
				}

				_audibleMonitorSettings.Value = settings;
			}
		}

		private void checkedListBoxRight_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (!Blocker.IsBlocked(BlockString))
			{
				// This mirrors the left handler, touching only the Right flag of channel e.Index.
				var settings = new AudibleMonitorSettings(_audibleMonitorSettings.Value);
				if (e.NewValue == CheckState.Checked)
				{
					// Only the Right bit changes; any Left bit on the same channel is kept.
					settings.ChannelMixSettings[e.Index] |= AudibleMonitorChannelMix.Right;
				}
				else
				{
					// Example: Left|Right & ~Right leaves Left.
					settings.ChannelMixSettings[e.Index] &= ~AudibleMonitorChannelMix.Right;
				}

				_audibleMonitorSettings.Value = settings;
			}
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			// buttonClose also carries DialogResult OK, so a modally shown dialog returns OK when
			// closed this way.
			Close();
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			// The topic comes from the context id that InitializeComponent assigns to the form.
			helpContextProvider1.ShowHelp(this);
		}

		private void comboBoxInput_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!Blocker.IsBlocked(BlockString))
			{
				// The raw combo index is stored as InputIndex, the same mapping UpdateControls
				// uses when it selects the item.
				AudibleMonitorSettings settings = new AudibleMonitorSettings(_audibleMonitorSettings.Value)
				{
					InputIndex = comboBoxInput.SelectedIndex,
				};
				_audibleMonitorSettings.Value = settings;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Detaching the handler stops the shared settings from calling into a disposed
				// form.
				if (_audibleMonitorSettings != null)
				{
					_audibleMonitorSettings.ValueChanged -= this.AudibleMonitorSettings_ValueChanged;
					// Clearing the field makes a second Dispose skip the unsubscribe.
					_audibleMonitorSettings = null;
				}
			}

			// The base class disposes the child controls after the form's own cleanup.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AudibleMonitorDialog));
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.comboBoxGain = new System.Windows.Forms.ComboBox();
			this.labelGain = new System.Windows.Forms.Label();
			this.radioButtonThdNResidual = new System.Windows.Forms.RadioButton();
			this.radioButtonFullSignal = new System.Windows.Forms.RadioButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.checkedListBoxLeft = new System.Windows.Forms.CheckedListBox();
			this.checkedListBoxRight = new System.Windows.Forms.CheckedListBox();
			this.buttonStart = new System.Windows.Forms.Button();
			this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
			this.labelSource = new System.Windows.Forms.Label();
			this.labelLeftMixer = new System.Windows.Forms.Label();
			this.labelRightMixer = new System.Windows.Forms.Label();
			this.labelInput = new System.Windows.Forms.Label();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.flowLayoutPanelInput = new System.Windows.Forms.FlowLayoutPanel();
			this.comboBoxInput = new System.Windows.Forms.ComboBox();
			this.flowLayoutPanelGain = new System.Windows.Forms.FlowLayoutPanel();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.panel1 = new System.Windows.Forms.Panel();
			this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.apTableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanelInput.SuspendLayout();
			this.flowLayoutPanelGain.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonClose
			// 
			this.imageManager1.SetAPImageList(this.buttonClose, "(none)");
			this.helpContextProvider1.SetContextId(this.buttonClose, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// buttonHelp
			// 
			this.imageManager1.SetAPImageList(this.buttonHelp, "(none)");
			this.helpContextProvider1.SetContextId(this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// comboBoxGain
			// 
			this.helpContextProvider1.SetContextId(this.comboBoxGain, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.comboBoxGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGain.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxGain, "comboBoxGain");
			this.comboBoxGain.Name = "comboBoxGain";
			this.comboBoxGain.SelectedIndexChanged += new System.EventHandler(this.comboBoxGain_SelectedIndexChanged);
			// 
			// labelGain
			// 
			this.imageManager1.SetAPImageList(this.labelGain, "(none)");
			resources.ApplyResources(this.labelGain, "labelGain");
			this.helpContextProvider1.SetContextId(this.labelGain, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelGain.Name = "labelGain";
			// 
			// radioButtonThdNResidual
			// 
			this.imageManager1.SetAPImageList(this.radioButtonThdNResidual, "(none)");
			resources.ApplyResources(this.radioButtonThdNResidual, "radioButtonThdNResidual");
			this.helpContextProvider1.SetContextId(this.radioButtonThdNResidual, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.radioButtonThdNResidual.Name = "radioButtonThdNResidual";
			this.radioButtonThdNResidual.TabStop = true;
			this.radioButtonThdNResidual.UseVisualStyleBackColor = true;
			this.radioButtonThdNResidual.CheckedChanged += new System.EventHandler(this.radioButtonFullSignal_CheckedChanged);
			// 
			// radioButtonFullSignal
			// 
			this.imageManager1.SetAPImageList(this.radioButtonFullSignal, "(none)");
			resources.ApplyResources(this.radioButtonFullSignal, "radioButtonFullSignal");
			this.helpContextProvider1.SetContextId(this.radioButtonFullSignal, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.radioButtonFullSignal.Name = "radioButtonFullSignal";
			this.radioButtonFullSignal.TabStop = true;
			this.radioButtonFullSignal.UseVisualStyleBackColor = true;
			this.radioButtonFullSignal.CheckedChanged += new System.EventHandler(this.radioButtonFullSignal_CheckedChanged);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "wav";
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			// 
			// checkedListBoxLeft
			// 
			this.checkedListBoxLeft.CheckOnClick = true;
			this.helpContextProvider1.SetContextId(this.checkedListBoxLeft, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.checkedListBoxLeft.FormattingEnabled = true;
			resources.ApplyResources(this.checkedListBoxLeft, "checkedListBoxLeft");
			this.checkedListBoxLeft.Name = "checkedListBoxLeft";
			this.checkedListBoxLeft.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxLeft_ItemCheck);
			// 
			// checkedListBoxRight
			// 
			this.checkedListBoxRight.CheckOnClick = true;
			this.helpContextProvider1.SetContextId(this.checkedListBoxRight, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.checkedListBoxRight.FormattingEnabled = true;
			resources.ApplyResources(this.checkedListBoxRight, "checkedListBoxRight");
			this.checkedListBoxRight.Name = "checkedListBoxRight";
			this.checkedListBoxRight.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxRight_ItemCheck);
			// 
			// buttonStart
			// 
			this.imageManager1.SetAPImageList(this.buttonStart, "(none)");
			resources.ApplyResources(this.buttonStart, "buttonStart");
			this.helpContextProvider1.SetContextId(this.buttonStart, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Click += new System.EventHandler(this.startButton1_Click);
			// 
			// labelSource
			// 
			this.imageManager1.SetAPImageList(this.labelSource, "(none)");
			resources.ApplyResources(this.labelSource, "labelSource");
			this.apTableLayoutPanel1.SetColumnSpan(this.labelSource, 3);
			this.helpContextProvider1.SetContextId(this.labelSource, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelSource.Name = "labelSource";
			// 
			// labelLeftMixer
			// 
			this.imageManager1.SetAPImageList(this.labelLeftMixer, "(none)");
			resources.ApplyResources(this.labelLeftMixer, "labelLeftMixer");
			this.helpContextProvider1.SetContextId(this.labelLeftMixer, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelLeftMixer.Name = "labelLeftMixer";
			// 
			// labelRightMixer
			// 
			this.imageManager1.SetAPImageList(this.labelRightMixer, "(none)");
			resources.ApplyResources(this.labelRightMixer, "labelRightMixer");
			this.helpContextProvider1.SetContextId(this.labelRightMixer, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelRightMixer.Name = "labelRightMixer";
			// 
			// labelInput
			// 
			this.imageManager1.SetAPImageList(this.labelInput, "(none)");
			resources.ApplyResources(this.labelInput, "labelInput");
			this.helpContextProvider1.SetContextId(this.labelInput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.labelInput.Name = "labelInput";
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.apTableLayoutPanel1.Controls.Add(this.labelSource, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.checkedListBoxRight, 2, 9);
			this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelInput, 0, 1);
			this.apTableLayoutPanel1.Controls.Add(this.buttonStart, 0, 6);
			this.apTableLayoutPanel1.Controls.Add(this.checkedListBoxLeft, 0, 9);
			this.apTableLayoutPanel1.Controls.Add(this.radioButtonFullSignal, 0, 2);
			this.apTableLayoutPanel1.Controls.Add(this.radioButtonThdNResidual, 0, 3);
			this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanelGain, 0, 4);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 5);
			this.apTableLayoutPanel1.Controls.Add(this.panel1, 2, 10);
			this.apTableLayoutPanel1.Controls.Add(this.labelLeftMixer, 0, 8);
			this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 7);
			this.apTableLayoutPanel1.Controls.Add(this.labelRightMixer, 2, 8);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// flowLayoutPanelInput
			// 
			resources.ApplyResources(this.flowLayoutPanelInput, "flowLayoutPanelInput");
			this.apTableLayoutPanel1.SetColumnSpan(this.flowLayoutPanelInput, 3);
			this.helpContextProvider1.SetContextId(this.flowLayoutPanelInput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.flowLayoutPanelInput.Controls.Add(this.labelInput);
			this.flowLayoutPanelInput.Controls.Add(this.comboBoxInput);
			this.flowLayoutPanelInput.Name = "flowLayoutPanelInput";
			// 
			// comboBoxInput
			// 
			this.helpContextProvider1.SetContextId(this.comboBoxInput, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.comboBoxInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxInput.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxInput, "comboBoxInput");
			this.comboBoxInput.Name = "comboBoxInput";
			this.comboBoxInput.SelectedIndexChanged += new System.EventHandler(this.comboBoxInput_SelectedIndexChanged);
			// 
			// flowLayoutPanelGain
			// 
			resources.ApplyResources(this.flowLayoutPanelGain, "flowLayoutPanelGain");
			this.apTableLayoutPanel1.SetColumnSpan(this.flowLayoutPanelGain, 3);
			this.helpContextProvider1.SetContextId(this.flowLayoutPanelGain, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.flowLayoutPanelGain.Controls.Add(this.labelGain);
			this.flowLayoutPanelGain.Controls.Add(this.comboBoxGain);
			this.flowLayoutPanelGain.Name = "flowLayoutPanelGain";
			// 
			// horizontalDivider1
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 3);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.helpContextProvider1.SetContextId(this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			this.panel1.Controls.Add(this.buttonHelp);
			this.panel1.Controls.Add(this.buttonClose);
			this.panel1.Name = "panel1";
			// 
			// horizontalDivider2
			// 
			this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 3);
			this.helpContextProvider1.SetContextId(this.horizontalDivider2, DalleVex.FenmeVio.UserModel.HelpContextId.None);
			resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
			this.horizontalDivider2.Label = null;
			this.horizontalDivider2.Name = "horizontalDivider2";
			this.horizontalDivider2.TabStop = false;
			// 
			// AudibleMonitorDialog
			// 
			this.AcceptButton = this.buttonClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.AudibleMonitorDialog);
			this.Controls.Add(this.apTableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "AudibleMonitorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.flowLayoutPanelInput.ResumeLayout(false);
			this.flowLayoutPanelInput.PerformLayout();
			this.flowLayoutPanelGain.ResumeLayout(false);
			this.flowLayoutPanelGain.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion Windows Form Designer generated code
	}
}
