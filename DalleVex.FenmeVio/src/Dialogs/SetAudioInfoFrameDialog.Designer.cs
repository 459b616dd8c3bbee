namespace DalleVex.FenmeVio.Dialogs
{
  partial class SetAudioInfoFrameDialog
  {
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing)
      {
        if(components != null)
        {
          components.Dispose();
        }

        if(setup != null)
        {
          setup.ContextRecord.OutputConnector.ValueChanged -= OutputConnector_ValueChanged;
          setup = null;
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.SetAudioInfoFrameDialog));
      this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
      this.buttonClose = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.setInfoFramesControl1 = new DalleVex.FenmeVio.Forms.SetInfoFramesControl();
      this.SuspendLayout();
      // 
      // buttonClose
      // 
      resources.ApplyResources(this.buttonClose, "buttonClose");
      this.helpContextProvider1.SetContextId(this.buttonClose, 0);
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // buttonHelp
      // 
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.helpContextProvider1.SetContextId(this.buttonHelp, 0);
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // setInfoFramesControl1
      // 
      resources.ApplyResources(this.setInfoFramesControl1, "setInfoFramesControl1");
      this.helpContextProvider1.SetContextId(this.setInfoFramesControl1, 0);
      this.setInfoFramesControl1.Name = "setInfoFramesControl1";
      // 
      // SetAudioInfoFrameDialog
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.setInfoFramesControl1);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.buttonHelp);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SetAudioInfoFrameDialog);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SetAudioInfoFrameDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);

    }

    #endregion

    private Components.HelpContextProvider helpContextProvider1;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.Button buttonHelp;
    private Forms.SetInfoFramesControl setInfoFramesControl1;
  }
}
