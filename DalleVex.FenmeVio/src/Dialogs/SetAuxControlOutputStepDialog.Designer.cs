namespace DalleVex.FenmeVio.Dialogs
{
  partial class SetAuxControlOutputStepDialog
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
        if(auxControlSettings != null)
        {
          auxControlSettings.Dispose();
          auxControlSettings = null;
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DalleVex.FenmeVio.Dialogs.SetAuxControlOutputStepDialog));
      this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
      this.labelItemName = new System.Windows.Forms.Label();
      this.textBoxItemName = new System.Windows.Forms.TextBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.buttonCancel = new System.Windows.Forms.Button();
      this.buttonHelp = new System.Windows.Forms.Button();
      this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
      this.auxSwitchControl1 = new DalleVex.FenmeVio.Controls.AuxSwitchControl();
      this.textBoxDelay = new DalleVex.Components.SettingTextBox();
      this.labelDelay = new System.Windows.Forms.Label();
      this.labelMessage = new System.Windows.Forms.Label();
      this.textBoxMessage = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.apTableLayoutPanel1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // horizontalDivider1
      // 
      resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
      this.horizontalDivider1.Label = null;
      this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider1, 2);
      this.helpContextProvider1.SetContextId(this.horizontalDivider1, 0);
      this.horizontalDivider1.Name = "horizontalDivider1";
      this.horizontalDivider1.TabStop = false;
      // 
      // labelItemName
      // 
      resources.ApplyResources(this.labelItemName, "labelItemName");
      this.helpContextProvider1.SetContextId(this.labelItemName, 0);
      this.labelItemName.Name = "labelItemName";
      // 
      // textBoxItemName
      // 
      this.helpContextProvider1.SetContextId(this.textBoxItemName, 0);
      resources.ApplyResources(this.textBoxItemName, "textBoxItemName");
      this.textBoxItemName.Name = "textBoxItemName";
      // 
      // buttonOK
      // 
      this.helpContextProvider1.SetContextId(this.buttonOK, 0);
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      resources.ApplyResources(this.buttonOK, "buttonOK");
      this.buttonOK.Name = "buttonOK";
      this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
      // 
      // buttonCancel
      // 
      this.helpContextProvider1.SetContextId(this.buttonCancel, 0);
      this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      resources.ApplyResources(this.buttonCancel, "buttonCancel");
      this.buttonCancel.Name = "buttonCancel";
      // 
      // buttonHelp
      // 
      this.helpContextProvider1.SetContextId(this.buttonHelp, 0);
      resources.ApplyResources(this.buttonHelp, "buttonHelp");
      this.buttonHelp.Name = "buttonHelp";
      this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
      // 
      // auxSwitchControl1
      // 
      this.auxSwitchControl1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
      this.auxSwitchControl1.BackColor = System.Drawing.Color.Transparent;
      this.helpContextProvider1.SetContextId(this.auxSwitchControl1, 0);
      resources.ApplyResources(this.auxSwitchControl1, "auxSwitchControl1");
      this.auxSwitchControl1.Name = "auxSwitchControl1";
      // 
      // textBoxDelay
      // 
      this.helpContextProvider1.SetContextId(this.textBoxDelay, 0);
      resources.ApplyResources(this.textBoxDelay, "textBoxDelay");
      this.textBoxDelay.Name = "textBoxDelay";
      // 
      // labelDelay
      // 
      resources.ApplyResources(this.labelDelay, "labelDelay");
      this.helpContextProvider1.SetContextId(this.labelDelay, 0);
      this.labelDelay.Name = "labelDelay";
      // 
      // labelMessage
      // 
      resources.ApplyResources(this.labelMessage, "labelMessage");
      this.helpContextProvider1.SetContextId(this.labelMessage, 0);
      this.labelMessage.Name = "labelMessage";
      // 
      // textBoxMessage
      // 
      this.helpContextProvider1.SetContextId(this.textBoxMessage, 0);
      resources.ApplyResources(this.textBoxMessage, "textBoxMessage");
      this.textBoxMessage.Name = "textBoxMessage";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.helpContextProvider1.SetContextId(this.label1, 0);
      this.label1.Name = "label1";
      // 
      // apTableLayoutPanel1
      // 
      resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
      this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1, 0);
      this.apTableLayoutPanel1.Controls.Add(this.panel1, 0, 5);
      this.apTableLayoutPanel1.Controls.Add(this.labelItemName, 0, 0);
      this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider1, 0, 4);
      this.apTableLayoutPanel1.Controls.Add(this.textBoxDelay, 1, 3);
      this.apTableLayoutPanel1.Controls.Add(this.labelMessage, 0, 2);
      this.apTableLayoutPanel1.Controls.Add(this.labelDelay, 0, 3);
      this.apTableLayoutPanel1.Controls.Add(this.textBoxMessage, 1, 2);
      this.apTableLayoutPanel1.Controls.Add(this.textBoxItemName, 1, 0);
      this.apTableLayoutPanel1.Controls.Add(this.label1, 0, 1);
      this.apTableLayoutPanel1.Controls.Add(this.auxSwitchControl1, 1, 1);
      this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
      // 
      // panel1
      // 
      this.apTableLayoutPanel1.SetColumnSpan(this.panel1, 2);
      this.helpContextProvider1.SetContextId(this.panel1, 0);
      this.panel1.Controls.Add(this.buttonOK);
      this.panel1.Controls.Add(this.buttonHelp);
      this.panel1.Controls.Add(this.buttonCancel);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // SetAuxControlOutputStepDialog
      // 
      this.AcceptButton = this.buttonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.buttonCancel;
      this.Controls.Add(this.apTableLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.helpContextProvider1.SetContextId(this, DalleVex.FenmeVio.UserModel.HelpContextId.SetAuxControlOutputStepDialog);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SetAuxControlOutputStepDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.apTableLayoutPanel1.ResumeLayout(false);
      this.apTableLayoutPanel1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
    private System.Windows.Forms.Label labelItemName;
    public System.Windows.Forms.TextBox textBoxItemName;
    private System.Windows.Forms.Button buttonOK;
    private System.Windows.Forms.Button buttonCancel;
    private System.Windows.Forms.Button buttonHelp;
    private Components.HelpContextProvider helpContextProvider1;
    private Controls.AuxSwitchControl auxSwitchControl1;
    private Components.SettingTextBox textBoxDelay;
    private System.Windows.Forms.Label labelDelay;
    private System.Windows.Forms.Label labelMessage;
    private System.Windows.Forms.TextBox textBoxMessage;
    private System.Windows.Forms.Label label1;
    private Controls.ApTableLayoutPanel apTableLayoutPanel1;
    private System.Windows.Forms.Panel panel1;
  }
}
