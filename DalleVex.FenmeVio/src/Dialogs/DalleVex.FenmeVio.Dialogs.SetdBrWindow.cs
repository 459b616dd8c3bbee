/*
 * Shows a dialog that hosts a references grid for one signal-path input in one of three modes
 * (dBr, dBSpl, dBSplMic). It keeps the title, help context, size and reset-tolerances button in
 * step with that mode. The constructor subscribes to the setup's active-input count and the
 * input's acoustic flag, connects the grid and sets the title. The handlers later reconnect the
 * grid or refresh the title, and Dispose removes these subscriptions. Window placement is restored
 * on load and saved on close under a key built from the form name, mode and input index.
 */
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.Controls;

namespace DalleVex.FenmeVio.Dialogs
{
   internal partial class SetdBrWindow : Form
   {
      private int _inputIndex;
      private SignalPathSetupMeasurement _setup;

      /// <summary>
      /// Set by the caller, but in the two SPL modes it changes later when the input's acoustic
      /// flag flips; dBr never changes.
      /// </summary>
      public SetDbrType SetType { get; private set; }

      public SetdBrWindow(SetDbrType type, int inputIndex, SignalPathSetupMeasurement setup)
      {
         InitializeComponent();

         SetType = type;

         setup.ContextRecord.NumActiveInputs.ValueChanged += OnNumActiveInputsChanged;

         switch( SetType )
         {
         case SetDbrType.dBr:
            helpContextProvider1.SetContextId(this, UserModel.HelpContextId.HELP_AMPLIFIER_SET_DB_R);
            buttonResetTolerances.Visible = false;
            break;
         case SetDbrType.dBSpl:
            helpContextProvider1.SetContextId(this, UserModel.HelpContextId.HELP_AMPLIFIER_SET_DB_SPL);
            buttonResetTolerances.Visible = false;
            break;
         case SetDbrType.dBSplMic:
            helpContextProvider1.SetContextId(this, UserModel.HelpContextId.HELP_AMPLIFIER_SET_DB_SPL_MIC);
            // Only the microphone mode shows the reset-tolerances button; its enabled state
            // follows the grid.
            buttonResetTolerances.Visible = true;
            break;
         default:
            // Any other enum value is rejected before the grid is connected.
            throw new ArgumentOutOfRangeException();
         }

         _inputIndex = inputIndex;
         _setup = setup;

         setup.Inputs[inputIndex].AcousticInputChanged += OnAcousticInputChanged;

         // The grid is bound to the setup, input index and mode; it is reconnected whenever the
         // mode changes.
         referencesGridControl1.Connect(setup, inputIndex, SetType);

         buttonResetTolerances.Enabled = referencesGridControl1.HaveAcousticTolerancesChanged;

         referencesGridControl1.AcousticRefsSettingsChanged += referencesGridControl1_AcousticRefsSettingsChanged;

         UpdateWindowText();
      }

      private void OnAcousticInputChanged(object sender, EventArgs e)
      {
         // Switch to Acoustic/Electric mode if necessary
         if (SetType != SetDbrType.dBr)
         {
            // An acoustic input maps to dBSplMic, otherwise dBSpl; for example, a dBSpl window
            // whose input becomes acoustic switches to dBSplMic.
            SetDbrType newType = _setup.Inputs[_inputIndex].AcousticInput ? SetDbrType.dBSplMic : SetDbrType.dBSpl;
            if (newType != SetType)
            {
               // The grid is disconnected under the old mode before SetType changes, then
               // reconnected under the new one.
               referencesGridControl1.Disconnect();
               SetType = newType;
               UpdateWindowText();
               referencesGridControl1.Connect(_setup, _inputIndex, SetType);

               buttonResetTolerances.Enabled = referencesGridControl1.HaveAcousticTolerancesChanged;

               // Refits the client area to the grid's preferred size for the new mode.
               OnResize(e);
            }
         }
      }

      private void OnNumActiveInputsChanged(object sender, EventArgs e)
      {
         UpdateWindowText();
      }

      private void UpdateWindowText()
      {
         switch( SetType )
         {
         case SetDbrType.dBr:
            Text = Properties.Resources.SetdBrWindowTitle;
            break;
         case SetDbrType.dBSpl:
            Text = Properties.Resources.SetdbSplWindowTitle;
            break;
         case SetDbrType.dBSplMic:
            Text = Properties.Resources.SetdbsplMicWindowTitle;
            break;
         default:
            throw new ArgumentOutOfRangeException();
         }
         // Add channel name to title in multi-channel mode
         if (_setup.ContextRecord.NumActiveInputs.Value > 1)
         {
            // For example, with two active inputs the title is the mode's title followed by the
            // connector name in parentheses.
            Text += " (" + _setup.Inputs[_inputIndex].InputConnector.Name + ")";
         }
      }

      private void referencesGridControl1_AcousticRefsSettingsChanged(object sender, EventArgs e)
      {
         buttonResetTolerances.Enabled = referencesGridControl1.HaveAcousticTolerancesChanged;
      }

      /// <summary>
      /// SetType is part of the key, for example SetdBrWindow_dBSpl_0 for input 0. Each mode and
      /// input therefore keeps its own saved placement, and a window whose mode changed saves under
      /// the new mode.
      /// </summary>
      private string WindowPrefKey => $"{Name}_{SetType}_{_inputIndex}";

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         WindowUtilities.RestoreWindowPreferences(this, WindowPrefKey);

         // Runs after the restore, so the client size is set from the grid's preferred size on top
         // of the restored placement.
         OnResize(e);
      }

      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         WindowUtilities.SaveWindowPreferences(this, WindowPrefKey);

         base.OnFormClosed(e);
      }

      protected override void OnResize(EventArgs e)
      {
         var minSize = referencesGridControl1.GetPreferredSize(System.Drawing.Size.Empty);
         // The grid's preferred size plus the button panel's height; for example, a grid
         // preferring 400x300 with a 40-pixel panel gives 400x340.
         ClientSize = new System.Drawing.Size(minSize.Width, minSize.Height + panel1.Height);

         base.OnResize(e);
      }

      private void referencesGridControl1_MinHeightChanged(object sender, EventArgs e)
      {
         var minSize = referencesGridControl1.GetPreferredSize(System.Drawing.Size.Empty);
         ClientSize = new System.Drawing.Size(minSize.Width, minSize.Height + panel1.Height);
      }

      private void buttonHelp_Click(object sender, EventArgs e)
      {
         helpContextProvider1.ShowHelp(this);
      }

      private void buttonClose_Click(object sender, EventArgs e)
      {
         Close();
      }

      private void buttonResetTolerances_Click(object sender, EventArgs e)
      {
         // Tolerances are reset only when the user answers Yes.
         if (MessageBox.Show(Owner, Properties.Resources.ResetTolerances, Properties.Resources.ResetTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
         {
            referencesGridControl1.ResetAcousticTolerances();
         }
      }
   }
}
