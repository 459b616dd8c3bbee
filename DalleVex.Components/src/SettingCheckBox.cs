using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.State;
using DalleVex.Common;

namespace DalleVex.Components;

/// <summary>
/// Summary description for SettingCheckBox.
/// </summary>
[ToolboxBitmap(typeof(CheckBox))]
public class SettingCheckBox : CheckBox, ISettingControl, IConnectableControl
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components;

    /// <summary>
    /// UserModel setting this control is synchronized with.
    /// </summary>
    private DalleVex.FenmeVio.UserModelServices.IBoolSetting setting;

    /// <summary>
    /// Instantiates a new setting control.
    /// </summary>
    public SettingCheckBox()
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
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
            // Detaches from the setting so its events no longer reach a disposed control.
            SettingEvents.ManageSubscriptions(
                setting,
                false,
                Setting_ActiveChanged,
                Setting_ValueChanged, null, null, null);
            setting = null;
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Setting attached to the control has changed value.
    /// </summary>
    private void Setting_ValueChanged(object sender, EventArgs e)
    {
        // Runs on every value change, and setting Checked raises OnCheckedChanged;
        // HandleCheckedChanged then sees equal values and writes nothing back, so the two do not
        // loop.
        Checked = setting.Value;
    }

    /// <summary>
    /// Setting attached to the control has changed its Active property.
    /// </summary>
    private void Setting_ActiveChanged(object sender, EventArgs e)
    {
        var active = setting.Active;
        // Setting may or may not support IActiveRuleSetting, depending
        // upon it's group membership (e.g. FRA side-chain settings).
        var activeRule = setting as DalleVex.FenmeVio.UserModelServices.IActiveRuleSetting;
        if (activeRule != null)
        {
            // The external condition can only turn the control off; a setting that is not active
            // stays disabled whatever the condition says.
            active &= activeRule.IsActiveByExternalCondition;
        }
        Enabled = active;
    }

    /// <summary>
    /// <c>Setting</c> is a designer-safe property that establishes linkage between this control
    /// and its UserModel setting.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DalleVex.API.ISetting Setting
    {
        get => setting;
        set
        {
            // Unsubscribes from the old setting first so a reassigned control never reacts to two
            // settings.
            SettingEvents.ManageSubscriptions(
                setting,
                false,
                Setting_ActiveChanged,
                Setting_ValueChanged, null, null, null);
            // Any setting that is not an IBoolSetting leaves the control detached with no
            // subscriptions.
            setting = value as DalleVex.FenmeVio.UserModelServices.IBoolSetting;
            if (setting != null)
            {
                SettingEvents.ManageSubscriptions(
                    setting,
                    true,
                    Setting_ActiveChanged,
                    Setting_ValueChanged, null, null, null);
            }
        }
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
    }

    /// <summary>
    /// Handle the CheckedChanged event. Since this event is fired with programmatic
    /// changes, we need to prevent it from updating the attached setting unnecessarily.
    /// </summary>
    private void HandleCheckedChanged()
    {
        if (setting != null)
        {
            // Skips the write when the box only mirrors the setting, as when Setting_ValueChanged
            // sets Checked.
            if (setting.Value != Checked)
            {
                setting.Value = Checked;
                if (setting != null)
                {
                    // Reads the value back because the setting may refuse or alter the written
                    // value; the null check covers a handler that detached the control during the
                    // write.
                    Checked = setting.Value;
                }
            }
        }
    }

    /// <summary>
    /// Handle the CheckedChanged event. This event is overridden for updating the
    /// setting, and updating setting controls. Invoke is needed for updating the setting
    /// because setting changes cannot be made "from outside the UI thread".
    /// </summary>    
    /// <param name="e"></param>
    protected override void OnCheckedChanged(EventArgs e)
    {
        base.OnCheckedChanged(e);
        // Writes to the setting must happen on the UI thread; when posted, the handler reads
        // Checked later, so it uses the state current at that time.
        if (InvokeServices.InvokeRequired)
        {
            InvokeServices.BeginInvoke(new InvokeServices.NoArgumentDelegate(() => HandleCheckedChanged()));
        }
        else
        {
            HandleCheckedChanged();
        }
    }

    /// <summary>
    /// Method for updating control if setting has been changed in a way that was not detected by the
    /// setting control, such as after a setting GROUP switch.
    /// </summary>
    public void RefreshSetting()
    {
        var setting = Setting;
        // Clearing and reassigning the same setting drops and re-adds the subscriptions, so a
        // setting switched underneath the control is picked up again.
        Setting = null;
        Setting = setting;
    }
    #region IConnectableControl Members

    /// <summary>
    /// IConnectableControl---need this interface for the GenericConnector.
    /// IConnectableControl allows the GenericConnector to disconnect the control
    /// from the project before tearing it apart. Unfortunately, without this,
    /// we are handealing with some very mysterious bugs.
    /// </summary>
    public void Disconnect() => Setting = null;

    public Control UserControl => this;

    #endregion
}
