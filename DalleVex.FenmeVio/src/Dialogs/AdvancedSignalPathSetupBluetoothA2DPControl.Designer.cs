namespace DalleVex.FenmeVio.Dialogs
{
    partial class AdvancedSignalPathSetupBluetoothA2DPControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (this.settings != null)
                {
                    this.settings.ProfilesChanged -= this.settings_ProfilesChanged;
                    this.settings.IsA2dpStreamingStartedChanged -= this.settings_IsA2dpStreamingStartedChanged;
                    this.settings = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupBluetoothA2DPControl));
            this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.apTableLayoutPanelA2dpSource = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonA2dpStreaming = new System.Windows.Forms.Button();
            this.buttonAvrcpTarget = new System.Windows.Forms.Button();
            this.labelAvrcpTarget = new System.Windows.Forms.Label();
            this.labelA2dpSource = new System.Windows.Forms.Label();
            this.apTableLayoutPanelHfpAg = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonHfpAgSendATCommand = new System.Windows.Forms.Button();
            this.labelHfpAg = new System.Windows.Forms.Label();
            this.horizontalDivider4 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonHfpOpenSco = new System.Windows.Forms.Button();
            this.buttonHangup = new System.Windows.Forms.Button();
            this.buttonHfpCloseSco = new System.Windows.Forms.Button();
            this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonDial = new System.Windows.Forms.Button();
            this.buttonRing = new System.Windows.Forms.Button();
            this.apTableLayoutPanelHspAg = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonHspAgSendATCommand = new System.Windows.Forms.Button();
            this.labelHspAg = new System.Windows.Forms.Label();
            this.horizontalDivider5 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonRingHsp = new System.Windows.Forms.Button();
            this.buttonHspOpenSco = new System.Windows.Forms.Button();
            this.buttonHspCloseSco = new System.Windows.Forms.Button();
            this.apTableLayoutPanelA2dpSink = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonAvrcp = new System.Windows.Forms.Button();
            this.labelA2dpSink = new System.Windows.Forms.Label();
            this.apTableLayoutPanelHfpHandsFree = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonAT = new System.Windows.Forms.Button();
            this.horizontalDivider3 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonCloseScoHandsFree = new System.Windows.Forms.Button();
            this.buttonOpenScoHandsFree = new System.Windows.Forms.Button();
            this.labelHfpHandsFree = new System.Windows.Forms.Label();
            this.buttonAnswer = new System.Windows.Forms.Button();
            this.buttonReject = new System.Windows.Forms.Button();
            this.horizontalDivider2 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonHangupHF = new System.Windows.Forms.Button();
            this.apTableLayoutPanelHspHeadset = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
            this.buttonHspHsAtCommands = new System.Windows.Forms.Button();
            this.horizontalDivider6 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
            this.buttonCloseScoHeadset = new System.Windows.Forms.Button();
            this.buttonOpenScoHeadset = new System.Windows.Forms.Button();
            this.labelHspHeadset = new System.Windows.Forms.Label();
            this.buttonHsp = new System.Windows.Forms.Button();
            this.apTableLayoutPanel1.SuspendLayout();
            this.apTableLayoutPanelA2dpSource.SuspendLayout();
            this.apTableLayoutPanelHfpAg.SuspendLayout();
            this.apTableLayoutPanelHspAg.SuspendLayout();
            this.apTableLayoutPanelA2dpSink.SuspendLayout();
            this.apTableLayoutPanelHfpHandsFree.SuspendLayout();
            this.apTableLayoutPanelHspHeadset.SuspendLayout();
            this.SuspendLayout();
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelA2dpSource, 0, 0);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelHfpAg, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelHspAg, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelA2dpSink, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelHfpHandsFree, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.apTableLayoutPanelHspHeadset, 0, 5);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // apTableLayoutPanelA2dpSource
            // 
            resources.ApplyResources(this.apTableLayoutPanelA2dpSource, "apTableLayoutPanelA2dpSource");
            this.apTableLayoutPanelA2dpSource.Controls.Add(this.buttonA2dpStreaming, 0, 1);
            this.apTableLayoutPanelA2dpSource.Controls.Add(this.buttonAvrcpTarget, 0, 3);
            this.apTableLayoutPanelA2dpSource.Controls.Add(this.labelAvrcpTarget, 0, 2);
            this.apTableLayoutPanelA2dpSource.Controls.Add(this.labelA2dpSource, 0, 0);
            this.apTableLayoutPanelA2dpSource.Name = "apTableLayoutPanelA2dpSource";
            // 
            // buttonA2dpStreaming
            // 
            resources.ApplyResources(this.buttonA2dpStreaming, "buttonA2dpStreaming");
            this.buttonA2dpStreaming.Name = "buttonA2dpStreaming";
            this.buttonA2dpStreaming.UseVisualStyleBackColor = true;
            this.buttonA2dpStreaming.Click += new System.EventHandler(this.buttonA2dpStreaming_Click);
            // 
            // buttonAvrcpTarget
            // 
            resources.ApplyResources(this.buttonAvrcpTarget, "buttonAvrcpTarget");
            this.buttonAvrcpTarget.Name = "buttonAvrcpTarget";
            this.buttonAvrcpTarget.UseVisualStyleBackColor = true;
            this.buttonAvrcpTarget.Click += new System.EventHandler(this.buttonAvrcp_Click);
            // 
            // labelAvrcpTarget
            // 
            resources.ApplyResources(this.labelAvrcpTarget, "labelAvrcpTarget");
            this.labelAvrcpTarget.Name = "labelAvrcpTarget";
            // 
            // labelA2dpSource
            // 
            resources.ApplyResources(this.labelA2dpSource, "labelA2dpSource");
            this.labelA2dpSource.Name = "labelA2dpSource";
            // 
            // apTableLayoutPanelHfpAg
            // 
            resources.ApplyResources(this.apTableLayoutPanelHfpAg, "apTableLayoutPanelHfpAg");
            this.apTableLayoutPanelHfpAg.Controls.Add(this.buttonHfpAgSendATCommand, 0, 5);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.labelHfpAg, 0, 0);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.horizontalDivider4, 0, 4);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.buttonHfpOpenSco, 0, 1);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.buttonHangup, 1, 3);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.buttonHfpCloseSco, 0, 3);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.horizontalDivider1, 0, 2);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.buttonDial, 1, 1);
            this.apTableLayoutPanelHfpAg.Controls.Add(this.buttonRing, 2, 1);
            this.apTableLayoutPanelHfpAg.Name = "apTableLayoutPanelHfpAg";
            // 
            // buttonHfpAgSendATCommand
            // 
            resources.ApplyResources(this.buttonHfpAgSendATCommand, "buttonHfpAgSendATCommand");
            this.apTableLayoutPanelHfpAg.SetColumnSpan(this.buttonHfpAgSendATCommand, 2);
            this.buttonHfpAgSendATCommand.Name = "buttonHfpAgSendATCommand";
            this.buttonHfpAgSendATCommand.Click += new System.EventHandler(this.buttonHfpAgSendATCommand_Click);
            // 
            // labelHfpAg
            // 
            resources.ApplyResources(this.labelHfpAg, "labelHfpAg");
            this.apTableLayoutPanelHfpAg.SetColumnSpan(this.labelHfpAg, 2);
            this.labelHfpAg.Name = "labelHfpAg";
            // 
            // horizontalDivider4
            // 
            this.apTableLayoutPanelHfpAg.SetColumnSpan(this.horizontalDivider4, 3);
            resources.ApplyResources(this.horizontalDivider4, "horizontalDivider4");
            this.horizontalDivider4.Label = null;
            this.horizontalDivider4.Name = "horizontalDivider4";
            this.horizontalDivider4.TabStop = false;
            // 
            // buttonHfpOpenSco
            // 
            resources.ApplyResources(this.buttonHfpOpenSco, "buttonHfpOpenSco");
            this.buttonHfpOpenSco.Name = "buttonHfpOpenSco";
            this.buttonHfpOpenSco.UseVisualStyleBackColor = true;
            this.buttonHfpOpenSco.Click += new System.EventHandler(this.buttonOpenSco_Click);
            // 
            // buttonHangup
            // 
            resources.ApplyResources(this.buttonHangup, "buttonHangup");
            this.buttonHangup.Name = "buttonHangup";
            this.buttonHangup.UseVisualStyleBackColor = true;
            this.buttonHangup.Click += new System.EventHandler(this.buttonHangup_Click);
            // 
            // buttonHfpCloseSco
            // 
            resources.ApplyResources(this.buttonHfpCloseSco, "buttonHfpCloseSco");
            this.buttonHfpCloseSco.Name = "buttonHfpCloseSco";
            this.buttonHfpCloseSco.UseVisualStyleBackColor = true;
            this.buttonHfpCloseSco.Click += new System.EventHandler(this.buttonCloseSco_Click);
            // 
            // horizontalDivider1
            // 
            this.apTableLayoutPanelHfpAg.SetColumnSpan(this.horizontalDivider1, 3);
            resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
            this.horizontalDivider1.Label = null;
            this.horizontalDivider1.Name = "horizontalDivider1";
            this.horizontalDivider1.TabStop = false;
            // 
            // buttonDial
            // 
            resources.ApplyResources(this.buttonDial, "buttonDial");
            this.buttonDial.Name = "buttonDial";
            this.buttonDial.UseVisualStyleBackColor = true;
            this.buttonDial.Click += new System.EventHandler(this.buttonDial_Click);
            // 
            // buttonRing
            // 
            resources.ApplyResources(this.buttonRing, "buttonRing");
            this.buttonRing.Name = "buttonRing";
            this.buttonRing.UseVisualStyleBackColor = true;
            this.buttonRing.Click += new System.EventHandler(this.buttonRing_Click);
            // 
            // apTableLayoutPanelHspAg
            // 
            resources.ApplyResources(this.apTableLayoutPanelHspAg, "apTableLayoutPanelHspAg");
            this.apTableLayoutPanelHspAg.Controls.Add(this.buttonHspAgSendATCommand, 0, 3);
            this.apTableLayoutPanelHspAg.Controls.Add(this.labelHspAg, 0, 0);
            this.apTableLayoutPanelHspAg.Controls.Add(this.horizontalDivider5, 0, 2);
            this.apTableLayoutPanelHspAg.Controls.Add(this.buttonRingHsp, 2, 1);
            this.apTableLayoutPanelHspAg.Controls.Add(this.buttonHspOpenSco, 0, 1);
            this.apTableLayoutPanelHspAg.Controls.Add(this.buttonHspCloseSco, 1, 1);
            this.apTableLayoutPanelHspAg.Name = "apTableLayoutPanelHspAg";
            // 
            // buttonHspAgSendATCommand
            // 
            resources.ApplyResources(this.buttonHspAgSendATCommand, "buttonHspAgSendATCommand");
            this.apTableLayoutPanelHspAg.SetColumnSpan(this.buttonHspAgSendATCommand, 2);
            this.buttonHspAgSendATCommand.Name = "buttonHspAgSendATCommand";
            this.buttonHspAgSendATCommand.Click += new System.EventHandler(this.buttonHspAgSendATCommand_Click);
            // 
            // labelHspAg
            // 
            resources.ApplyResources(this.labelHspAg, "labelHspAg");
            this.apTableLayoutPanelHspAg.SetColumnSpan(this.labelHspAg, 2);
            this.labelHspAg.Name = "labelHspAg";
            // 
            // horizontalDivider5
            // 
            this.apTableLayoutPanelHspAg.SetColumnSpan(this.horizontalDivider5, 3);
            resources.ApplyResources(this.horizontalDivider5, "horizontalDivider5");
            this.horizontalDivider5.Label = null;
            this.horizontalDivider5.Name = "horizontalDivider5";
            this.horizontalDivider5.TabStop = false;
            // 
            // buttonRingHsp
            // 
            resources.ApplyResources(this.buttonRingHsp, "buttonRingHsp");
            this.buttonRingHsp.Name = "buttonRingHsp";
            this.buttonRingHsp.UseVisualStyleBackColor = true;
            this.buttonRingHsp.Click += new System.EventHandler(this.buttonRingHsp_Click);
            // 
            // buttonHspOpenSco
            // 
            resources.ApplyResources(this.buttonHspOpenSco, "buttonHspOpenSco");
            this.buttonHspOpenSco.Name = "buttonHspOpenSco";
            this.buttonHspOpenSco.UseVisualStyleBackColor = true;
            this.buttonHspOpenSco.Click += new System.EventHandler(this.buttonOpenSco_Click);
            // 
            // buttonHspCloseSco
            // 
            resources.ApplyResources(this.buttonHspCloseSco, "buttonHspCloseSco");
            this.buttonHspCloseSco.Name = "buttonHspCloseSco";
            this.buttonHspCloseSco.UseVisualStyleBackColor = true;
            this.buttonHspCloseSco.Click += new System.EventHandler(this.buttonCloseSco_Click);
            // 
            // apTableLayoutPanelA2dpSink
            // 
            resources.ApplyResources(this.apTableLayoutPanelA2dpSink, "apTableLayoutPanelA2dpSink");
            this.apTableLayoutPanelA2dpSink.Controls.Add(this.buttonAvrcp, 0, 1);
            this.apTableLayoutPanelA2dpSink.Controls.Add(this.labelA2dpSink, 0, 0);
            this.apTableLayoutPanelA2dpSink.Name = "apTableLayoutPanelA2dpSink";
            // 
            // buttonAvrcp
            // 
            resources.ApplyResources(this.buttonAvrcp, "buttonAvrcp");
            this.buttonAvrcp.Name = "buttonAvrcp";
            this.buttonAvrcp.UseVisualStyleBackColor = true;
            this.buttonAvrcp.Click += new System.EventHandler(this.buttonAvrcp_Click);
            // 
            // labelA2dpSink
            // 
            resources.ApplyResources(this.labelA2dpSink, "labelA2dpSink");
            this.apTableLayoutPanelA2dpSink.SetColumnSpan(this.labelA2dpSink, 2);
            this.labelA2dpSink.Name = "labelA2dpSink";
            // 
            // apTableLayoutPanelHfpHandsFree
            // 
            resources.ApplyResources(this.apTableLayoutPanelHfpHandsFree, "apTableLayoutPanelHfpHandsFree");
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.buttonAT, 0, 5);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.horizontalDivider3, 0, 4);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.buttonCloseScoHandsFree, 1, 3);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.buttonOpenScoHandsFree, 0, 3);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.labelHfpHandsFree, 0, 0);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.buttonAnswer, 0, 1);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.buttonReject, 1, 1);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.horizontalDivider2, 0, 2);
            this.apTableLayoutPanelHfpHandsFree.Controls.Add(this.buttonHangupHF, 2, 1);
            this.apTableLayoutPanelHfpHandsFree.Name = "apTableLayoutPanelHfpHandsFree";
            // 
            // buttonAT
            // 
            resources.ApplyResources(this.buttonAT, "buttonAT");
            this.apTableLayoutPanelHfpHandsFree.SetColumnSpan(this.buttonAT, 2);
            this.buttonAT.Name = "buttonAT";
            this.buttonAT.UseVisualStyleBackColor = true;
            this.buttonAT.Click += new System.EventHandler(this.buttonAT_Click);
            // 
            // horizontalDivider3
            // 
            this.horizontalDivider3.Label = null;
            resources.ApplyResources(this.horizontalDivider3, "horizontalDivider3");
            this.horizontalDivider3.Name = "horizontalDivider3";
            this.horizontalDivider3.TabStop = false;
            // 
            // buttonCloseScoHandsFree
            // 
            resources.ApplyResources(this.buttonCloseScoHandsFree, "buttonCloseScoHandsFree");
            this.buttonCloseScoHandsFree.Name = "buttonCloseScoHandsFree";
            this.buttonCloseScoHandsFree.UseVisualStyleBackColor = true;
            this.buttonCloseScoHandsFree.Click += new System.EventHandler(this.buttonCloseScoHandsFree_Click);
            // 
            // buttonOpenScoHandsFree
            // 
            resources.ApplyResources(this.buttonOpenScoHandsFree, "buttonOpenScoHandsFree");
            this.buttonOpenScoHandsFree.Name = "buttonOpenScoHandsFree";
            this.buttonOpenScoHandsFree.UseVisualStyleBackColor = true;
            this.buttonOpenScoHandsFree.Click += new System.EventHandler(this.buttonOpenScoHandsFree_Click);
            // 
            // labelHfpHandsFree
            // 
            resources.ApplyResources(this.labelHfpHandsFree, "labelHfpHandsFree");
            this.apTableLayoutPanelHfpHandsFree.SetColumnSpan(this.labelHfpHandsFree, 2);
            this.labelHfpHandsFree.Name = "labelHfpHandsFree";
            // 
            // buttonAnswer
            // 
            resources.ApplyResources(this.buttonAnswer, "buttonAnswer");
            this.buttonAnswer.Name = "buttonAnswer";
            this.buttonAnswer.UseVisualStyleBackColor = true;
            this.buttonAnswer.Click += new System.EventHandler(this.buttonAnswer_Click);
            // 
            // buttonReject
            // 
            resources.ApplyResources(this.buttonReject, "buttonReject");
            this.buttonReject.Name = "buttonReject";
            this.buttonReject.UseVisualStyleBackColor = true;
            this.buttonReject.Click += new System.EventHandler(this.buttonReject_Click);
            // 
            // horizontalDivider2
            // 
            this.horizontalDivider2.Label = null;
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // buttonHangupHF
            // 
            resources.ApplyResources(this.buttonHangupHF, "buttonHangupHF");
            this.buttonHangupHF.Name = "buttonHangupHF";
            this.buttonHangupHF.UseVisualStyleBackColor = true;
            this.buttonHangupHF.Click += new System.EventHandler(this.buttonHangupHF_Click);
            // 
            // apTableLayoutPanelHspHeadset
            // 
            resources.ApplyResources(this.apTableLayoutPanelHspHeadset, "apTableLayoutPanelHspHeadset");
            this.apTableLayoutPanelHspHeadset.Controls.Add(this.buttonHspHsAtCommands, 0, 3);
            this.apTableLayoutPanelHspHeadset.Controls.Add(this.horizontalDivider6, 0, 2);
            this.apTableLayoutPanelHspHeadset.Controls.Add(this.buttonCloseScoHeadset, 2, 1);
            this.apTableLayoutPanelHspHeadset.Controls.Add(this.buttonOpenScoHeadset, 1, 1);
            this.apTableLayoutPanelHspHeadset.Controls.Add(this.labelHspHeadset, 0, 0);
            this.apTableLayoutPanelHspHeadset.Controls.Add(this.buttonHsp, 0, 1);
            this.apTableLayoutPanelHspHeadset.Name = "apTableLayoutPanelHspHeadset";
            // 
            // buttonHspHsAtCommands
            // 
            resources.ApplyResources(this.buttonHspHsAtCommands, "buttonHspHsAtCommands");
            this.apTableLayoutPanelHspHeadset.SetColumnSpan(this.buttonHspHsAtCommands, 2);
            this.buttonHspHsAtCommands.Name = "buttonHspHsAtCommands";
            this.buttonHspHsAtCommands.UseVisualStyleBackColor = true;
            this.buttonHspHsAtCommands.Click += new System.EventHandler(this.buttonAT_Click);
            // 
            // horizontalDivider6
            // 
            this.horizontalDivider6.Label = null;
            resources.ApplyResources(this.horizontalDivider6, "horizontalDivider6");
            this.horizontalDivider6.Name = "horizontalDivider6";
            this.horizontalDivider6.TabStop = false;
            // 
            // buttonCloseScoHeadset
            // 
            resources.ApplyResources(this.buttonCloseScoHeadset, "buttonCloseScoHeadset");
            this.buttonCloseScoHeadset.Name = "buttonCloseScoHeadset";
            this.buttonCloseScoHeadset.UseVisualStyleBackColor = true;
            this.buttonCloseScoHeadset.Click += new System.EventHandler(this.buttonCloseScoHeadset_Click);
            // 
            // buttonOpenScoHeadset
            // 
            resources.ApplyResources(this.buttonOpenScoHeadset, "buttonOpenScoHeadset");
            this.buttonOpenScoHeadset.Name = "buttonOpenScoHeadset";
            this.buttonOpenScoHeadset.UseVisualStyleBackColor = true;
            this.buttonOpenScoHeadset.Click += new System.EventHandler(this.buttonOpenScoHeadset_Click);
            // 
            // labelHspHeadset
            // 
            resources.ApplyResources(this.labelHspHeadset, "labelHspHeadset");
            this.apTableLayoutPanelHspHeadset.SetColumnSpan(this.labelHspHeadset, 2);
            this.labelHspHeadset.Name = "labelHspHeadset";
            // 
            // buttonHsp
            // 
            resources.ApplyResources(this.buttonHsp, "buttonHsp");
            this.buttonHsp.Name = "buttonHsp";
            this.buttonHsp.UseVisualStyleBackColor = true;
            this.buttonHsp.Click += new System.EventHandler(this.buttonHsp_Click);
            // 
            // AdvancedSignalPathSetupBluetoothA2DPControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Name = "AdvancedSignalPathSetupBluetoothA2DPControl";
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.apTableLayoutPanelA2dpSource.ResumeLayout(false);
            this.apTableLayoutPanelA2dpSource.PerformLayout();
            this.apTableLayoutPanelHfpAg.ResumeLayout(false);
            this.apTableLayoutPanelHfpAg.PerformLayout();
            this.apTableLayoutPanelHspAg.ResumeLayout(false);
            this.apTableLayoutPanelHspAg.PerformLayout();
            this.apTableLayoutPanelA2dpSink.ResumeLayout(false);
            this.apTableLayoutPanelA2dpSink.PerformLayout();
            this.apTableLayoutPanelHfpHandsFree.ResumeLayout(false);
            this.apTableLayoutPanelHfpHandsFree.PerformLayout();
            this.apTableLayoutPanelHspHeadset.ResumeLayout(false);
            this.apTableLayoutPanelHspHeadset.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonA2dpStreaming;
        private System.Windows.Forms.Button buttonHangup;
        private System.Windows.Forms.Button buttonRing;
        private System.Windows.Forms.Button buttonDial;
        private Controls.HorizontalDivider horizontalDivider1;
        private System.Windows.Forms.Button buttonHfpCloseSco;
        private System.Windows.Forms.Button buttonHfpOpenSco;
        private System.Windows.Forms.Button buttonHsp;
        private System.Windows.Forms.Button buttonAvrcp;
        private System.Windows.Forms.Button buttonAT;
        private System.Windows.Forms.Button buttonHspOpenSco;
        private System.Windows.Forms.Button buttonHspCloseSco;
        private System.Windows.Forms.Button buttonAnswer;
        private Controls.HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.Button buttonReject;
        private System.Windows.Forms.Button buttonHangupHF;
        private System.Windows.Forms.Button buttonRingHsp;
        private System.Windows.Forms.Button buttonOpenScoHandsFree;
        private System.Windows.Forms.Button buttonCloseScoHandsFree;
        private Controls.HorizontalDivider horizontalDivider3;
        private System.Windows.Forms.Button buttonOpenScoHeadset;
        private System.Windows.Forms.Button buttonCloseScoHeadset;
        private System.Windows.Forms.Button buttonHfpAgSendATCommand;
        private Controls.HorizontalDivider horizontalDivider4;
        private System.Windows.Forms.Button buttonHspAgSendATCommand;
        private Controls.HorizontalDivider horizontalDivider5;
        private Controls.HorizontalDivider horizontalDivider6;
        private System.Windows.Forms.Button buttonHspHsAtCommands;
        private Controls.ApTableLayoutPanel apTableLayoutPanelHfpAg;
        private System.Windows.Forms.Label labelHfpAg;
        private Controls.ApTableLayoutPanel apTableLayoutPanelHspAg;
        private System.Windows.Forms.Label labelHspAg;
        private Controls.ApTableLayoutPanel apTableLayoutPanel1;
        private Controls.ApTableLayoutPanel apTableLayoutPanelA2dpSource;
        private System.Windows.Forms.Label labelA2dpSource;
        private Controls.ApTableLayoutPanel apTableLayoutPanelA2dpSink;
        private System.Windows.Forms.Label labelA2dpSink;
        private Controls.ApTableLayoutPanel apTableLayoutPanelHspHeadset;
        private System.Windows.Forms.Label labelHspHeadset;
        private Controls.ApTableLayoutPanel apTableLayoutPanelHfpHandsFree;
        private System.Windows.Forms.Label labelHfpHandsFree;
        private System.Windows.Forms.Label labelAvrcpTarget;
        private System.Windows.Forms.Button buttonAvrcpTarget;
    }
}
