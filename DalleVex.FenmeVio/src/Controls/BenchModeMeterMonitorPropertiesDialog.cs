/*
 * Shows a fixed-size dialog for one bench-mode meter's Y-axis range and log/linear scale, handing
 * the range combo boxes, their labels, the range-type group and the scale radio buttons to a
 * GraphPropertiesDialog.AxisControls built over the given axis model. Window placement is restored
 * on load and saved on close under a key made from the form name plus the meter type. The reset
 * button only invokes the caller's callback.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModelServices;
using SD = System.Drawing;
using GraphModel = DalleVex.FenmeVio.UserModel.GraphModel;

using DalleVex.FenmeVio.Dialogs;

using DalleVex.API;

namespace DalleVex.FenmeVio.Controls
{
  internal partial class BenchModeMeterMonitorPropertiesDialog : Form
  {
    readonly BenchModeMeterType _meterType;
    readonly Action _resetMinMax;

    GraphPropertiesDialog.AxisControls _axiscontrols;

    GraphModel.AxisModel _axis;

    public BenchModeMeterMonitorPropertiesDialog(BenchModeMeterType meterType, GraphModel.AxisModel axis, Action resetMinMax)
    {
      // Must run first: the controls passed to AxisControls below are created here.
      InitializeComponent();

      _meterType = meterType;
      labelMonitorName.Text = meterType.Name;
      _resetMinMax = resetMinMax;

      _axis = axis;

      // Null is passed for the AxisControls slots this dialog has no control for.
      _axiscontrols = new GraphPropertiesDialog.AxisControls(_axis, settingComboBoxMinYAxis, settingComboBoxMaxYAxis, null, null, null, labelLowerY, labelUpperY,
                       settingRadioGroupRangeType, horizontalDividerLogLin, radioButtonXAxisLog, radioButtonXAxisLin, null, null, null, null);

      settingRadioGroupRangeType.AutoSize = true;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Must match the key used in OnFormClosed so each meter type restores what it saved.
      WindowUtilities.RestoreWindowPreferences(this, this.Name + _meterType.ToString());
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      WindowUtilities.SaveWindowPreferences(this, this.Name + _meterType.ToString());
      base.OnFormClosed(e);
    }


    private void buttonClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonResetMinMax_Click(object sender, EventArgs e)
    {
      _resetMinMax();
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      helpContextProvider1.ShowHelp(this);
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        // The dialog owns _axiscontrols; clearing both fields drops its references to the axis
        // model after disposal.
        if (_axiscontrols != null)
          _axiscontrols.Dispose();
        _axiscontrols = null;
        _axis = null;

      }
      base.Dispose(disposing);
    }
  }
}
