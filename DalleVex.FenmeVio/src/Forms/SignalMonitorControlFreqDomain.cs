using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.Core;

using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Monitors;


namespace DalleVex.FenmeVio.Forms {
	/// <summary>
	/// User control to show monitor object for frequency domain analysis
	/// </summary>
	internal class SignalMonitorControlFreqDomain : SignalMonitorControl {
		#region Static data members
		// AP-26009 PROBE - Moved smaller number of averages to the top of the list
		// so it shows at the top of the menu.
		// This is used for the probe displays because there the averages are not
		// appropriate to use (so keep them low) and 1 average should display as the
		// first/default menu item.
		private static readonly int[] CommonAverages = { 1, 3, 10, 30, 100, 300, 1000 };

		// AP-25287 Fixed FFT Monitors from being able to select fft legnths higher
		// than what the soundcard can support
		private static readonly List<FFTLength> FftLengthValues = new List<FFTLength>();
		private static readonly List<WindowType> WindowTypeValues = new List<WindowType>();
		#endregion

		#region Private data members
		private FftMonitorModel _monitorModel;
		private FftMonitorResultsModel _model;
		#endregion

		#region Construction/initialization
		/// <summary>
		/// Runs once per type, so every control instance shares the same FFT length and window
		/// lists.
		/// </summary>
		static SignalMonitorControlFreqDomain() {
			// Populate list of valid FFT sizes
			foreach (FFTLength value in Enum.GetValues(typeof(FFTLength))) {
				FftLengthValues.Add(value);
			}

			// Populate list of valid window types
			foreach (WindowType value in Enum.GetValues(typeof(WindowType))) {
                // Other is never offered in the window menu, so the user cannot pick it from here.
                if (value == WindowType.Other) {
                    continue;
                }
				WindowTypeValues.Add(value);
			}
		}

		/// <summary>
		/// Initially construct this control
		/// </summary>
		public SignalMonitorControlFreqDomain() {
			InitializeComponent();
			// AP-30377 - If TelviRix is Closing, we get a null reference. Any context
			// menu actions are invalid since we are shutting down anyway
			if (InstanceMgr.IsRunning) {
				//AP-30090 - A new FFT Monitor calls SignalGenerator property
				//which throws an exception resulting in no Monitor
				// Initialize properties that don't require a FFT Monitor instance,
				// cannot do SignalAnalyzer.FFTLength since it calls SignalGenerator property
				fFTLengthToolStripMenuItem.DropDownItems.Clear();
				// Every enum length is added here; the lengths the device cannot handle are only
				// hidden later, when the drop-down opens.
				foreach (FFTLength value in FftLengthValues) {
					ToolStripItem item = fFTLengthToolStripMenuItem.DropDownItems.Add(
						ResourceService.GetString(value), null, FFTLength_Activate);
					// The Tag holds the enum value that the Activate handler casts back, so it
					// must stay an FFTLength.
					item.Tag = value;
				}

				windowToolStripMenuItem.DropDownItems.Clear();
				foreach (WindowType value in WindowTypeValues) {
					ToolStripItem item = windowToolStripMenuItem.DropDownItems.Add(
						ResourceService.GetString(value), null,
						WindowType_Activate);
					item.Tag = value;
				}
				averagesToolStripMenuItem.DropDownItems.Clear();
				// The reset item has no Tag, and menuButtonItemAvg1_Activate treats a null Tag as
				// a reset.
				averagesToolStripMenuItem.DropDownItems.Add(Resources.ResetAverages, null,
					menuButtonItemAvg1_Activate);
				// The separator is not a ToolStripMenuItem, so the drop-down handler skips it.
				averagesToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

				foreach (int value in SignalMonitorControlFreqDomain.CommonAverages) {
					// Invariant culture keeps the labels free of locale-specific digit grouping.
					ToolStripItem item = averagesToolStripMenuItem.DropDownItems.Add(value.ToString(CultureInfo.InvariantCulture),
						null, menuButtonItemAvg1_Activate);
					// Boxed as int, so the handlers must unbox it as int and not as another
					// numeric type.
					item.Tag = value;
				}
			}
		}

		/// <summary>
		/// Connect this control with the input FFT monitor UserModel and FFT monitor result object
		/// </summary>
		/// <param name="model">FFT monitor UserModel object</param>
		/// <param name="resultsModel">FFT monitor result UserModel object</param>
		public void Connect(FftMonitorModel model, FftMonitorResultsModel resultsModel) {
			_monitorModel = model;
			_model = resultsModel;
			// AP-26886 - Need to init the checked status of the show residual menu item
			showResidualToolStripMenuItem.Checked = resultsModel.ShowResidual;
			// This subscription is removed in Dispose; without that, the results model would keep
			// this control alive.
			_model.ShowResidualChanged += OnShowResidualChanged;
			// Finish initializing the object
			Connect(model, _model.Result, this.apContextMenuStrip1);
		}
		#endregion

