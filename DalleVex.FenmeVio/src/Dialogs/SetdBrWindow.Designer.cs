using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Dialogs
{
   partial class SetdBrWindow
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public enum SetDbrType
      {
         dBr,
         dBSpl,
         dBSplMic
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }

            _setup.Inputs[_inputIndex].AcousticInputChanged -= OnAcousticInputChanged;
            _setup.ContextRecord.NumActiveInputs.ValueChanged -= OnNumActiveInputsChanged;
            _setup = null;
            referencesGridControl1.AcousticRefsSettingsChanged -= referencesGridControl1_AcousticRefsSettingsChanged;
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SetdBrWindow ) );
         this.panel1 = new System.Windows.Forms.Panel();
         this.buttonResetTolerances = new System.Windows.Forms.Button();
         this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
         this.buttonClose = new System.Windows.Forms.Button();
         this.buttonHelp = new System.Windows.Forms.Button();
         this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider( this.components );
         this.referencesGridControl1 = new DalleVex.FenmeVio.Forms.ReferencesGridControl();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel1
         // 
         this.helpContextProvider1.SetContextId( this.panel1, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_NONE );
         this.panel1.Controls.Add( this.buttonResetTolerances );
         this.panel1.Controls.Add( this.horizontalDivider1 );
         this.panel1.Controls.Add( this.buttonClose );
         this.panel1.Controls.Add( this.buttonHelp );
         resources.ApplyResources( this.panel1, "panel1" );
         this.panel1.Name = "panel1";
         // 
         // buttonResetTolerances
         // 
         resources.ApplyResources( this.buttonResetTolerances, "buttonResetTolerances" );
         this.helpContextProvider1.SetContextId( this.buttonResetTolerances, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_NONE );
         this.buttonResetTolerances.Name = "buttonResetTolerances";
         this.buttonResetTolerances.UseVisualStyleBackColor = true;
         this.buttonResetTolerances.Click += new System.EventHandler( this.buttonResetTolerances_Click );
         // 
         // horizontalDivider1
         // 
         this.helpContextProvider1.SetContextId( this.horizontalDivider1, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_NONE );
         resources.ApplyResources( this.horizontalDivider1, "horizontalDivider1" );
         this.horizontalDivider1.Label = null;
         this.horizontalDivider1.Name = "horizontalDivider1";
         this.horizontalDivider1.TabStop = false;
         // 
         // buttonClose
         // 
         resources.ApplyResources( this.buttonClose, "buttonClose" );
         this.helpContextProvider1.SetContextId( this.buttonClose, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_NONE );
         this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.buttonClose.Name = "buttonClose";
         this.buttonClose.Click += new System.EventHandler( this.buttonClose_Click );
         // 
         // buttonHelp
         // 
         resources.ApplyResources( this.buttonHelp, "buttonHelp" );
         this.helpContextProvider1.SetContextId( this.buttonHelp, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_NONE );
         this.buttonHelp.Name = "buttonHelp";
         this.buttonHelp.Click += new System.EventHandler( this.buttonHelp_Click );
         // 
         // referencesGridControl1
         // 
         this.helpContextProvider1.SetContextId( this.referencesGridControl1, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_AMPLIFIER_SET_DB_R );
         resources.ApplyResources( this.referencesGridControl1, "referencesGridControl1" );
         this.referencesGridControl1.Name = "referencesGridControl1";
         this.referencesGridControl1.MinSizeChanged += new System.EventHandler(this.referencesGridControl1_MinHeightChanged);
         // 
         // SetdBrWindow
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.buttonClose;
         this.helpContextProvider1.SetContextId( this, DalleVex.FenmeVio.UserModel.HelpContextId.HELP_AMPLIFIER_SET_DB_R );
         this.Controls.Add( this.referencesGridControl1 );
         this.Controls.Add( this.panel1 );
         this.DoubleBuffered = true;
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.KeyPreview = true;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "SetdBrWindow";
         this.ShowInTaskbar = false;
         this.panel1.ResumeLayout( false );
         this.ResumeLayout( false );
      }

      #endregion

      private DalleVex.FenmeVio.Forms.ReferencesGridControl referencesGridControl1;
      private System.Windows.Forms.Panel panel1;
      private DalleVex.Components.HelpContextProvider helpContextProvider1;
      private System.Windows.Forms.Button buttonResetTolerances;
      private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;
      private System.Windows.Forms.Button buttonClose;
      private System.Windows.Forms.Button buttonHelp;

   }
}
