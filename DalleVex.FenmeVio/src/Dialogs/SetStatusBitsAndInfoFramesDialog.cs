/*
 * Shows a resizable dialog for editing the status bits and info frames of the current digital or
 * HDMI output. It does this by handing the matching metadata and advanced settings to an embedded
 * SetStatusBitsControl. The setup measurement passed to the constructor is the shared state:
 * GetMetadata and GetAdvancedSettings pick from it by connector type, both on load and whenever
 * the output connector changes. A change to a non-digital type closes the dialog; otherwise the
 * control is rebound and the title renamed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Components;
using SignalPathSetup = DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace DalleVex.FenmeVio.Dialogs
{
  internal class SetStatusBitsAndInfoFramesDialog : Form
  {
    /// <summary>
    /// Source of the connector type and of all output settings; it stays null when the
    /// parameterless constructor is used, so Dispose then skips unsubscribing.
    /// </summary>
    private SignalPathSetupMeasurement setup;
    private IContainer components;
    private Button buttonClose;
    private Button buttonHelp;
    private SetStatusBitsControl setStatusBitsControl1;
    private HelpContextProvider helpContextProvider1;

    public SetStatusBitsAndInfoFramesDialog()
    {
      InitializeComponent();
    }

    public SetStatusBitsAndInfoFramesDialog(SignalPathSetupMeasurement setup)
      : this()
    {
      this.setup = setup;
      // Subscribes to the connector on ContextRecord; Dispose unsubscribes from the same object,
      // so both must refer to it.
      setup.ContextRecord.OutputConnector.ValueChanged += OutputConnector_ValueChanged;
      UpdateTitle();
    }

    /// <summary>
    /// Maps the current connector type to its metadata: the four S/PDIF-style digital types share
    /// SpdifOutputSettings, while each HDMI port has its own settings. Any other type throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    private DigitalOutputMetadata GetMetadata()
    {
      switch (setup.OutputConnector.Type)
      {
        case OutputConnectorType.DigitalUnbalanced:
        case OutputConnectorType.DigitalBalanced:
        case OutputConnectorType.DigitalOptical:
        case OutputConnectorType.DigitalUnbalancedAux:
          return setup.SpdifOutputSettings.MetadataSettings;
        case OutputConnectorType.Hdmi:
          return setup.HdmiOutSettings.OutputMetadata;
        case OutputConnectorType.Hdmi2:
          return setup.Hdmi2OutSettings.OutputMetadata;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    /// <summary>
    /// Uses the same connector grouping as GetMetadata, so both return values describe the same
    /// output.
    /// </summary>
    private SignalPathSetup.AdvancedDigitalOutputSettings GetAdvancedSettings()
    {
      switch (setup.OutputConnector.Type)
      {
        case OutputConnectorType.DigitalUnbalanced:
        case OutputConnectorType.DigitalBalanced:
        case OutputConnectorType.DigitalOptical:
        case OutputConnectorType.DigitalUnbalancedAux:
          return setup.AdvancedDigitalOutputSettings;
        case OutputConnectorType.Hdmi:
        case OutputConnectorType.Hdmi2:
        // These connectors have no advanced settings, so the control gets null.
          return null;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Size of the window frame and title bar, taken as the difference between the outer and
      // client dimensions.
      Size borderSize = new Size(Width - ClientSize.Width, Height - ClientSize.Height);
      // Minimum width is the control's MinWidth, the same margin on both sides, and the window
      // frame. For example, 500 + 12 * 2 + 16 = 540. Minimum height is fixed at 600.
      MinimumSize = new Size(setStatusBitsControl1.MinWidth + setStatusBitsControl1.Left * 2 + borderSize.Width, 600);
      // The minimum is set first, so a restored size cannot be smaller than it.
      WindowUtilities.RestoreWindowPreferences(this, Name);
      // Binds the control after the window size is settled, using the connector type that is
      // current at load time.
      setStatusBitsControl1.Connect(GetMetadata(), GetAdvancedSettings());
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Stores the window layout under the form's Name, the same key RestoreWindowPreferences
      // reads in OnLoad.
      WindowUtilities.SaveWindowPreferences(this, Name, Core.PreferencesType.UI);
      base.OnFormClosed(e);
    }

    private void OutputConnector_ValueChanged(object sender, EventArgs e)
    {
      switch (setup.OutputConnector.Type)
      {
        // These connectors carry no status bits or info frames, so the dialog closes. Any type not
        // listed falls through to GetMetadata, which throws unless it is digital or HDMI.
        case OutputConnectorType.None:
        case OutputConnectorType.AnalogUnbalanced:
        case OutputConnectorType.AnalogBalanced:
        case OutputConnectorType.Aes3UserSupplied:
        case OutputConnectorType.Dante:
        case OutputConnectorType.AesEbuDiffPos:
        case OutputConnectorType.AesEbuDiffNeg:
        case OutputConnectorType.UsbDigital:
        case OutputConnectorType.BtAnalog:
        case OutputConnectorType.BtDigital:
        case OutputConnectorType.DanteAnalog:
        case OutputConnectorType.DanteDigital:
          Close();
          break;
        default:
          // Disconnect before Connect so the control stops following the previous connector's
          // settings before it binds to the new ones.
          setStatusBitsControl1.Disconnect();
          setStatusBitsControl1.Connect(GetMetadata(), GetAdvancedSettings());
          UpdateTitle();
          break;
      }
    }

    private void UpdateTitle()
    {
      // Fills the resource format string with the connector's name; it runs again after each
      // connector change, so the title follows the current output.
      Text = string.Format(Properties.Resources.SetStatusBitsDialogTitle, setup.OutputConnector.Name);
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void buttonHelp_Click(object sender, EventArgs e)
    {
      this.helpContextProvider1.ShowHelp(this);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        // components owns the help provider, so disposing it here releases the provider with the
        // form.
        if (components != null)
          components.Dispose();

        if (setup != null)
        {
          setup.ContextRecord.OutputConnector.ValueChanged -= OutputConnector_ValueChanged;
          // Clearing setup keeps a second Dispose from unsubscribing again.
          setup = null;          
        }
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the two buttons and the status-bits control, takes their layout and text from the
    /// form's resources, and registers the form's help topic.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(SetStatusBitsAndInfoFramesDialog));
      this.buttonClose = new Button();
      this.buttonHelp = new Button();
      this.setStatusBitsControl1 = new SetStatusBitsControl();
      this.helpContextProvider1 = new HelpContextProvider(this.components);
      this.SuspendLayout();
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.helpContextProvider1.SetContextId(this.buttonClose, HelpContextId.None);
      this.buttonClose.DialogResult = DialogResult.OK;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.helpContextProvider1.SetContextId(this.buttonHelp, HelpContextId.None);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new EventHandler(this.buttonHelp_Click);
      // 
      // setStatusBitsControl1
      // 
      resources.ApplyResources(this.setStatusBitsControl1, "setStatusBitsControl1");
      this.setStatusBitsControl1.BackColor = Color.Transparent;
      this.helpContextProvider1.SetContextId(this.setStatusBitsControl1, HelpContextId.None);
      this.setStatusBitsControl1.Name = "setStatusBitsControl1";
      // 
      // SetStatusBitsAndInfoFramesDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = AutoScaleMode.Font;
      this.helpContextProvider1.SetContextId(this, HelpContextId.SetStatusBitsAndInfoFramesDialog);
      this.Controls.Add(this.setStatusBitsControl1);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.buttonHelp);
      this.KeyPreview = true;
      this.Name = "SetStatusBitsAndInfoFramesDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.SizeGripStyle = SizeGripStyle.Show;
      this.ResumeLayout(false);
    }
  }
}