		private void OnShowResidualChanged(Object sender, EventArgs e) {
			// AP-26886 - Need to update the context menu checked if the ShowResidual setting is changed
			// by something other than the context menut 
			showResidualToolStripMenuItem.Checked = _model.ShowResidual;
		}

		#region Toolstrip event handlers
		/// <summary>
		/// Event handler for a window selection from the window toolstrip menu
		/// </summary>
		/// <param name="sender">Window selected object</param>
		/// <param name="e">Event argument</param>
		private void WindowType_Activate(object sender, EventArgs e) {
			_model.WindowType = (WindowType)((ToolStripItem)sender).Tag;
		}

		/// <summary>
		/// Event handler for a FFT length selection from the FFT length toolstrip menu
		/// </summary>
		/// <param name="sender">FFT length selected object</param>
		/// <param name="e">Event argument</param>
		private void FFTLength_Activate(object sender, EventArgs e) {
			_model.FFTLength = (FFTLength)((ToolStripItem)sender).Tag;
		}

		/// <summary>
		/// Event handler for [* Average] menu items
		/// </summary>
		/// <param name="sender">Object to analyze Average property value, such as Reset or 1, 3, 16, ...</param>
		/// <param name="e">Event arguments</param>
		private void menuButtonItemAvg1_Activate(object sender, EventArgs e) {
			var toolStripItem = (ToolStripItem)sender;
			// Only the reset entry has a null Tag; every numeric entry carries its count.
			if (toolStripItem.Tag == null) {
				_model.ResetAverages();
				return;
			}
			_model.Averages = (int)toolStripItem.Tag;
		}

		/// <summary>
		/// Event handler for the FFTLength DropDown. Update the context menu checkmarks
		/// </summary>
		/// <param name="sender">Item relevant to drop down menu</param>
		/// <param name="e">Event argument</param>
		private void fFTLengthToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
			// AP-25287 - FFT Monitors menus now limit which FFT lengths are available to select
			// based on what the soundcard can support. Set the visibility of the menu items
			// to limit based on current sound device selections for input and output
			var maxFFTLength = _model.Result.MaxFftLength;
			// Visibility and checkmarks are recomputed on each opening, because the allowed
			// maximum can change between openings as device selections change.
			foreach (var item in fFTLengthToolStripMenuItem.DropDownItems) {
				var tsi = item as ToolStripMenuItem;
				// Skips the separator and any untagged item.
				if (tsi != null && tsi.Tag != null) {
					var itemFFTLength = (FFTLength)tsi.Tag;
					tsi.Checked = itemFFTLength == _model.FFTLength;
					// MaxFftLength is a number of samples, so the item's length is compared in samples.
					tsi.Visible = DalleVex.Om.Common.Enums.LengthInSamples(itemFFTLength) <= maxFFTLength;
				}
			}
		}

