/*
 * Builds a fixed-border dialog that shows generator settings, analog input ranges, one tab per
 * settling-parameter set and an optional extra acquisition panel, all drawn from the
 * IAdvancedSettingsParameters object given to the constructor. The constructor connects the child
 * controls and subscribes to generator-type, output-external and range-enabled events. Each of
 * those handlers either rebuilds the settling tabs or re-decides whether the input-range control
 * or an explanatory label is shown. Window placement is restored on load and saved on close.
 * Dispose removes the event subscriptions and drops the shared references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs.AdvancedSettings;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

using DalleVex.API;
using DalleVex.Components;

using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using IScalarKind = DalleVex.Om.Common.IScalarKind;
using AnalogRanges = DalleVex.FenmeVio.UserModel.SignalPathSetup.AnalogRanges;
using FenmeVio.UiModel;

namespace DalleVex.FenmeVio.Dialogs
{
	internal sealed class AdvancedSettingsDialog : Form
	{
		#region Fields
		/// <summary>
		/// Maps each settling tab page to the control it hosts, so a rebuild can remove those pages
		/// and dispose their controls without touching the designer's input-range page.
		/// </summary>
		private readonly Dictionary<TabPage, SettlingParamsControl> _settlingPages;
		/// <summary>
		/// May be null, in which case UpdateSettlingControls passes null and no settling tabs are
		/// created.
		/// </summary>
		private readonly Func<SettlingParameters[]> _getSettlingParameters;
		private BaseGenerator _generator;
		private SignalPathSetupContext _setupContext;
		/// <summary>
		/// Set only when the parameters carry a value. OnShown applies it over the form-level topic
		/// set in InitializeComponent.
		/// </summary>
		private readonly HelpContextId? _overrideHelpId;
		private IAdvancedSettingsParameters _parameters;
		/// <summary>
		/// Makes Dispose run its unsubscription and cleanup once only.
		/// </summary>
		private bool disposed;
		private Button buttonOK;
		private Button buttonHelp;
		private AdvancedGeneratorControl advancedGeneratorControl1;
		private AdvancedAcquisitionControl advancedAcquisitionControl1;
		private GroupBox groupBoxGeneration;
		private GroupBox groupBoxAcquisition;
		private HelpContextProvider helpContextProvider1;
		private TabControl tabControl1;
		private TabPage tabPageAnalogInputRange;
		private System.Windows.Forms.Label labelNoGeneratorSettings;
		private IContainer components;
		private System.Windows.Forms.Label labelInputRangesNotAvailable;
		private Panel panelGeneratorControls;
		private Panel panelExtraAcqParams;
		#endregion

		#region Constructors / Initializers / Destructors

		public AdvancedSettingsDialog(IAdvancedSettingsParameters parms)
		{
			InitializeComponent();
			_parameters = parms;
			_setupContext = parms.SetupContext;

			// The acquisition control is connected and the enabled-changed handler attached only
			// when ranges exist and the SpAnalogLeft input is not active.
			if (parms.AnalogInputRanges != null && !parms.SetupContext.IsInputActive(InputConnectorType.SpAnalogLeft))
			{
				advancedAcquisitionControl1.Connect(parms.SetupContext, parms.AnalogInputRanges, parms.TrackFirstInputRangeSetting, parms.AutoRangeSetting);
				((AnalogRanges)parms.AnalogInputRanges).EnabledChanged += this.AnalogInputRangesEnabledChanged;
			}

			((IScalarKind)parms.SetupContext.IsOutputExternal).ValueChanged += this.IsOutputExternal_ValueChanged;
			this._generator = parms.Gen;
			if (this._generator != null)
			{
				this._generator.GeneratorTypeChanged += gen_GeneratorTypeChanged;
				// Both display flags are off, and gen_GeneratorTypeChanged reconnects with the
				// same false values.
				advancedGeneratorControl1.Connect(parms, showGenAdvanceSettings: false, showChannelSelection: false);
			}
			else
			{
				advancedGeneratorControl1.Visible = false;
			}

			// Must be created before UpdateSettlingControls, which iterates it.
			this._settlingPages = new Dictionary<TabPage, SettlingParamsControl>();
			_getSettlingParameters = parms.GetSettlingParameters;
			this.UpdateSettlingControls();

			// Visibility follows GeneratorActive only when a generator exists. When the control is
			// hidden, its VisibleChanged handler shows labelNoGeneratorSettings instead.
			if (parms.GeneratorActive is not null && this._generator is not null)
			{
				EventBindings.Set(this.advancedGeneratorControl1, parms.GeneratorActive, EventBindings.Type.Visible);
			}
			else
			{
				advancedGeneratorControl1.Visible = false;
			}

			this.MakeInputRangesVisible();

			if (parms.OverrideHelpID.HasValue)
			{
				_overrideHelpId = parms.OverrideHelpID.Value;
			}

			var extraControl = AdvancedSettingsControlFactory.CreateControl(((AdvancedSettingsParameters)parms));
			if(extraControl is not null)
			{
				// The dialog height is adjusted by the panel's change in size. For example, a
				// panel designed at 40 that auto-sizes to 120 around the control makes the form 80
				// taller. With no extra control, the panel is hidden and its whole height is
				// removed.
				var origPanelHeight = panelExtraAcqParams.Height;

				panelExtraAcqParams.Controls.Add(extraControl);
				panelExtraAcqParams.AutoSize = true;
				panelExtraAcqParams.AutoSizeMode = AutoSizeMode.GrowAndShrink;

				Height += (panelExtraAcqParams.Height - origPanelHeight);
			}
			else
			{
				panelExtraAcqParams.Visible = false;
				Height -= panelExtraAcqParams.Height;
			}
		}

		protected override void OnShown(EventArgs e)
		{
			if (_overrideHelpId.HasValue)
			{
				helpContextProvider1.SetContextId(this, _overrideHelpId.Value);
			}
			// Runs after layout, so both group boxes end at the taller of their two heights.
			int maxHeight = Math.Max(groupBoxAcquisition.Height, groupBoxGeneration.Height);
			groupBoxAcquisition.Height = groupBoxGeneration.Height = maxHeight;
			
			base.OnShown(e);
		}

        #endregion

        #region Event Handlers 
        /// <summary>
        /// A new generator type needs the control rebound, and its settling parameter sets may
        /// differ, so the tabs are rebuilt.
        /// </summary>
        private void gen_GeneratorTypeChanged(object sender, EventArgs e)
		{
			this.advancedGeneratorControl1.Disconnect();
			this.advancedGeneratorControl1.Connect(this._parameters, false, false);
			UpdateSettlingControls();
		}

		private void IsOutputExternal_ValueChanged(object sender, EventArgs e)
		{
			UpdateSettlingControls();
		}

		void AnalogInputRangesEnabledChanged(object sender, System.EventArgs e)
		{
			MakeInputRangesVisible();
		}

		/// <summary>
		/// Chooses one of three states: ranges shown, a configuration message shown, or a
		/// not-available message shown. The acquisition control and the label are never visible
		/// together.
		/// </summary>
		void MakeInputRangesVisible()
		{
            if (this.advancedAcquisitionControl1.AnyRangesEnabled)
            {
                // Ranges are hidden when input comes from a file while ranges exist, or when the
                // SpAESLeft input is active.
                if ((_parameters.AnalogInputRanges != null && _setupContext.IsInputFile.Value) ||
                     _setupContext.IsInputActive(InputConnectorType.SpAESLeft))
                {
                    labelInputRangesNotAvailable.Text = string.Format(Properties.Resources.AnalogInputRangesNotAvailableConfig);
                    labelInputRangesNotAvailable.Visible = true;
                    this.advancedAcquisitionControl1.Visible = false;
                }
                else
                {
                    this.labelInputRangesNotAvailable.Visible = false;
                    this.advancedAcquisitionControl1.Visible = true;
                }
			}
			else
			{
				labelInputRangesNotAvailable.Text = Properties.Resources.AnalogInputRangesNotAvailable;
				labelInputRangesNotAvailable.Visible = true;
				this.advancedAcquisitionControl1.Visible = false;
			}
		}

		private void UpdateSettlingControls()
		{
			var settlingParams = _getSettlingParameters?.Invoke();
			UpdateSettlingPages(settlingParams, this.tabControl1, this._settlingPages);
		}

		/// <summary>
		/// Rebuilds the tabs from scratch: old pages are removed and their controls disposed, then
		/// one page is added per parameter set. With two sets named A and B, the titles read "Title
		/// (A)" and "Title (B)". With one set, the plain base title is used. A null or empty array
		/// leaves no settling tabs.
		/// </summary>
		internal static void UpdateSettlingPages(SettlingParameters[] settlingParams, TabControl tabControl,
			Dictionary<TabPage, SettlingParamsControl> settlingPages)
		{
			// Removing a page from the tab control does not change the dictionary, so its keys can
			// be iterated here. The dictionary is cleared only after the loop.
			foreach(var page in settlingPages.Keys){
				tabControl.TabPages.Remove(page);
				settlingPages[page].Dispose();
			}
			settlingPages.Clear();

			if (settlingParams != null)
			{
				var baseTitle = Properties.Resources.SettlingTabTitle;

				for (int i = 0; i < settlingParams.Length; ++i)
				{
					TabPage p;
					if (settlingParams.Length > 1) {
					  p = new TabPage(string.Format("{0} ({1})", baseTitle, settlingParams[i].Name));
					} else {
					  p = new TabPage(baseTitle);
					}
					p.BackColor = SystemColors.Control;
					var settlingParamsControl = new FenmeVio.Forms.SettlingParamsControl();
					settlingParamsControl.Connect(settlingParams[i]);
					p.Controls.Add(settlingParamsControl);
					settlingParamsControl.Dock = DockStyle.Fill;

					tabControl.TabPages.Add(p);
					settlingPages.Add(p, settlingParamsControl);
				}
			}
		}
		#endregion

		#region Methods
		#region ControlEventMethods
		private void buttonHelp_Click(object sender, EventArgs e)
		{
			helpContextProvider1.ShowHelp(this);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void advancedGeneratorControl1_VisibleChanged(object sender, EventArgs e)
		{
			// The placeholder label is shown exactly when the generator control is hidden.
			this.labelNoGeneratorSettings.Visible = !this.advancedGeneratorControl1.Visible;
		}
		#endregion

		#region BaseOverrideMethods
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Preferences are keyed by WindowPrefsName. OnFormClosed saves only the position under
			// the same name.
			WindowUtilities.RestoreWindowPreferences(this, _parameters.WindowPrefsName);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			WindowUtilities.SaveWindowPreferences(this, _parameters.WindowPrefsName, DalleVex.Core.PreferencesType.Position);
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				try
				{
					if (disposing)
					{
						if (components != null)
						{
							components.Dispose();
						}

						// Detaches the handlers the constructor attached, so the generator, ranges
						// and setup context no longer call into the disposed form.
						if (_generator != null)
						{
							_generator.GeneratorTypeChanged -= this.gen_GeneratorTypeChanged;
							_generator = null;
						}

						if (_parameters != null)
						{
							if (_parameters.AnalogInputRanges != null)
							{
								((AnalogRanges)_parameters.AnalogInputRanges).EnabledChanged -= this.AnalogInputRangesEnabledChanged;
							}
							_parameters = null;
						}

						if (_setupContext != null)
						{
							((IScalarKind)_setupContext.IsOutputExternal).ValueChanged -= this.IsOutputExternal_ValueChanged;
							_setupContext = null;
						}
					}
					disposed = true;
				}
				finally
				{
					// Sits in finally, so base disposal and the binding check still run if
					// unsubscribing throws.
					base.Dispose(disposing);
					EventBindings.CheckIfAllBindingsCleared(this);
					// A page still inside the tab control is disposed along with it. A page that
					// is no longer a child is disposed here instead.
					if (!tabControl1.TabPages.Contains(tabPageAnalogInputRange))
					{
						tabPageAnalogInputRange.Dispose();
					}
				}
			}
		}
		#endregion
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedSettingsDialog));
			this.buttonOK = new Button();
			this.buttonHelp = new Button();
			this.groupBoxGeneration = new GroupBox();
			this.panelGeneratorControls = new Panel();
			this.advancedGeneratorControl1 = new DalleVex.FenmeVio.Forms.AdvancedGeneratorControl();
			this.labelNoGeneratorSettings = new System.Windows.Forms.Label();
			this.groupBoxAcquisition = new GroupBox();
			this.panelExtraAcqParams = new Panel();
			this.tabControl1 = new TabControl();
			this.tabPageAnalogInputRange = new TabPage();
			this.advancedAcquisitionControl1 = new DalleVex.FenmeVio.Forms.AdvancedAcquisitionControl();
			this.labelInputRangesNotAvailable = new System.Windows.Forms.Label();
			this.helpContextProvider1 = new HelpContextProvider(this.components);
			this.groupBoxGeneration.SuspendLayout();
			this.panelGeneratorControls.SuspendLayout();
			this.groupBoxAcquisition.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageAnalogInputRange.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			resources.ApplyResources(this.buttonOK, "buttonOK");
			this.helpContextProvider1.SetContextId(this.buttonOK, HelpContextId.NoHelpTopic);
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonHelp
			// 
			resources.ApplyResources(this.buttonHelp, "buttonHelp");
			this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.NoHelpTopic);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
			// 
			// groupBoxGeneration
			// 
			resources.ApplyResources(this.groupBoxGeneration, "groupBoxGeneration");
			this.helpContextProvider1.SetContextId(this.groupBoxGeneration, HelpContextId.NoHelpTopic);
			this.groupBoxGeneration.Controls.Add(this.panelGeneratorControls);
			this.groupBoxGeneration.Name = "groupBoxGeneration";
			this.groupBoxGeneration.TabStop = false;
			// 
			// panelGeneratorControls
			// 
			this.helpContextProvider1.SetContextId(this.panelGeneratorControls, HelpContextId.NoHelpTopic);
			this.panelGeneratorControls.Controls.Add(this.advancedGeneratorControl1);
			this.panelGeneratorControls.Controls.Add(this.labelNoGeneratorSettings);
			resources.ApplyResources(this.panelGeneratorControls, "panelGeneratorControls");
			this.panelGeneratorControls.Name = "panelGeneratorControls";
			// 
			// advancedGeneratorControl1
			// 
			resources.ApplyResources(this.advancedGeneratorControl1, "advancedGeneratorControl1");
			this.advancedGeneratorControl1.BackColor = System.Drawing.SystemColors.Control;
			this.helpContextProvider1.SetContextId(this.advancedGeneratorControl1, HelpContextId.NoHelpTopic);
			this.advancedGeneratorControl1.Name = "advancedGeneratorControl1";
			this.advancedGeneratorControl1.VisibleChanged += advancedGeneratorControl1_VisibleChanged;
			// 
			// labelNoGeneratorSettings
			// 
			this.helpContextProvider1.SetContextId(this.labelNoGeneratorSettings, HelpContextId.NoHelpTopic);
			resources.ApplyResources(this.labelNoGeneratorSettings, "labelNoGeneratorSettings");
			this.labelNoGeneratorSettings.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelNoGeneratorSettings.Name = "labelNoGeneratorSettings";
			// 
			// groupBoxAcquisition
			// 
			resources.ApplyResources(this.groupBoxAcquisition, "groupBoxAcquisition");
			this.helpContextProvider1.SetContextId(this.groupBoxAcquisition, HelpContextId.NoHelpTopic);
			this.groupBoxAcquisition.Controls.Add(this.panelExtraAcqParams);
			this.groupBoxAcquisition.Controls.Add(this.tabControl1);
			this.groupBoxAcquisition.Name = "groupBoxAcquisition";
			this.groupBoxAcquisition.TabStop = false;
			// 
			// panelExtraAcqParams
			// 
			this.helpContextProvider1.SetContextId(this.panelExtraAcqParams, HelpContextId.NoHelpTopic);
			resources.ApplyResources(this.panelExtraAcqParams, "panelExtraAcqParams");
			this.panelExtraAcqParams.Name = "panelExtraAcqParams";
			// 
			// tabControl1
			// 
			this.helpContextProvider1.SetContextId(this.tabControl1, HelpContextId.NoHelpTopic);
			this.tabControl1.Controls.Add(this.tabPageAnalogInputRange);
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			// 
			// tabPageAnalogInputRange
			// 
			this.tabPageAnalogInputRange.BackColor = System.Drawing.SystemColors.Control;
			this.helpContextProvider1.SetContextId(this.tabPageAnalogInputRange, HelpContextId.NoHelpTopic);
			this.tabPageAnalogInputRange.Controls.Add(this.advancedAcquisitionControl1);
			this.tabPageAnalogInputRange.Controls.Add(this.labelInputRangesNotAvailable);
			resources.ApplyResources(this.tabPageAnalogInputRange, "tabPageAnalogInputRange");
			this.tabPageAnalogInputRange.Name = "tabPageAnalogInputRange";
			// 
			// advancedAcquisitionControl1
			// 
			this.advancedAcquisitionControl1.BackColor = System.Drawing.SystemColors.Control;
			this.helpContextProvider1.SetContextId(this.advancedAcquisitionControl1, HelpContextId.NoHelpTopic);
			resources.ApplyResources(this.advancedAcquisitionControl1, "advancedAcquisitionControl1");
			this.advancedAcquisitionControl1.Name = "advancedAcquisitionControl1";
			// 
			// labelInputRangesNotAvailable
			// 
			this.helpContextProvider1.SetContextId(this.labelInputRangesNotAvailable, HelpContextId.NoHelpTopic);
			this.labelInputRangesNotAvailable.ForeColor = System.Drawing.SystemColors.GrayText;
			resources.ApplyResources(this.labelInputRangesNotAvailable, "labelInputRangesNotAvailable");
			this.labelInputRangesNotAvailable.Name = "labelInputRangesNotAvailable";
			// 
			// AdvancedSettingsDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, HelpContextId.AnalogInputRanges_Topic);
			this.Controls.Add(this.groupBoxGeneration);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonHelp);
			this.Controls.Add(this.groupBoxAcquisition);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvancedSettingsDialog";
			this.ShowInTaskbar = false;
			this.groupBoxGeneration.ResumeLayout(false);
			this.panelGeneratorControls.ResumeLayout(false);
			this.groupBoxAcquisition.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageAnalogInputRange.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
