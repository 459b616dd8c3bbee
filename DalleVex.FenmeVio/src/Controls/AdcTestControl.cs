/*
 * Links an AdcTestSettings object to a VBias value box, an on/off toggle button, an auto-on
 * checkbox and pin voltage protection limits. Connect takes each setting from the settings object,
 * gives it to its control, and watches the enable flag and channel value so the toggle image
 * follows them. Disconnect undoes what Connect attached, and Dispose calls it. A setting error can
 * ask the user whether to retry with forced clipping. The table's column widths can be read and
 * set through IColumnControl.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common.Controls;
using DalleVex.Components;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace DalleVex.FenmeVio.Controls {
  partial class AdcTestControl : UserControl, IColumnControl {
    /// <summary>
    /// Source of every other setting field here; set to null by Disconnect.
    /// </summary>
    AdcTestSettings _vBiasSettings;
    IBoolSetting _enableVBias1;
    IDoubleSetting _ch1;
    /// <summary>
    /// Records whether Connect added the visibility bindings, so Disconnect clears those bindings
    /// only when they exist.
    /// </summary>
    bool _controlsBound;
    IBoolSetting _autoOn;
    IBoolSetting _protection;
    IDoubleSetting _positivePeakMax;
    IDoubleSetting _negativePeakMax;
      
    public AdcTestControl() {
      InitializeComponent();
    }

    /// <summary>
    /// Attaches handlers and bindings that Disconnect later removes, and calls UpdateControls at
    /// the end so the button image matches the current enable value.
    /// </summary>
    public void Connect(AdcTestSettings setup, bool bindControls) {
      _vBiasSettings = setup;
      _vBiasSettings.OnSettingException += VBiasSettingsOnOnSettingException;
      _enableVBias1 = _vBiasSettings.Enable1Setting;
      _enableVBias1.ValueChanged += ValueChanged;
      // The button's Enabled binding is set whatever bindControls is, which is why Disconnect
      // clears the button under the _enableVBias1 check.
      EventBindings.Set(buttonVBias1, _enableVBias1, EventBindings.Type.Enabled);

      _ch1 = _vBiasSettings.Ch1Setting;
      settingUpDownVBias1.Setting = _ch1;
      _ch1.ValueChanged += ValueChanged;

      _autoOn = _vBiasSettings.AutoOnSetting;
      settingCheckBoxAutoOn.Setting = _autoOn;

      _protection = _vBiasSettings.ProtectionSetting;
      settingCheckBoxEnablePeakProtection.Setting = _protection;

      _positivePeakMax = _vBiasSettings.PositivePMax1Setting;
      settingUpDownPosPeak.Setting = _positivePeakMax;

      _negativePeakMax = _vBiasSettings.NegativePMax1Setting;
      settingUpDownNegPeak.Setting = _negativePeakMax;

      // Visibility is bound when the caller asks, or when the settings report that the ADC test is
      // not allowed. For example, AdcTestAllowed false with bindControls false still binds.
      if (!_vBiasSettings.AdcTestAllowed || bindControls) {
        _controlsBound = true;
        EventBindings.Set(buttonVBias1, _enableVBias1, EventBindings.Type.Visible);
        EventBindings.Set(settingUpDownVBias1, _ch1, EventBindings.Type.Visible);
        EventBindings.Set(panelVBias, _ch1, EventBindings.Type.Visible);
        EventBindings.Set(flowLayoutVBiasPanel, _ch1, EventBindings.Type.Visible);
        EventBindings.Set(labelVBias1, _ch1, EventBindings.Type.Visible);

        EventBindings.Set(settingCheckBoxEnablePeakProtection, _protection, EventBindings.Type.Visible);
        EventBindings.Set(settingUpDownPosPeak, _positivePeakMax, EventBindings.Type.Visible);
        EventBindings.Set(labelPositivePeakMax, _positivePeakMax, EventBindings.Type.Visible);
        EventBindings.Set(panelPosPeak, _positivePeakMax, EventBindings.Type.Visible);

        EventBindings.Set(settingUpDownNegPeak, _negativePeakMax, EventBindings.Type.Visible);
        EventBindings.Set(labelNegativePeakMax, _negativePeakMax, EventBindings.Type.Visible);
        EventBindings.Set(panelNegPeak, _negativePeakMax, EventBindings.Type.Visible);
      }

      UpdateControls();
    }

    /// <summary>
    /// Errors with code ExUnknown12 are left untouched. For any other error, OK marks a retry and
    /// adds a change that sets ForceVbiasClipping to true; Cancel marks the error as handled.
    /// </summary>
    void VBiasSettingsOnOnSettingException(object sender, ExceptionRetryEventArgs e) {
      if (e.Exception.ErrorCode != APError.ExUnknown12) {
        var dialogResult =
          MessageBox.Show(this, Resources.VBiasChangesWillForceClipping, 
            Resources.VBiasClippingTitle, MessageBoxButtons.OKCancel, 
            MessageBoxIcon.Question);
        if (dialogResult == DialogResult.OK) {
          e.Retry = true;
          e.Changes.Add( 
            new Om.StatebaseServices.ScalarChange(OmManager.Instance.ActiveSignalPath.SignalPathSetup.VBiasSettings.ForceVbiasClipping,true));
        } else {
          e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Null checks let this run before Connect or more than once. Each field is set to null once
    /// its handler or control link is removed.
    /// </summary>
    public void Disconnect() {
      if (_controlsBound) {
        EventBindings.Clear(settingUpDownVBias1);
        EventBindings.Clear(panelVBias);
        EventBindings.Clear(flowLayoutVBiasPanel);
        EventBindings.Clear(labelVBias1);
        EventBindings.Clear(settingCheckBoxEnablePeakProtection);
        EventBindings.Clear(settingUpDownPosPeak);
        EventBindings.Clear(labelPositivePeakMax);
        EventBindings.Clear(panelPosPeak);
        EventBindings.Clear(settingUpDownNegPeak);
        EventBindings.Clear(labelNegativePeakMax);
        EventBindings.Clear(panelNegPeak);
      }

      // Clearing buttonVBias1 removes its Enabled binding and, if bound, its Visible binding.
      if (_enableVBias1 != null) {
        EventBindings.Clear(buttonVBias1);
        _enableVBias1.ValueChanged -= ValueChanged;
        _enableVBias1 = null;
      }

      if (_ch1 != null) {
        settingUpDownVBias1.Setting = null;
        _ch1.ValueChanged -= ValueChanged;
        _ch1 = null;
      }

      if (_autoOn != null) {
        settingCheckBoxAutoOn.Setting = null;
        _autoOn = null;
      }
      if (_protection != null) {
        settingCheckBoxEnablePeakProtection.Setting = null;
        _protection = null;
      }
      if (_positivePeakMax != null) {
        settingUpDownPosPeak.Setting = null;
        _positivePeakMax = null;
      }
      if (_negativePeakMax != null) {
        settingUpDownNegPeak.Setting = null;
        _negativePeakMax = null;
      }
      if (_vBiasSettings != null) {
        _vBiasSettings.OnSettingException -= VBiasSettingsOnOnSettingException;
        _vBiasSettings = null;
      }
    }

    void ValueChanged(object sender, EventArgs e) {
      UpdateControls();
    }

    /// <summary>
    /// Does nothing until Connect has set _enableVBias1.
    /// </summary>
    void UpdateControls() {
      if (_enableVBias1 != null) {
        buttonVBias1.Image = _enableVBias1.Value ? StaticResources.SignMonOn2 : StaticResources.SignMonOff2;
      }
    }

    #region IColumnControl Members

    public int ColumnCount { get { return tableLayoutPanel1.ColumnCount; } }

    /// <summary>
    /// Returns -1 for a column index at or beyond ColumnCount.
    /// </summary>
    public int GetColumnWidth(int col) {
      return col < ColumnCount ? tableLayoutPanel1.GetColumnWidths()[col] : -1;
    }

    /// <summary>
    /// Switches the column to an absolute width; indices at or beyond ColumnCount are ignored.
    /// </summary>
    public void SetColumnWidth(int col, int width) {
      if (col < ColumnCount) {
        tableLayoutPanel1.LayoutSettings.ColumnStyles[col].SizeType = SizeType.Absolute;
        tableLayoutPanel1.LayoutSettings.ColumnStyles[col].Width = width;
      }
    }

    #endregion

    /// <summary>
    /// Flipping the setting raises ValueChanged, which refreshes the button image. Needs Connect to
    /// have run first.
    /// </summary>
    void buttonVbias1_Click(object sender, EventArgs e) {
      _enableVBias1.Value = !_enableVBias1.Value;
    }
    public Control VBiasControl { get { return settingUpDownVBias1; }}
  }
}