		/// <summary>
		/// Event handler for the Average DropDown. Update the context menu checkmarks
		/// </summary>
		/// <param name="sender">Item relevant to drop down menu</param>
		/// <param name="e">Event argument</param>
		private void averagesToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
			foreach (var item in averagesToolStripMenuItem.DropDownItems) {
				var tsi = item as ToolStripMenuItem;
				if (tsi != null && tsi.Tag != null) {
					// If the current average count is not in the list, no entry is checked.
					tsi.Checked = (int)tsi.Tag == _model.Averages;
				}
			}
		}

		/// <summary>
		/// Event handler for the Window DropDown. Update the context menu checkmarks
		/// </summary>
		/// <param name="sender">Item relevant to drop down menu</param>
		/// <param name="e">Event argument</param>
		private void windowToolStripMenuItem_DropDownOpening(object sender, EventArgs e) {
			foreach (var item in windowToolStripMenuItem.DropDownItems) {
				var tsi = item as ToolStripMenuItem;
				if (tsi != null && tsi.Tag != null) {
					tsi.Checked = (WindowType)tsi.Tag == _model.WindowType;
				}
			}
		}
		#endregion

		/// <summary>
		/// Overload of the base method to also update the visible state of the custom menus
		/// </summary>
		/// <param name="enable"></param>
		public override void SetContextMenuEnableState(Boolean enable) {
			// The base call runs first, then the four custom menus are shown or hidden to match.
			base.SetContextMenuEnableState(enable);
			fFTLengthToolStripMenuItem.Visible = enable;
			averagesToolStripMenuItem.Visible = enable;
			windowToolStripMenuItem.Visible = enable;
			showResidualToolStripMenuItem.Visible = enable;
		}

		private void showResidualToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
			// AP-26886 - The menu item is only updating the visible state of the control but not
			// updating the value in the TelviRixFile. Update the state/value if the check state changes
			// which will also update the control state
			if (showResidualToolStripMenuItem.Checked != _model.ShowResidual) {
				_model.ShowResidual = showResidualToolStripMenuItem.Checked;
			}
		}

		/// <summary>
		/// Perform mandatory cleanups when done
		/// </summary>
		/// <param name="disposing">Object is being disposed</param>
		protected override void Dispose(Boolean disposing) {
			if (disposing) {
				if (_monitorModel != null) {
					// Disconnect runs only once, because the field is cleared afterwards.
					_monitorModel.Disconnect();
                    _monitorModel = null;
				}
				if (_model != null) {
					// Unhooking before clearing the field stops late events from reaching a null
					// _model.
					_model.ShowResidualChanged -= OnShowResidualChanged;
					_model = null;
				}
				if (components != null) {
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
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.imageManager1 = new DalleVex.Components.ImageManager(this.components);
			this.apContextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(this.components);
			this.fFTLengthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.averagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showResidualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.apContextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageManager1
			// 
			this.imageManager1.SetAPImageList(this.apContextMenuStrip1, "ImageManager");
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.SetContextId(this.apContextMenuStrip1, DalleVex.FenmeVio.UserModel.HelpContextId.ApLauncherSettings);
			// 
			// apContextMenuStrip1
			// 
			this.apContextMenuStrip1.CustomImageList = null;
			this.apContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fFTLengthToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.averagesToolStripMenuItem,
            this.showResidualToolStripMenuItem});
			this.apContextMenuStrip1.Name = "apContextMenuStrip1";
			this.apContextMenuStrip1.Size = new System.Drawing.Size(151, 92);
			// 
			// fFTLengthToolStripMenuItem
			// 
			this.apContextMenuStrip1.SetImageIndex(this.fFTLengthToolStripMenuItem, -1);
			this.fFTLengthToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.fFTLengthToolStripMenuItem.Name = "fFTLengthToolStripMenuItem";
			this.fFTLengthToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.fFTLengthToolStripMenuItem.Text = "&Length";
			this.fFTLengthToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fFTLengthToolStripMenuItem_DropDownOpening);
			// 
			// windowToolStripMenuItem
			// 
			this.apContextMenuStrip1.SetImageIndex(this.windowToolStripMenuItem, -1);
			this.windowToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
			this.windowToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.windowToolStripMenuItem.Text = "&Window";
			this.windowToolStripMenuItem.DropDownOpening += new System.EventHandler(this.windowToolStripMenuItem_DropDownOpening);
			// 
			// averagesToolStripMenuItem
			// 
			this.apContextMenuStrip1.SetImageIndex(this.averagesToolStripMenuItem, -1);
			this.averagesToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.averagesToolStripMenuItem.Name = "averagesToolStripMenuItem";
			this.averagesToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.averagesToolStripMenuItem.Text = "&Averages";
			this.averagesToolStripMenuItem.DropDownOpening += new System.EventHandler(this.averagesToolStripMenuItem_DropDownOpening);
			// 
			// showResidualToolStripMenuItem
			// 
			this.showResidualToolStripMenuItem.CheckOnClick = true;
			this.apContextMenuStrip1.SetImageIndex(this.showResidualToolStripMenuItem, -1);
			this.showResidualToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.showResidualToolStripMenuItem.Name = "showResidualToolStripMenuItem";
			this.showResidualToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
			this.showResidualToolStripMenuItem.Text = "&Show Residual";
			this.showResidualToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showResidualToolStripMenuItem_CheckedChanged);
			// 
			// helpContextProvider1
			// 
			this.helpContextProvider1.CustomHelpFile = null;
			// 
			// SignalMonitorControlFreqDomain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.FreqMonitor);
			this.Name = "SignalMonitorControlFreqDomain";
			this.apContextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private DalleVex.Components.ImageManager imageManager1;
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		private DalleVex.Components.APContextMenuStrip apContextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fFTLengthToolStripMenuItem;
		private ToolStripMenuItem averagesToolStripMenuItem;
		private ToolStripMenuItem windowToolStripMenuItem;
		private ToolStripMenuItem showResidualToolStripMenuItem;
		#endregion
	}
}
