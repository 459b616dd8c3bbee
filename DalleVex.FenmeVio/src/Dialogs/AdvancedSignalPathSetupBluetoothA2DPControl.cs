/*
 * A settings control that shows only the Bluetooth profile panels matching the current profile set
 * and turns each button click into a command on the shared BluetoothSettings. The constructor
 * subscribes to two settings events, and Dispose in the designer half removes both handlers and
 * drops the reference. EnableControls re-picks the visible panels whenever the profiles change.
 * The streaming handler keeps the A2DP button caption in step with the settings. Click handlers
 * that send commands catch APException and pass it to ErrorService; the dialog-opening handlers
 * catch nothing.
 */
using System;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Services;
using DalleVex.API;
using DalleVex.FenmeVio.Properties;

namespace DalleVex.FenmeVio.Dialogs
{
    internal partial class AdvancedSignalPathSetupBluetoothA2DPControl : UserControl
    {
        /// <summary>
        /// Shared by every handler below; it is set in the constructor and cleared only by Dispose,
        /// after both event handlers are removed.
        /// </summary>
        private BluetoothSettings settings;

        /// <summary>
        /// The settings argument is dereferenced at once, so null throws here. InitializeComponent
        /// must run first because EnableControls and the bindings touch the designer controls.
        /// </summary>
        public AdvancedSignalPathSetupBluetoothA2DPControl(BluetoothSettings settings)
        {
            InitializeComponent();
            this.settings = settings;
            this.settings.ProfilesChanged += this.settings_ProfilesChanged;
            this.settings.IsA2dpStreamingStartedChanged += this.settings_IsA2dpStreamingStartedChanged;

            // This applies the panel layout for the current profile set now, since ProfilesChanged
            // only reports later changes.
            this.EnableControls();

            // This sets the starting caption from the current state. After this, only the
            // IsA2dpStreamingStartedChanged handler updates it.
            this.buttonA2dpStreaming.Text = this.settings.IsA2dpStreamingStarted ? Resources.StreamingStop : Resources.StreamingStart;

            // Each call pairs a button with a BtKind state under EventBindings.Type.Enabled.
            // Buttons on different panels that do the same job share one state; for example, all
            // four open-SCO buttons use CanOpenSco.
            EventBindings.Set(this.buttonA2dpStreaming, this.settings.BtKind.IsA2dpConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonAvrcp, this.settings.BtKind.IsAvrcpConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonAvrcpTarget, this.settings.BtKind.IsAvrcpConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHfpCloseSco, this.settings.BtKind.CanCloseSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHspCloseSco, this.settings.BtKind.CanCloseSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHangup, this.settings.BtKind.IsCall, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonDial, this.settings.BtKind.CanMakeCall, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonRing, this.settings.BtKind.CanMakeCall, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHfpOpenSco, this.settings.BtKind.CanOpenSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHspOpenSco, this.settings.BtKind.CanOpenSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHsp, this.settings.BtKind.IsHspConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonAT, this.settings.BtKind.IsHfpConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonAnswer, this.settings.BtKind.IsCallRinging, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHangupHF, this.settings.BtKind.IsCall, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonReject, this.settings.BtKind.IsCallRinging, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonOpenScoHandsFree, this.settings.BtKind.CanOpenSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonCloseScoHandsFree, this.settings.BtKind.CanCloseSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonOpenScoHeadset, this.settings.BtKind.CanOpenSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonCloseScoHeadset, this.settings.BtKind.CanCloseSco, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonRingHsp, this.settings.BtKind.CanMakeCall, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHfpAgSendATCommand, this.settings.BtKind.IsHfpConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHspAgSendATCommand, this.settings.BtKind.IsHspConnected, EventBindings.Type.Enabled);
            EventBindings.Set(this.buttonHspHsAtCommands, this.settings.BtKind.IsHspConnected, EventBindings.Type.Enabled);
        }

        /// <summary>
        /// This chooses the caption with the same test as the constructor: StreamingStop while
        /// streaming, StreamingStart otherwise.
        /// </summary>
        private void settings_IsA2dpStreamingStartedChanged(object sender, EventArgs e)
        {
            this.buttonA2dpStreaming.Text = this.settings.IsA2dpStreamingStarted ? Resources.StreamingStop : Resources.StreamingStart;
        }

        void settings_ProfilesChanged(object sender, EventArgs e)
        {
            this.EnableControls();
        }

