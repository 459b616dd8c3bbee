/*
 * Shows an info-frames control bound to the measurement's HDMI output metadata, and closes itself
 * when the output connector stops being HDMI. The setup constructor subscribes to the connector's
 * ValueChanged event. The Dispose method in the designer part removes that handler and clears
 * setup.
 */
using System;
using System.Windows.Forms;

using DalleVex.Core;
using DalleVex.API;

using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.Dialogs
{
  internal partial class SetAudioInfoFrameDialog : Form
  {
    SignalPathSetupMeasurement setup;

    public SetAudioInfoFrameDialog()
    {
      InitializeComponent();
    }

    public SetAudioInfoFrameDialog(SignalPathSetupMeasurement setup) : this()
    {
      this.setup = setup;

      // Because the handler references this form, the measurement keeps the dialog reachable until
      // Dispose removes the subscription.
      this.setup.ContextRecord.OutputConnector.ValueChanged += OutputConnector_ValueChanged;
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      WindowUtilities.RestoreWindowPreferences(this, this.Name);

      // The control is bound only when the form loads, after window preferences are restored.
      setInfoFramesControl1.Connect(setup.HdmiOutSettings.OutputMetadata);
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      WindowUtilities.SaveWindowPreferences(this, this.Name, PreferencesType.Local);
      base.OnFormClosed(e);
    }

    private void OutputConnector_ValueChanged(object sender, EventArgs e)
    {
      // Any connector type other than HDMI closes the dialog, since what it shows comes from the
      // HDMI output settings.
      if(setup.OutputConnector.Type != OutputConnectorType.Hdmi)
      {
        Close();
      }
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      this.helpContextProvider1.ShowHelp(this);
    }
  }
}
