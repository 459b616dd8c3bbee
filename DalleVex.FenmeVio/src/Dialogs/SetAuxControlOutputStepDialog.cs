/*
 * Edits a step's name, message, delay and aux control settings, then writes only the changed
 * values to state as one batch. The constructor copies the step's values into the text boxes, the
 * delay field and a settings wrapper that the switch control edits. Nothing reaches the step until
 * OK is pressed, so Cancel discards every edit. If the commit throws APException, the error is
 * reported and the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;

using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Controls;
using DalleVex.Components;

namespace DalleVex.FenmeVio.Dialogs
{
	internal partial class SetAuxControlOutputStepDialog : Form
  {
    readonly SetAuxControlOutputStepKind step;
    /// <summary>
    /// This dialog owns the wrapper; Dispose disposes it and clears the field.
    /// </summary>
    DialogAuxControlSettings auxControlSettings;
    /// <summary>
    /// Working copy of the delay that textBoxDelay edits; on OK it is compared with step.Delay.
    /// </summary>
    double _delay;

    public SetAuxControlOutputStepDialog()
    {
      InitializeComponent();
    }

    public SetAuxControlOutputStepDialog(SetAuxControlOutputStepKind step, ICustomKind_ReadOnly<ReferencedValues> unitRefs)
    {
      InitializeComponent();

      this.textBoxItemName.Text = step.Name.Value;
      this.textBoxMessage.Text = step.Message.Value;
      this.auxControlSettings = new DialogAuxControlSettings(step.AuxControl);
      this.auxSwitchControl1.Connect(auxControlSettings);
      this.step = step;
      this._delay = step.Delay.Value;

      // The setting reads and writes _delay rather than the step, and clips entered values to the
      // range 0 to step.MaxDelay, in seconds.
      textBoxDelay.Setting = new DisconnectedDoubleSetting(() => _delay, v => _delay = v, CoreUtils.AlwaysTrue,
        d => CoreUtils.ClipDouble(d, 0, step.MaxDelay), DalleVex.Core.Unit.Second, DalleVex.Core.Unit.Second, unitRefs, false);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      WindowUtilities.RestoreWindowPreferences(this, this.Name);
    }
    
    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Local);
      base.OnFormClosed(e);
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      this.helpContextProvider1.ShowHelp(this);
    }

    private void buttonOK_Click(object sender, EventArgs e)
    {
      try
      {
        List<StatebaseChange> stateChanges = new List<StatebaseChange>();

        // A change is added only when a value differs from the step, so an untouched dialog
        // commits just what the aux settings report.
        if(this.step.Delay.Value != this._delay)
        {
          stateChanges.Add(new ScalarChange(this.step.Delay, this._delay));
        }

        if(this.step.Name.Value != this.textBoxItemName.Text)
        {
          stateChanges.Add(new ScalarChange(this.step.Name, this.textBoxItemName.Text));
        }

        if(this.step.Message.Value != this.textBoxMessage.Text)
        {
          stateChanges.Add(new ScalarChange(this.step.Message, this.textBoxMessage.Text));
        }

        stateChanges.AddRange(auxControlSettings.GetStateChanges());

        // All collected changes go through a single commit call rather than one call per field.
        OmManager.Instance.CommitMultipleChanges(stateChanges);
      }
      catch(APException ex)
      {
        ErrorService.ReportError(ex);
        // Resetting DialogResult cancels the close that buttonOK's OK result would otherwise
        // cause, keeping the user's edits on screen.
        this.DialogResult = DialogResult.None;
      }
    }
  }
}