        /// <summary>
        /// Each of the four profile sets shows one A2DP panel and one call panel. For example,
        /// A2dpSourceAgHfpAg shows the A2DP source and HFP gateway panels and hides the other four.
        /// A ProfileSet equal to none of the four values hides all six panels. The AVRCP target row
        /// follows NewSettingsVisible, whatever the profile set.
        /// </summary>
        void EnableControls()
        {
            BluetoothProfileSet profileSet = this.settings.ProfileSet;

            this.apTableLayoutPanelA2dpSource.Visible = profileSet == BluetoothProfileSet.A2dpSourceAgHfpAg || profileSet == BluetoothProfileSet.A2dpSourceHsAg;
            this.apTableLayoutPanelA2dpSink.Visible = profileSet == BluetoothProfileSet.A2dpSinkHfpHandsFree || profileSet == BluetoothProfileSet.A2dpSinkHsHeadset;
            this.apTableLayoutPanelHfpAg.Visible = profileSet == BluetoothProfileSet.A2dpSourceAgHfpAg;
            this.apTableLayoutPanelHspAg.Visible = profileSet == BluetoothProfileSet.A2dpSourceHsAg;
            this.apTableLayoutPanelHfpHandsFree.Visible = profileSet == BluetoothProfileSet.A2dpSinkHfpHandsFree;
            this.apTableLayoutPanelHspHeadset.Visible = profileSet == BluetoothProfileSet.A2dpSinkHsHeadset;

            this.labelAvrcpTarget.Visible = this.settings.NewSettingsVisible;
            this.buttonAvrcpTarget.Visible = this.settings.NewSettingsVisible;

            // Setting AutoSize to the value it already has does nothing. Switching it off and back
            // on makes the control resize to the panels that are now visible.
            this.AutoSize = false;
            this.AutoSize = true;
        }

        /// <summary>
        /// The branch reads BtKind.IsA2dpStreamingStarted.Value, while the caption reads
        /// settings.IsA2dpStreamingStarted. Only APException is caught, and any other exception
        /// leaves the handler.
        /// </summary>
        void buttonA2dpStreaming_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.settings.BtKind.IsA2dpStreamingStarted.Value)
                    this.settings.StopA2dpStreaming();
                else
                    this.settings.StartA2dpStreaming();
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// The dial and ring buttons both send HFP gateway commands, and both are enabled by
        /// CanMakeCall.
        /// </summary>
        void buttonDial_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Dial);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        void buttonRing_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Ring);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// Both gateway open-SCO buttons share this handler. A2dpSourceAgHfpAg sends the HFP
        /// gateway command. Any other profile set, including the HSP gateway one, sends the HSP
        /// gateway command.
        /// </summary>
        void buttonOpenSco_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.settings.ProfileSet == BluetoothProfileSet.A2dpSourceAgHfpAg)
                    this.settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.OpenSco);
                else
                    this.settings.HspAudioGatewayCommand(BluetoothHspAgCommand.OpenSco);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// In the HSP gateway panel, the ring button sends the HSP Button command, not a ring
        /// command.
        /// </summary>
        void buttonRingHsp_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HspAudioGatewayCommand(BluetoothHspAgCommand.Button);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// This handler serves the gateway hang-up button, which follows IsCall. The hands-free
        /// panel has its own hang-up handler further down.
        /// </summary>
        void buttonHangup_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Hangup);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// This mirrors buttonOpenSco_Click: A2dpSourceAgHfpAg routes to the HFP gateway, and every
        /// other profile set routes to the HSP gateway.
        /// </summary>
        void buttonCloseSco_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.settings.ProfileSet == BluetoothProfileSet.A2dpSourceAgHfpAg)
                    this.settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.CloseSco);
                else
                    this.settings.HspAudioGatewayCommand(BluetoothHspAgCommand.CloseSco);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// Both the sink AVRCP button and the source AVRCP target button use this handler. It opens
        /// the dialog through the main form and catches no exceptions.
        /// </summary>
        void buttonAvrcp_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAvrcpDialog();
        }

        /// <summary>
        /// The hands-free and headset AT buttons share this handler. It opens the same dialog as
        /// the two gateway AT handlers at the end.
        /// </summary>
        void buttonAT_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }

        /// <summary>
        /// In the headset panel, this sends the HSP headset Button command. The button is enabled
        /// by IsHspConnected.
        /// </summary>
        void buttonHsp_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HspHsCommand(BluetoothHspHsCommand.Button);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// The hands-free panel's answer, reject and hang-up buttons all go through HfpHfpCommand.
        /// Answer and reject follow IsCallRinging, and hang-up follows IsCall.
        /// </summary>
        void buttonAnswer_Click(object sender, EventArgs e) 
        {
            try
            {
                this.settings.HfpHfpCommand(BluetoothHfpHfCommand.Answer);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        void buttonHangupHF_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpHfpCommand(BluetoothHfpHfCommand.Hangup);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        void buttonReject_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpHfpCommand(BluetoothHfpHfCommand.Reject);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// The hands-free open and close SCO buttons send HFP hands-free commands, unlike the
        /// gateway pair, which picks its profile at run time.
        /// </summary>
        void buttonOpenScoHandsFree_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpHfpCommand(BluetoothHfpHfCommand.OpenSco);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        void buttonCloseScoHandsFree_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HfpHfpCommand(BluetoothHfpHfCommand.CloseSco);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// The headset open and close SCO buttons always use HspHsCommand, whatever the profile
        /// set.
        /// </summary>
        void buttonOpenScoHeadset_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HspHsCommand(BluetoothHspHsCommand.OpenSco);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        void buttonCloseScoHeadset_Click(object sender, EventArgs e)
        {
            try
            {
                this.settings.HspHsCommand(BluetoothHspHsCommand.CloseSco);
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
        }

        /// <summary>
        /// The HSP gateway button is enabled by IsHspConnected and the HFP gateway button by
        /// IsHfpConnected, yet both open the same AT command dialog.
        /// </summary>
        void buttonHspAgSendATCommand_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }

        void buttonHfpAgSendATCommand_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }
    }
}
