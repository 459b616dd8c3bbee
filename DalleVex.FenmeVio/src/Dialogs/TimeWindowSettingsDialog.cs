/*
 * A modeless-style settings form whose controls edit the time-window settings of a
 * TimeDomainGatedLinearResult. The caller constructs the dialog and then calls Connect, which
 * hands each setting control one of the result's settings. Connect also binds the taper-related
 * controls to the taperActive flag. The form restores its window preferences on load and saves its
 * location on close, both under windowPrefsKey. Dispose undoes the bindings and detaches the
 * settings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Dialogs
{
  public class TimeWindowSettingsDialog : Form
  {
    public TimeWindowSettingsDialog()
    {
      InitializeComponent();
    }

    #region Methods

    /// <summary>
    /// Each setting control takes one setting from result, and taperActive drives seven bindings.
    /// The radio group and both edge labels follow it as Enabled. Each edge combo is Visible while
    /// it is true. Each plain combo box is Visible while it is false, because WhenFalse is combined
    /// with Visible. The plain combo boxes share panelTaperStart and panelTaperEnd with the edge
    /// combos.
    /// </summary>
    internal void Connect(TimeDomainGatedLinearResult result, IBoolKind_ReadOnly taperActive, IBoolKind_ReadOnly autoStartActive)
    {
      settingCheckBoxAutoStart.Setting = result.AutoStartWindowSetting;
      settingComboBoxWindowType.Setting = result.TaperTypeSetting;
      settingComboBoxStartTime.Setting = result.TimeWindowStartSetting;
      settingComboBoxStartEdge.Setting = result.StartTaperWidthSetting;
      settingComboBoxEndTime.Setting = result.TimeWindowEndSetting;
      settingComboBoxEndEdge.Setting = result.EndTaperWidthSetting;
      settingRadioGroupTaperType.Setting = result.TimeWindowTypeSetting;
      EventBindings.Set(settingRadioGroupTaperType, taperActive, EventBindings.Type.Enabled);
      EventBindings.Set(settingComboBoxStartEdge, taperActive, EventBindings.Type.Visible);
      EventBindings.Set(settingComboBoxEndEdge, taperActive, EventBindings.Type.Visible);
      EventBindings.Set(comboBoxNoTaperEnd, taperActive, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
      EventBindings.Set(comboBoxNoTaperStart, taperActive, EventBindings.Type.WhenFalse | EventBindings.Type.Visible);
      EventBindings.Set(labelStartEdge, taperActive, EventBindings.Type.Enabled);
      EventBindings.Set(labelEndEdge, taperActive, EventBindings.Type.Enabled);
    }

    /// <summary>
    /// The restore runs after base.OnLoad, so the stored preferences are applied on top of what the
    /// base load sets up.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      WindowUtilities.RestoreWindowPreferences(this, windowPrefsKey);
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Only PreferencesType.Location is saved, and it is saved before the base handler raises
      // FormClosed.
      WindowUtilities.SaveWindowPreferences(this, windowPrefsKey, PreferencesType.Location);
      base.OnFormClosed(e);
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      helpContextProvider1.ShowHelp(this);
    }

    /// <summary>
    /// This clears the same seven controls that Connect bound, then nulls every setting Connect
    /// assigned, so the controls no longer hold references into result. Disposing without a prior
    /// Connect still runs these calls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
        EventBindings.Clear(settingRadioGroupTaperType);
        EventBindings.Clear(settingComboBoxStartEdge);
        EventBindings.Clear(settingComboBoxEndEdge);
        EventBindings.Clear(comboBoxNoTaperEnd);
        EventBindings.Clear(comboBoxNoTaperStart);
        EventBindings.Clear(labelStartEdge);
        EventBindings.Clear(labelEndEdge);

        settingComboBoxEndEdge.Setting = null;
        settingComboBoxStartEdge.Setting = null;
        settingComboBoxWindowType.Setting = null;
        settingRadioGroupTaperType.Setting = null;
        settingComboBoxStartTime.Setting = null;
        settingComboBoxEndTime.Setting = null;
        settingCheckBoxAutoStart.Setting = null;
      }
      base.Dispose(disposing);
    }


    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// The edge panels each stack a setting combo with a plain combo. buttonClose returns
    /// DialogResult.OK. The form itself carries the TimeWindowSettings help context used by
    /// buttonHelp_Click.
    /// </summary>
    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeWindowSettingsDialog));
      labelWindow = new Label();
      settingComboBoxWindowType = new SettingComboBox();
      settingComboBoxStartEdge = new SettingComboBox();
      settingComboBoxEndEdge = new SettingComboBox();
      labelStartEdge = new Label();
      labelEndEdge = new Label();
      settingRadioGroupTaperType = new SettingRadioGroup();
      comboBoxNoTaperEnd = new ComboBox();
      comboBoxNoTaperStart = new ComboBox();
      buttonHelp = new Button();
      buttonClose = new Button();
      settingCheckBoxAutoStart = new SettingCheckBox();
      settingComboBoxEndTime = new SettingComboBox();
      label3 = new Label();
      label4 = new Label();
      settingComboBoxStartTime = new SettingComboBox();
      helpContextProvider1 = new HelpContextProvider(components);
      apTableLayoutPanel1 = new ApTableLayoutPanel();
      apTableLayoutPanel2 = new ApTableLayoutPanel();
      labelTime = new Label();
      labelTaper = new Label();
      panelTaperEnd = new Panel();
      panelTaperStart = new Panel();
      flowLayoutPanelButtons = new FlowLayoutPanel();
      horizontalDivider1 = new HorizontalDivider();
      apTableLayoutPanel1.SuspendLayout();
      apTableLayoutPanel2.SuspendLayout();
      panelTaperEnd.SuspendLayout();
      panelTaperStart.SuspendLayout();
      flowLayoutPanelButtons.SuspendLayout();
      SuspendLayout();
      //
      // labelWindow
      //
      resources.ApplyResources(labelWindow, "labelWindow");
      helpContextProvider1.SetContextId(labelWindow, HelpContextId.None);
      labelWindow.Name = "labelWindow";
      //
      // settingComboBoxWindowType
      //
      helpContextProvider1.SetContextId(settingComboBoxWindowType, HelpContextId.None);
      settingComboBoxWindowType.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxWindowType, "settingComboBoxWindowType");
      settingComboBoxWindowType.Name = "settingComboBoxWindowType";
      settingComboBoxWindowType.Setting = null;
      settingComboBoxWindowType.ShowUpownButtons = false;
      //
      // settingComboBoxStartEdge
      //
      helpContextProvider1.SetContextId(settingComboBoxStartEdge, HelpContextId.None);
      resources.ApplyResources(settingComboBoxStartEdge, "settingComboBoxStartEdge");
      settingComboBoxStartEdge.FormattingEnabled = true;
      settingComboBoxStartEdge.HideTextWhenDisabled = false;
      settingComboBoxStartEdge.Name = "settingComboBoxStartEdge";
      settingComboBoxStartEdge.Setting = null;
      settingComboBoxStartEdge.ShowUpownButtons = false;
      //
      // settingComboBoxEndEdge
      //
      helpContextProvider1.SetContextId(settingComboBoxEndEdge, HelpContextId.None);
      settingComboBoxEndEdge.FormattingEnabled = true;
      settingComboBoxEndEdge.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxEndEdge, "settingComboBoxEndEdge");
      settingComboBoxEndEdge.Name = "settingComboBoxEndEdge";
      settingComboBoxEndEdge.Setting = null;
      settingComboBoxEndEdge.ShowUpownButtons = false;
      //
      // labelStartEdge
      //
      resources.ApplyResources(labelStartEdge, "labelStartEdge");
      helpContextProvider1.SetContextId(labelStartEdge, HelpContextId.None);
      labelStartEdge.Name = "labelStartEdge";
      //
      // labelEndEdge
      //
      resources.ApplyResources(labelEndEdge, "labelEndEdge");
      helpContextProvider1.SetContextId(labelEndEdge, HelpContextId.None);
      labelEndEdge.Name = "labelEndEdge";
      //
      // settingRadioGroupTaperType
      //
      resources.ApplyResources(settingRadioGroupTaperType, "settingRadioGroupTaperType");
      apTableLayoutPanel2.SetColumnSpan(settingRadioGroupTaperType, 4);
      helpContextProvider1.SetContextId(settingRadioGroupTaperType, HelpContextId.None);
      settingRadioGroupTaperType.Name = "settingRadioGroupTaperType";
      settingRadioGroupTaperType.Setting = null;
      //
      // comboBoxNoTaperEnd
      //
      helpContextProvider1.SetContextId(comboBoxNoTaperEnd, HelpContextId.None);
      resources.ApplyResources(comboBoxNoTaperEnd, "comboBoxNoTaperEnd");
      comboBoxNoTaperEnd.FormattingEnabled = true;
      comboBoxNoTaperEnd.Name = "comboBoxNoTaperEnd";
      //
      // comboBoxNoTaperStart
      //
      helpContextProvider1.SetContextId(comboBoxNoTaperStart, HelpContextId.None);
      resources.ApplyResources(comboBoxNoTaperStart, "comboBoxNoTaperStart");
      comboBoxNoTaperStart.FormattingEnabled = true;
      comboBoxNoTaperStart.Name = "comboBoxNoTaperStart";
      //
      // buttonHelp
      //
      resources.ApplyResources(buttonHelp, "buttonHelp");
      helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
      buttonHelp.Name = "buttonHelp";
      buttonHelp.Click += new EventHandler(buttonHelp_Click);
      //
      // buttonClose
      //
      resources.ApplyResources(buttonClose, "buttonClose");
      helpContextProvider1.SetContextId(buttonClose, HelpContextId.None);
      buttonClose.DialogResult = DialogResult.OK;
      buttonClose.Name = "buttonClose";
      //
      // settingCheckBoxAutoStart
      //
      resources.ApplyResources(settingCheckBoxAutoStart, "settingCheckBoxAutoStart");
      helpContextProvider1.SetContextId(settingCheckBoxAutoStart, HelpContextId.None);
      settingCheckBoxAutoStart.Name = "settingCheckBoxAutoStart";
      settingCheckBoxAutoStart.Setting = null;
      settingCheckBoxAutoStart.UseVisualStyleBackColor = true;
      //
      // settingComboBoxEndTime
      //
      helpContextProvider1.SetContextId(settingComboBoxEndTime, HelpContextId.None);
      settingComboBoxEndTime.FormattingEnabled = true;
      settingComboBoxEndTime.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxEndTime, "settingComboBoxEndTime");
      settingComboBoxEndTime.Name = "settingComboBoxEndTime";
      settingComboBoxEndTime.Setting = null;
      settingComboBoxEndTime.ShowUpownButtons = false;
      //
      // label3
      //
      resources.ApplyResources(label3, "label3");
      helpContextProvider1.SetContextId(label3, HelpContextId.None);
      label3.Name = "label3";
      //
      // label4
      //
      resources.ApplyResources(label4, "label4");
      helpContextProvider1.SetContextId(label4, HelpContextId.None);
      label4.Name = "label4";
      //
      // settingComboBoxStartTime
      //
      helpContextProvider1.SetContextId(settingComboBoxStartTime, HelpContextId.None);
      settingComboBoxStartTime.FormattingEnabled = true;
      settingComboBoxStartTime.HideTextWhenDisabled = false;
      resources.ApplyResources(settingComboBoxStartTime, "settingComboBoxStartTime");
      settingComboBoxStartTime.Name = "settingComboBoxStartTime";
      settingComboBoxStartTime.Setting = null;
      settingComboBoxStartTime.ShowUpownButtons = false;
      //
      // helpContextProvider1
      //
      helpContextProvider1.CustomHelpFile = null;
      //
      // apTableLayoutPanel1
      //
      resources.ApplyResources(apTableLayoutPanel1, "apTableLayoutPanel1");
      helpContextProvider1.SetContextId(apTableLayoutPanel1, HelpContextId.None);
      apTableLayoutPanel1.Controls.Add(apTableLayoutPanel2, 0, 0);
      apTableLayoutPanel1.Controls.Add(flowLayoutPanelButtons, 0, 2);
      apTableLayoutPanel1.Name = "apTableLayoutPanel1";
      //
      // apTableLayoutPanel2
      //
      resources.ApplyResources(apTableLayoutPanel2, "apTableLayoutPanel2");
      helpContextProvider1.SetContextId(apTableLayoutPanel2, HelpContextId.None);
      apTableLayoutPanel2.Controls.Add(settingComboBoxEndTime, 3, 7);
      apTableLayoutPanel2.Controls.Add(settingCheckBoxAutoStart, 1, 6);
      apTableLayoutPanel2.Controls.Add(label3, 2, 7);
      apTableLayoutPanel2.Controls.Add(labelTime, 0, 5);
      apTableLayoutPanel2.Controls.Add(settingComboBoxStartTime, 1, 7);
      apTableLayoutPanel2.Controls.Add(label4, 0, 7);
      apTableLayoutPanel2.Controls.Add(labelTaper, 0, 0);
      apTableLayoutPanel2.Controls.Add(settingComboBoxWindowType, 1, 1);
      apTableLayoutPanel2.Controls.Add(panelTaperEnd, 3, 3);
      apTableLayoutPanel2.Controls.Add(panelTaperStart, 1, 3);
      apTableLayoutPanel2.Controls.Add(labelEndEdge, 2, 3);
      apTableLayoutPanel2.Controls.Add(labelWindow, 0, 1);
      apTableLayoutPanel2.Controls.Add(settingRadioGroupTaperType, 0, 2);
      apTableLayoutPanel2.Controls.Add(labelStartEdge, 0, 3);
      apTableLayoutPanel2.Controls.Add(horizontalDivider1, 0, 4);
      apTableLayoutPanel2.Name = "apTableLayoutPanel2";
      //
      // labelTime
      //
      resources.ApplyResources(labelTime, "labelTime");
      apTableLayoutPanel2.SetColumnSpan(labelTime, 4);
      helpContextProvider1.SetContextId(labelTime, HelpContextId.None);
      labelTime.Name = "labelTime";
      //
      // labelTaper
      //
      resources.ApplyResources(labelTaper, "labelTaper");
      apTableLayoutPanel2.SetColumnSpan(labelTaper, 4);
      helpContextProvider1.SetContextId(labelTaper, HelpContextId.None);
      labelTaper.Name = "labelTaper";
      //
      // panelTaperEnd
      //
      resources.ApplyResources(panelTaperEnd, "panelTaperEnd");
      helpContextProvider1.SetContextId(panelTaperEnd, HelpContextId.None);
      panelTaperEnd.Controls.Add(settingComboBoxEndEdge);
      panelTaperEnd.Controls.Add(comboBoxNoTaperEnd);
      panelTaperEnd.Name = "panelTaperEnd";
      //
      // panelTaperStart
      //
      resources.ApplyResources(panelTaperStart, "panelTaperStart");
      helpContextProvider1.SetContextId(panelTaperStart, HelpContextId.None);
      panelTaperStart.Controls.Add(settingComboBoxStartEdge);
      panelTaperStart.Controls.Add(comboBoxNoTaperStart);
      panelTaperStart.Name = "panelTaperStart";
      //
      // flowLayoutPanelButtons
      //
      resources.ApplyResources(flowLayoutPanelButtons, "flowLayoutPanelButtons");
      helpContextProvider1.SetContextId(flowLayoutPanelButtons, HelpContextId.None);
      flowLayoutPanelButtons.Controls.Add(buttonClose);
      flowLayoutPanelButtons.Controls.Add(buttonHelp);
      flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
      //
      // horizontalDivider1
      //
      apTableLayoutPanel2.SetColumnSpan(horizontalDivider1, 4);
      helpContextProvider1.SetContextId(horizontalDivider1, HelpContextId.None);
      resources.ApplyResources(horizontalDivider1, "horizontalDivider1");
      horizontalDivider1.Label = null;
      horizontalDivider1.Name = "horizontalDivider1";
      horizontalDivider1.TabStop = false;
      //
      // TimeWindowSettingsDialog
      //
      resources.ApplyResources(this, "$this");
      AutoScaleMode = AutoScaleMode.Font;
      helpContextProvider1.SetContextId(this, HelpContextId.TimeWindowSettings);
      Controls.Add(apTableLayoutPanel1);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      KeyPreview = true;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "TimeWindowSettingsDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      apTableLayoutPanel1.ResumeLayout(false);
      apTableLayoutPanel1.PerformLayout();
      apTableLayoutPanel2.ResumeLayout(false);
      apTableLayoutPanel2.PerformLayout();
      panelTaperEnd.ResumeLayout(false);
      panelTaperStart.ResumeLayout(false);
      flowLayoutPanelButtons.ResumeLayout(false);
      flowLayoutPanelButtons.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    #endregion

    /// <summary>
    /// OnLoad and OnFormClosed use this same key, so changing it drops any stored position.
    /// </summary>
    private const string windowPrefsKey = "TimeWindowSettings";

    private IContainer components;
    private Label labelWindow;
    private SettingComboBox settingComboBoxWindowType;
    private SettingComboBox settingComboBoxStartEdge;
    private SettingComboBox settingComboBoxEndEdge;
    private Label labelStartEdge;
    private Label labelEndEdge;
    private Button buttonHelp;
    private Button buttonClose;
    private SettingRadioGroup settingRadioGroupTaperType;
    private SettingCheckBox settingCheckBoxAutoStart;
    private SettingComboBox settingComboBoxEndTime;
    private Label label3;
    private Label label4;
    private SettingComboBox settingComboBoxStartTime;
    private ComboBox comboBoxNoTaperEnd;
    private ComboBox comboBoxNoTaperStart;
    private HelpContextProvider helpContextProvider1;
    private ApTableLayoutPanel apTableLayoutPanel1;
    private FlowLayoutPanel flowLayoutPanelButtons;
    private ApTableLayoutPanel apTableLayoutPanel2;
    private Panel panelTaperEnd;
    private Panel panelTaperStart;
    private Label labelTaper;
    private Label labelTime;
    private HorizontalDivider horizontalDivider1;
  }
}
