/*
 * Edits a SettlingParameters object by binding its settings to the designer-created combo boxes
 * and check box, and ties label and editor visibility or enabled state to settings through
 * EventBindings. Connect must run before the change handlers or the reset button are used, since
 * they all read the connected parameters. AlgorithmChanged and EnabledChanged both rerun
 * ConfigureSettings, which moves the reset button and swaps what the settling-time editor edits.
 * OnResize sizes the control to fit its children, and Dispose drops the event subscriptions.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Forms
{
	internal partial class SettlingParamsControl : UserControl
	{
		#region Constructors
		public SettlingParamsControl()
		{
			InitializeComponent();
			// Allows a transparent BackColor so the parent's background shows through.
			SetStyle( ControlStyles.SupportsTransparentBackColor, true );
		}
		#endregion

		#region Public Methods
		public void Connect( SettlingParameters settlingParams )
		{
			_settlingParams = settlingParams;
			_settlingParams.AlgorithmChanged += Algorithm_ValueChanged;
			_settlingParams.EnabledChanged += Algorithm_ValueChanged;
            settingComboBoxAlgorithm.Setting = _settlingParams.AlgorithmSetting;
            settingCheckBoxEnabled.Setting = _settlingParams.EnabledSetting;
			settingComboBoxDelayTime.Setting = _settlingParams.DelayTime;
			settingComboBoxDelayCycles.Setting = _settlingParams.DelayCycles;
            EventBindings.Set( labelDelayCycles, _settlingParams.DelayCycles, EventBindings.Type.Enabled );
			settingComboBoxSettlingCycles.Setting = _settlingParams.SettlingCycles;
			settingComboBoxTolerance.Setting = _settlingParams.Tolerance;
			// Sets the reset button position and settling-time binding for the current values;
			// later changes arrive through the handlers subscribed above.
			ConfigureSettings();
			EventBindings.Set( labelAlgorithm, _settlingParams.AlgorithmSetting, EventBindings.Type.Visible );
			EventBindings.Set( settingComboBoxAlgorithm, _settlingParams.AlgorithmSetting, EventBindings.Type.Visible );
			EventBindings.Set( groupBoxSettings, _settlingParams.AlgorithmSetting, EventBindings.Type.Visible );
            EventBindings.Set( labelSettlingCycles, _settlingParams.SettlingCycles, EventBindings.Type.Visible );
            EventBindings.Set( settingComboBoxSettlingCycles, _settlingParams.SettlingCycles, EventBindings.Type.Visible );
            // Mode only picks which tolerance setting drives visibility; the tolerance editor
            // stays bound to Tolerance in both cases.
            if(_settlingParams.Mode == DalleVex.API.SettlingMode.Degrees)
            {
                EventBindings.Set( labelSettlingTolerance, _settlingParams.DegreesOfToleranceSetting, EventBindings.Type.Visible );
                EventBindings.Set( settingComboBoxTolerance, _settlingParams.DegreesOfToleranceSetting, EventBindings.Type.Visible );
            }
            else
            {
                EventBindings.Set( labelSettlingTolerance, _settlingParams.PercentToleranceSetting, EventBindings.Type.Visible );
                EventBindings.Set( settingComboBoxTolerance, _settlingParams.PercentToleranceSetting, EventBindings.Type.Visible );
            }

		}
		#endregion

		#region Private Methods
		private void Algorithm_ValueChanged( object sender, EventArgs e )
		{
			ConfigureSettings();
		}

		private void ConfigureSettings()
		{
			// The button sits 8 pixels below whichever control ends the visible block; a group box
			// bottom of 120 puts it at 128.
			if(_settlingParams.Enabled)
            {
				buttonReset.Top = groupBoxSettings.Bottom + 8;
			}
            else
            {
				buttonReset.Top = settingCheckBoxEnabled.Bottom + 8;
			}
			// One combo box serves both cases: Instantaneous edits SettlingTime, and any other
			// algorithm edits AveragingTime with the label text changed to match.
			if(_settlingParams.Algorithm == DalleVex.API.SettlingAlgorithm.Instantaneous)
            {
				settingComboBoxSettlingTime.Setting = _settlingParams.SettlingTime;
				labelSettlingTime.Text = Properties.Resources.SettlingTime;
			}
            else
            {
				settingComboBoxSettlingTime.Setting = _settlingParams.AveragingTime;
				labelSettlingTime.Text = Properties.Resources.AveragingTime;
			}
		}

		protected override void OnResize( EventArgs e )
		{
			base.OnResize( e );
			int xmax = 0;
			int ymax = 0;
			// Hidden children are counted too, since Right and Bottom do not depend on visibility.
			// Children reaching 300 right and 200 bottom give a 308 by 208 control.
			foreach(Control c in Controls)
            {
				xmax = Math.Max( xmax, c.Right );
				ymax = Math.Max( ymax, c.Bottom );
			}
			Width = xmax + 8;
			Height = ymax + 8;
		}

		private void buttonReset_Click( object sender, EventArgs e )
		{
			_settlingParams.Reset();
		}
		#endregion

		#region IDisposable Members
		protected override void Dispose( bool disposing )
		{
			if(disposing)
            {
				if(components != null )
                {
					components.Dispose();
                }
				// The null check covers a control that was never connected; unsubscribing keeps
				// the parameters from calling into a disposed control.
				if(_settlingParams != null)
                {
					_settlingParams.AlgorithmChanged -= Algorithm_ValueChanged;
					_settlingParams.EnabledChanged -= Algorithm_ValueChanged;
					_settlingParams = null;
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Private Members
		private SettlingParameters _settlingParams = null;
		#endregion
	}
}
