namespace DalleVex.FenmeVio.Dialogs
{
	/// <summary>
	/// Partial class containing the Designer-generated code for initializing design time aspects.
	/// </summary>
	internal partial class AdvancedSignalPathSetupDigitalOutput
	{
		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.IContainer components;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelBitDepth;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingNumericUpDown settingNumericUpDownBitDepth;
		/// <summary>Control</summary>
		private System.Windows.Forms.RadioButton radioButtonProfessional;
		/// <summary>Control</summary>
		private System.Windows.Forms.RadioButton radioButtonConsumer;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingCheckBox settingCheckBoxDither;
		/// <summary>Control</summary>
		private System.Windows.Forms.NumericUpDown numericUpDownChannels;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelChannels;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxOutputSampleRate;
		/// <summary>Control</summary>
		protected System.Windows.Forms.Label labelOutputSampleRate;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelApplication;
		/// <summary>Control</summary>
		private DalleVex.Components.HelpContextProvider helpContextProvider1;
		/// <summary>Control</summary>
		private System.Windows.Forms.Button buttonStatusBits;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxTxValidB;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelTxValidB;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel tableLayoutPanelDigital;
		/// <summary>Control</summary>
		private System.Windows.Forms.Panel panelSampleRate;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelOutputLevel;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxOutputLevel;


		/// <summary>Control</summary>
		private DalleVex.Components.SettingCheckBox settingCheckBoxNoiseOn;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingCheckBox settingCheckBoxInvert;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingCheckBox settingCheckBoxParityError;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingCheckBox settingCheckBoxEnableIsisTestLoop;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxRiseTimeMode;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelRiseTime;
		/// <summary>Control</summary>
		private System.Windows.Forms.Panel panelConVsPro;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelCmLevel;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelCmFreq;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelNoiseLevel;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingCheckBox settingCheckBoxCommonModeOn;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxTxValidA;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelTxValid;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerImpairments;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelImpairments;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDividerCommonMode;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelCommonMode;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel1;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingTextBox settingTextBoxRiseTime;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxNoiseLevel;
		/// <summary>Control</summary>
		private System.Windows.Forms.Panel panelCommonModeFrequency;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxCommonModeFreq;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxCommonModeLevel;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanelCommonModeLevel;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.ApTableLayoutPanel apTableLayoutPanel2;
		/// <summary>Control</summary>
		private DalleVex.Components.SettingComboBox settingComboBoxOutputLevelMode;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelOutputLevelMode;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelAudio;
		/// <summary>Control</summary>
		private System.Windows.Forms.Label labelInterface;
		/// <summary>Control</summary>
		private DalleVex.FenmeVio.Controls.HorizontalDivider horizontalDivider1;

		private DalleVex.Components.SettingComboBox settingComboBoxScaleFreqBy;
		private DalleVex.Components.SettingComboBox settingComboBoxScaleByFixed;
		private System.Windows.Forms.Label labelScaleFreqBy;
		private System.Windows.Forms.Label labelScaleByFixedRate;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(AdvancedSignalPathSetupDigitalOutput));
			this.helpContextProvider1 = new DalleVex.Components.HelpContextProvider(this.components);
			this.tableLayoutPanelDigital = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingCheckBoxInvert = new DalleVex.Components.SettingCheckBox();
			this.panelCommonModeFrequency = new System.Windows.Forms.Panel();
			this.settingComboBoxCommonModeFreq = new DalleVex.Components.SettingComboBox();
			this.panelConVsPro = new System.Windows.Forms.Panel();
			this.radioButtonProfessional = new System.Windows.Forms.RadioButton();
			this.radioButtonConsumer = new System.Windows.Forms.RadioButton();
			this.panelSampleRate = new System.Windows.Forms.Panel();
			this.settingComboBoxOutputSampleRate = new DalleVex.Components.SettingComboBox();
			this.labelChannels = new System.Windows.Forms.Label();
			this.numericUpDownChannels = new System.Windows.Forms.NumericUpDown();
			this.labelOutputSampleRate = new System.Windows.Forms.Label();
			this.labelBitDepth = new System.Windows.Forms.Label();
			this.settingNumericUpDownBitDepth = new DalleVex.Components.SettingNumericUpDown();
			this.labelApplication = new System.Windows.Forms.Label();
			this.settingCheckBoxDither = new DalleVex.Components.SettingCheckBox();
			this.labelTxValidB = new System.Windows.Forms.Label();
			this.settingComboBoxTxValidB = new DalleVex.Components.SettingComboBox();
			this.labelRiseTime = new System.Windows.Forms.Label();
			this.labelCmLevel = new System.Windows.Forms.Label();
			this.labelCmFreq = new System.Windows.Forms.Label();
			this.labelNoiseLevel = new System.Windows.Forms.Label();
			this.settingComboBoxTxValidA = new DalleVex.Components.SettingComboBox();
			this.labelTxValid = new System.Windows.Forms.Label();
			this.horizontalDividerImpairments = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.labelImpairments = new System.Windows.Forms.Label();
			this.horizontalDividerCommonMode = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.settingCheckBoxEnableIsisTestLoop = new DalleVex.Components.SettingCheckBox();
			this.apTableLayoutPanel2 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxNoiseLevel = new DalleVex.Components.SettingComboBox();
			this.settingCheckBoxNoiseOn = new DalleVex.Components.SettingCheckBox();
			this.labelAudio = new System.Windows.Forms.Label();
			this.settingComboBoxOutputLevel = new DalleVex.Components.SettingComboBox();
			this.labelOutputLevel = new System.Windows.Forms.Label();
			this.labelCommonMode = new System.Windows.Forms.Label();
			this.labelInterface = new System.Windows.Forms.Label();
			this.horizontalDivider1 = new DalleVex.FenmeVio.Controls.HorizontalDivider();
			this.settingComboBoxOutputLevelMode = new DalleVex.Components.SettingComboBox();
			this.labelOutputLevelMode = new System.Windows.Forms.Label();
			this.apTableLayoutPanel1 = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxRiseTimeMode = new DalleVex.Components.SettingComboBox();
			this.settingTextBoxRiseTime = new DalleVex.Components.SettingTextBox();
			this.apTableLayoutPanelCommonModeLevel = new DalleVex.FenmeVio.Controls.ApTableLayoutPanel();
			this.settingComboBoxCommonModeLevel = new DalleVex.Components.SettingComboBox();
			this.settingCheckBoxCommonModeOn = new DalleVex.Components.SettingCheckBox();
			this.buttonStatusBits = new System.Windows.Forms.Button();
			this.settingCheckBoxParityError = new DalleVex.Components.SettingCheckBox();
			this.settingComboBoxScaleFreqBy = new DalleVex.Components.SettingComboBox();
			this.settingComboBoxScaleByFixed = new DalleVex.Components.SettingComboBox();
			this.labelScaleFreqBy = new System.Windows.Forms.Label();
			this.labelScaleByFixedRate = new System.Windows.Forms.Label();
			this.tableLayoutPanelDigital.SuspendLayout();
			this.panelCommonModeFrequency.SuspendLayout();
			this.panelConVsPro.SuspendLayout();
			this.panelSampleRate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownChannels)).BeginInit();
			((System.ComponentModel.ISupportInitialize) (this.settingNumericUpDownBitDepth)).BeginInit();
			this.apTableLayoutPanel2.SuspendLayout();
			this.apTableLayoutPanel1.SuspendLayout();
			this.apTableLayoutPanelCommonModeLevel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelDigital
			// 
			resources.ApplyResources(this.tableLayoutPanelDigital, "tableLayoutPanelDigital");
			this.helpContextProvider1.SetContextId(this.tableLayoutPanelDigital, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.tableLayoutPanelDigital.Controls.Add(this.settingCheckBoxInvert, 1, 12);
			this.tableLayoutPanelDigital.Controls.Add(this.panelCommonModeFrequency, 1, 18);
			this.tableLayoutPanelDigital.Controls.Add(this.panelConVsPro, 1, 9);
			this.tableLayoutPanelDigital.Controls.Add(this.panelSampleRate, 1, 2);
			this.tableLayoutPanelDigital.Controls.Add(this.labelChannels, 0, 1);
			this.tableLayoutPanelDigital.Controls.Add(this.numericUpDownChannels, 1, 1);
			this.tableLayoutPanelDigital.Controls.Add(this.labelOutputSampleRate, 0, 2);
			this.tableLayoutPanelDigital.Controls.Add(this.labelBitDepth, 0, 5);
			this.tableLayoutPanelDigital.Controls.Add(this.settingNumericUpDownBitDepth, 1, 5);
			this.tableLayoutPanelDigital.Controls.Add(this.labelApplication, 0, 9);
			this.tableLayoutPanelDigital.Controls.Add(this.settingCheckBoxDither, 1, 6);
			this.tableLayoutPanelDigital.Controls.Add(this.labelTxValidB, 0, 23);
			this.tableLayoutPanelDigital.Controls.Add(this.settingComboBoxTxValidB, 1, 23);
			this.tableLayoutPanelDigital.Controls.Add(this.labelRiseTime, 0, 13);
			this.tableLayoutPanelDigital.Controls.Add(this.labelCmLevel, 0, 17);
			this.tableLayoutPanelDigital.Controls.Add(this.labelCmFreq, 0, 18);
			this.tableLayoutPanelDigital.Controls.Add(this.labelNoiseLevel, 0, 14);
			this.tableLayoutPanelDigital.Controls.Add(this.settingComboBoxTxValidA, 1, 22);
			this.tableLayoutPanelDigital.Controls.Add(this.labelTxValid, 0, 22);
			this.tableLayoutPanelDigital.Controls.Add(this.horizontalDividerImpairments, 0, 19);
			this.tableLayoutPanelDigital.Controls.Add(this.labelImpairments, 0, 20);
			this.tableLayoutPanelDigital.Controls.Add(this.horizontalDividerCommonMode, 1, 15);
			this.tableLayoutPanelDigital.Controls.Add(this.settingCheckBoxEnableIsisTestLoop, 1, 25);
			this.tableLayoutPanelDigital.Controls.Add(this.apTableLayoutPanel2, 1, 14);
			this.tableLayoutPanelDigital.Controls.Add(this.labelAudio, 0, 0);
			this.tableLayoutPanelDigital.Controls.Add(this.settingComboBoxOutputLevel, 1, 11);
			this.tableLayoutPanelDigital.Controls.Add(this.labelOutputLevel, 0, 11);
			this.tableLayoutPanelDigital.Controls.Add(this.labelCommonMode, 1, 16);
			this.tableLayoutPanelDigital.Controls.Add(this.labelInterface, 0, 8);
			this.tableLayoutPanelDigital.Controls.Add(this.horizontalDivider1, 0, 7);
			this.tableLayoutPanelDigital.Controls.Add(this.settingComboBoxOutputLevelMode, 1, 10);
			this.tableLayoutPanelDigital.Controls.Add(this.labelOutputLevelMode, 0, 10);
			this.tableLayoutPanelDigital.Controls.Add(this.apTableLayoutPanel1, 1, 13);
			this.tableLayoutPanelDigital.Controls.Add(this.apTableLayoutPanelCommonModeLevel, 1, 17);
			this.tableLayoutPanelDigital.Controls.Add(this.buttonStatusBits, 1, 21);
			this.tableLayoutPanelDigital.Controls.Add(
				this.settingCheckBoxParityError, 1, 24);
			this.tableLayoutPanelDigital.Controls.Add(this.settingComboBoxScaleFreqBy, 1, 3);
			this.tableLayoutPanelDigital.Controls.Add(this.settingComboBoxScaleByFixed, 1, 4);
			this.tableLayoutPanelDigital.Controls.Add(this.labelScaleFreqBy, 0, 3);
			this.tableLayoutPanelDigital.Controls.Add(this.labelScaleByFixedRate, 0, 4);
			this.tableLayoutPanelDigital.Name = "tableLayoutPanelDigital";
			// 
			// settingCheckBoxInvert
			// 
			resources.ApplyResources(this.settingCheckBoxInvert, "settingCheckBoxInvert");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxInvert,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingCheckBoxInvert.Name = "settingCheckBoxInvert";
			this.settingCheckBoxInvert.Setting = null;
			this.settingCheckBoxInvert.UseVisualStyleBackColor = true;
			// 
			// panelCommonModeFrequency
			// 
			resources.ApplyResources(this.panelCommonModeFrequency, "panelCommonModeFrequency");
			this.helpContextProvider1.SetContextId(this.panelCommonModeFrequency,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.panelCommonModeFrequency.Controls.Add(this.settingComboBoxCommonModeFreq);
			this.panelCommonModeFrequency.Name = "panelCommonModeFrequency";
			// 
			// settingComboBoxCommonModeFreq
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxCommonModeFreq,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxCommonModeFreq.FormattingEnabled = true;
			this.settingComboBoxCommonModeFreq.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxCommonModeFreq, "settingComboBoxCommonModeFreq");
			this.settingComboBoxCommonModeFreq.Name = "settingComboBoxCommonModeFreq";
			this.settingComboBoxCommonModeFreq.Setting = null;
			this.settingComboBoxCommonModeFreq.ShowUpownButtons = true;
			// 
			// panelConVsPro
			// 
			resources.ApplyResources(this.panelConVsPro, "panelConVsPro");
			this.helpContextProvider1.SetContextId(this.panelConVsPro,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.panelConVsPro.Controls.Add(this.radioButtonProfessional);
			this.panelConVsPro.Controls.Add(this.radioButtonConsumer);
			this.panelConVsPro.Name = "panelConVsPro";
			// 
			// radioButtonProfessional
			// 
			resources.ApplyResources(this.radioButtonProfessional, "radioButtonProfessional");
			this.helpContextProvider1.SetContextId(this.radioButtonProfessional,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.radioButtonProfessional.Name = "radioButtonProfessional";
			this.radioButtonProfessional.TabStop = true;
			this.radioButtonProfessional.UseVisualStyleBackColor = true;
			// 
			// radioButtonConsumer
			// 
			resources.ApplyResources(this.radioButtonConsumer, "radioButtonConsumer");
			this.helpContextProvider1.SetContextId(this.radioButtonConsumer,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.radioButtonConsumer.Name = "radioButtonConsumer";
			this.radioButtonConsumer.TabStop = true;
			this.radioButtonConsumer.UseVisualStyleBackColor = true;
			this.radioButtonConsumer.CheckedChanged +=
				new System.EventHandler(this.radioButtonConsumer_CheckedChanged);
			// 
			// panelSampleRate
			// 
			resources.ApplyResources(this.panelSampleRate, "panelSampleRate");
			this.helpContextProvider1.SetContextId(this.panelSampleRate,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.panelSampleRate.Controls.Add(this.settingComboBoxOutputSampleRate);
			this.panelSampleRate.Name = "panelSampleRate";
			// 
			// settingComboBoxOutputSampleRate
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxOutputSampleRate,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxOutputSampleRate.FormattingEnabled = true;
			this.settingComboBoxOutputSampleRate.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxOutputSampleRate, "settingComboBoxOutputSampleRate");
			this.settingComboBoxOutputSampleRate.Name = "settingComboBoxOutputSampleRate";
			this.settingComboBoxOutputSampleRate.Setting = null;
			this.settingComboBoxOutputSampleRate.ShowUpownButtons = true;
			// 
			// labelChannels
			// 
			resources.ApplyResources(this.labelChannels, "labelChannels");
			this.helpContextProvider1.SetContextId(this.labelChannels,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelChannels.Name = "labelChannels";
			// 
			// numericUpDownChannels
			// 
			this.helpContextProvider1.SetContextId(this.numericUpDownChannels,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			resources.ApplyResources(this.numericUpDownChannels, "numericUpDownChannels");
			this.numericUpDownChannels.Name = "numericUpDownChannels";
			this.numericUpDownChannels.Value = new decimal(new int[] {2, 0, 0, 0});
			// 
			// labelOutputSampleRate
			// 
			resources.ApplyResources(this.labelOutputSampleRate, "labelOutputSampleRate");
			this.helpContextProvider1.SetContextId(this.labelOutputSampleRate,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelOutputSampleRate.Name = "labelOutputSampleRate";
			// 
			// labelBitDepth
			// 
			resources.ApplyResources(this.labelBitDepth, "labelBitDepth");
			this.helpContextProvider1.SetContextId(this.labelBitDepth, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelBitDepth.Name = "labelBitDepth";
			// 
			// settingNumericUpDownBitDepth
			// 
			this.helpContextProvider1.SetContextId(this.settingNumericUpDownBitDepth,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingNumericUpDownBitDepth.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingNumericUpDownBitDepth, "settingNumericUpDownBitDepth");
			this.settingNumericUpDownBitDepth.Name = "settingNumericUpDownBitDepth";
			// 
			// labelApplication
			// 
			resources.ApplyResources(this.labelApplication, "labelApplication");
			this.helpContextProvider1.SetContextId(this.labelApplication,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelApplication.Name = "labelApplication";
			// 
			// settingCheckBoxDither
			// 
			resources.ApplyResources(this.settingCheckBoxDither, "settingCheckBoxDither");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxDither,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingCheckBoxDither.Name = "settingCheckBoxDither";
			this.settingCheckBoxDither.Setting = null;
			this.settingCheckBoxDither.UseVisualStyleBackColor = true;
			// 
			// labelTxValidB
			// 
			resources.ApplyResources(this.labelTxValidB, "labelTxValidB");
			this.helpContextProvider1.SetContextId(this.labelTxValidB,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelTxValidB.Name = "labelTxValidB";
			// 
			// settingComboBoxTxValidB
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxTxValidB,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxTxValidB.FormattingEnabled = true;
			this.settingComboBoxTxValidB.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxTxValidB, "settingComboBoxTxValidB");
			this.settingComboBoxTxValidB.Name = "settingComboBoxTxValidB";
			this.settingComboBoxTxValidB.Setting = null;
			this.settingComboBoxTxValidB.ShowUpownButtons = false;
			// 
			// labelRiseTime
			// 
			resources.ApplyResources(this.labelRiseTime, "labelRiseTime");
			this.helpContextProvider1.SetContextId(this.labelRiseTime, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelRiseTime.Name = "labelRiseTime";
			// 
			// labelCmLevel
			// 
			resources.ApplyResources(this.labelCmLevel, "labelCmLevel");
			this.helpContextProvider1.SetContextId(this.labelCmLevel, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelCmLevel.Name = "labelCmLevel";
			// 
			// labelCmFreq
			// 
			resources.ApplyResources(this.labelCmFreq, "labelCmFreq");
			this.helpContextProvider1.SetContextId(this.labelCmFreq, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelCmFreq.Name = "labelCmFreq";
			// 
			// labelNoiseLevel
			// 
			resources.ApplyResources(this.labelNoiseLevel, "labelNoiseLevel");
			this.helpContextProvider1.SetContextId(this.labelNoiseLevel,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelNoiseLevel.Name = "labelNoiseLevel";
			// 
			// settingComboBoxTxValidA
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxTxValidA,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxTxValidA.FormattingEnabled = true;
			this.settingComboBoxTxValidA.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxTxValidA, "settingComboBoxTxValidA");
			this.settingComboBoxTxValidA.Name = "settingComboBoxTxValidA";
			this.settingComboBoxTxValidA.Setting = null;
			this.settingComboBoxTxValidA.ShowUpownButtons = false;
			// 
			// labelTxValid
			// 
			resources.ApplyResources(this.labelTxValid, "labelTxValid");
			this.helpContextProvider1.SetContextId(this.labelTxValid, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelTxValid.Name = "labelTxValid";
			// 
			// horizontalDividerImpairments
			// 
			this.tableLayoutPanelDigital.SetColumnSpan(this.horizontalDividerImpairments, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDividerImpairments,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			resources.ApplyResources(this.horizontalDividerImpairments, "horizontalDividerImpairments");
			this.horizontalDividerImpairments.Label = null;
			this.horizontalDividerImpairments.Name = "horizontalDividerImpairments";
			this.horizontalDividerImpairments.TabStop = false;
			// 
			// labelImpairments
			// 
			resources.ApplyResources(this.labelImpairments, "labelImpairments");
			this.tableLayoutPanelDigital.SetColumnSpan(this.labelImpairments, 2);
			this.helpContextProvider1.SetContextId(this.labelImpairments,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelImpairments.Name = "labelImpairments";
			// 
			// horizontalDividerCommonMode
			// 
			this.helpContextProvider1.SetContextId(this.horizontalDividerCommonMode,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			resources.ApplyResources(this.horizontalDividerCommonMode, "horizontalDividerCommonMode");
			this.horizontalDividerCommonMode.Label = null;
			this.horizontalDividerCommonMode.Name = "horizontalDividerCommonMode";
			this.horizontalDividerCommonMode.TabStop = false;

			// 
			// settingCheckBoxEnableIsisTestLoop
			// 
			resources.ApplyResources(this.settingCheckBoxEnableIsisTestLoop, "settingCheckBoxEnableIsisTestLoop");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxEnableIsisTestLoop,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingCheckBoxEnableIsisTestLoop.Name = "settingCheckBoxEnableIsisTestLoop";
			this.settingCheckBoxEnableIsisTestLoop.Setting = null;
			this.settingCheckBoxEnableIsisTestLoop.UseVisualStyleBackColor = true;
			// 
			// apTableLayoutPanel2
			// 
			resources.ApplyResources(this.apTableLayoutPanel2, "apTableLayoutPanel2");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel2,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.apTableLayoutPanel2.Controls.Add(this.settingComboBoxNoiseLevel, 0, 0);
			this.apTableLayoutPanel2.Controls.Add(this.settingCheckBoxNoiseOn, 1, 0);
			this.apTableLayoutPanel2.Name = "apTableLayoutPanel2";
			// 
			// settingComboBoxNoiseLevel
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxNoiseLevel,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxNoiseLevel.FormattingEnabled = true;
			this.settingComboBoxNoiseLevel.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxNoiseLevel, "settingComboBoxNoiseLevel");
			this.settingComboBoxNoiseLevel.Name = "settingComboBoxNoiseLevel";
			this.settingComboBoxNoiseLevel.Setting = null;
			this.settingComboBoxNoiseLevel.ShowUpownButtons = false;
			// 
			// settingCheckBoxNoiseOn
			// 
			resources.ApplyResources(this.settingCheckBoxNoiseOn, "settingCheckBoxNoiseOn");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxNoiseOn,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingCheckBoxNoiseOn.Image =
				global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
			this.settingCheckBoxNoiseOn.Name = "settingCheckBoxNoiseOn";
			this.settingCheckBoxNoiseOn.Setting = null;
			// 
			// labelAudio
			// 
			resources.ApplyResources(this.labelAudio, "labelAudio");
			this.tableLayoutPanelDigital.SetColumnSpan(this.labelAudio, 2);
			this.helpContextProvider1.SetContextId(this.labelAudio, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelAudio.Name = "labelAudio";
			// 
			// settingComboBoxOutputLevel
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxOutputLevel,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxOutputLevel.FormattingEnabled = true;
			this.settingComboBoxOutputLevel.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxOutputLevel, "settingComboBoxOutputLevel");
			this.settingComboBoxOutputLevel.Name = "settingComboBoxOutputLevel";
			this.settingComboBoxOutputLevel.Setting = null;
			this.settingComboBoxOutputLevel.ShowUpownButtons = false;
			// 
			// labelOutputLevel
			// 
			resources.ApplyResources(this.labelOutputLevel, "labelOutputLevel");
			this.helpContextProvider1.SetContextId(this.labelOutputLevel,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelOutputLevel.Name = "labelOutputLevel";
			// 
			// labelCommonMode
			// 
			resources.ApplyResources(this.labelCommonMode, "labelCommonMode");
			this.helpContextProvider1.SetContextId(this.labelCommonMode,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelCommonMode.Name = "labelCommonMode";
			// 
			// labelInterface
			// 
			resources.ApplyResources(this.labelInterface, "labelInterface");
			this.tableLayoutPanelDigital.SetColumnSpan(this.labelInterface, 2);
			this.helpContextProvider1.SetContextId(this.labelInterface,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelInterface.Name = "labelInterface";
			// 
			// horizontalDivider1
			// 
			this.tableLayoutPanelDigital.SetColumnSpan(this.horizontalDivider1, 2);
			this.helpContextProvider1.SetContextId(this.horizontalDivider1,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			resources.ApplyResources(this.horizontalDivider1, "horizontalDivider1");
			this.horizontalDivider1.Label = null;
			this.horizontalDivider1.Name = "horizontalDivider1";
			this.horizontalDivider1.TabStop = false;
			// 
			// settingComboBoxOutputLevelMode
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxOutputLevelMode,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxOutputLevelMode.FormattingEnabled = true;
			this.settingComboBoxOutputLevelMode.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxOutputLevelMode, "settingComboBoxOutputLevelMode");
			this.settingComboBoxOutputLevelMode.Name = "settingComboBoxOutputLevelMode";
			this.settingComboBoxOutputLevelMode.Setting = null;
			this.settingComboBoxOutputLevelMode.ShowUpownButtons = false;
			// 
			// labelOutputLevelMode
			// 
			resources.ApplyResources(this.labelOutputLevelMode, "labelOutputLevelMode");
			this.helpContextProvider1.SetContextId(this.labelOutputLevelMode,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelOutputLevelMode.Name = "labelOutputLevelMode";
			// 
			// apTableLayoutPanel1
			// 
			resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanel1,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.apTableLayoutPanel1.Controls.Add(this.settingComboBoxRiseTimeMode, 0, 0);
			this.apTableLayoutPanel1.Controls.Add(this.settingTextBoxRiseTime, 1, 0);
			this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
			// 
			// settingComboBoxRiseTimeMode
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxRiseTimeMode,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxRiseTimeMode.FormattingEnabled = true;
			this.settingComboBoxRiseTimeMode.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxRiseTimeMode, "settingComboBoxRiseTimeMode");
			this.settingComboBoxRiseTimeMode.Name = "settingComboBoxRiseTimeMode";
			this.settingComboBoxRiseTimeMode.Setting = null;
			this.settingComboBoxRiseTimeMode.ShowUpownButtons = false;
			// 
			// settingTextBoxRiseTime
			// 
			this.helpContextProvider1.SetContextId(this.settingTextBoxRiseTime,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingTextBoxRiseTime.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingTextBoxRiseTime, "settingTextBoxRiseTime");
			this.settingTextBoxRiseTime.Name = "settingTextBoxRiseTime";
			this.settingTextBoxRiseTime.Setting = null;
			this.settingTextBoxRiseTime.UseDefaultWindowEditingRules = false;
			// 
			// apTableLayoutPanelCommonModeLevel
			// 
			resources.ApplyResources(this.apTableLayoutPanelCommonModeLevel, "apTableLayoutPanelCommonModeLevel");
			this.helpContextProvider1.SetContextId(this.apTableLayoutPanelCommonModeLevel,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.apTableLayoutPanelCommonModeLevel.Controls.Add(this.settingComboBoxCommonModeLevel, 0, 0);
			this.apTableLayoutPanelCommonModeLevel.Controls.Add(this.settingCheckBoxCommonModeOn, 1, 0);
			this.apTableLayoutPanelCommonModeLevel.Name = "apTableLayoutPanelCommonModeLevel";
			// 
			// settingComboBoxCommonModeLevel
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxCommonModeLevel,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxCommonModeLevel.FormattingEnabled = true;
			this.settingComboBoxCommonModeLevel.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxCommonModeLevel, "settingComboBoxCommonModeLevel");
			this.settingComboBoxCommonModeLevel.Name = "settingComboBoxCommonModeLevel";
			this.settingComboBoxCommonModeLevel.Setting = null;
			this.settingComboBoxCommonModeLevel.ShowUpownButtons = false;
			// 
			// settingCheckBoxCommonModeOn
			// 
			resources.ApplyResources(this.settingCheckBoxCommonModeOn, "settingCheckBoxCommonModeOn");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxCommonModeOn,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingCheckBoxCommonModeOn.Image =
				global::DalleVex.FenmeVio.Properties.Resources.toggle_switch_OFF;
			this.settingCheckBoxCommonModeOn.Name = "settingCheckBoxCommonModeOn";
			this.settingCheckBoxCommonModeOn.Setting = null;
			// 
			// buttonStatusBits
			// 
			resources.ApplyResources(this.buttonStatusBits, "buttonStatusBits");
			this.helpContextProvider1.SetContextId(this.buttonStatusBits,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.buttonStatusBits.Name = "buttonStatusBits";
			this.buttonStatusBits.UseVisualStyleBackColor = true;
			this.buttonStatusBits.Click += new System.EventHandler(this.buttonStatusBits_Click);
			// 
			// settingCheckBoxParityError
			// 
			resources.ApplyResources(this.settingCheckBoxParityError, "settingCheckBoxParityError");
			this.helpContextProvider1.SetContextId(this.settingCheckBoxParityError,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingCheckBoxParityError.Name = "settingCheckBoxParityError";
			this.settingCheckBoxParityError.Setting = null;
			this.settingCheckBoxParityError.UseVisualStyleBackColor = true;
			// 
			// settingComboBoxScaleFreqBy
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxScaleFreqBy,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxScaleFreqBy.FormattingEnabled = true;
			this.settingComboBoxScaleFreqBy.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxScaleFreqBy, "settingComboBoxScaleFreqBy");
			this.settingComboBoxScaleFreqBy.Name = "settingComboBoxScaleFreqBy";
			this.settingComboBoxScaleFreqBy.Setting = null;
			this.settingComboBoxScaleFreqBy.ShowUpownButtons = false;
			// 
			// settingComboBoxScaleByFixed
			// 
			this.helpContextProvider1.SetContextId(this.settingComboBoxScaleByFixed,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.settingComboBoxScaleByFixed.FormattingEnabled = true;
			this.settingComboBoxScaleByFixed.HideTextWhenDisabled = false;
			resources.ApplyResources(this.settingComboBoxScaleByFixed, "settingComboBoxScaleByFixed");
			this.settingComboBoxScaleByFixed.Name = "settingComboBoxScaleByFixed";
			this.settingComboBoxScaleByFixed.Setting = null;
			this.settingComboBoxScaleByFixed.ShowUpownButtons = false;
			// 
			// labelScaleFreqBy
			// 
			resources.ApplyResources(this.labelScaleFreqBy, "labelScaleFreqBy");
			this.helpContextProvider1.SetContextId(this.labelScaleFreqBy,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelScaleFreqBy.Name = "labelScaleFreqBy";
			// 
			// labelScaleByFixedRate
			// 
			resources.ApplyResources(this.labelScaleByFixedRate, "labelScaleByFixedRate");
			this.helpContextProvider1.SetContextId(this.labelScaleByFixedRate,
				((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.labelScaleByFixedRate.Name = "labelScaleByFixedRate";
			// 
			// AdvancedSignalPathSetupDigitalOutput
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.helpContextProvider1.SetContextId(this, ((DalleVex.FenmeVio.UserModel.HelpContextId) (0)));
			this.Controls.Add(this.tableLayoutPanelDigital);
			this.Name = "AdvancedSignalPathSetupDigitalOutput";
			this.tableLayoutPanelDigital.ResumeLayout(false);
			this.tableLayoutPanelDigital.PerformLayout();
			this.panelCommonModeFrequency.ResumeLayout(false);
			this.panelConVsPro.ResumeLayout(false);
			this.panelConVsPro.PerformLayout();
			this.panelSampleRate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize) (this.numericUpDownChannels)).EndInit();
			((System.ComponentModel.ISupportInitialize) (this.settingNumericUpDownBitDepth)).EndInit();
			this.apTableLayoutPanel2.ResumeLayout(false);
			this.apTableLayoutPanel2.PerformLayout();
			this.apTableLayoutPanel1.ResumeLayout(false);
			this.apTableLayoutPanel1.PerformLayout();
			this.apTableLayoutPanelCommonModeLevel.ResumeLayout(false);
			this.apTableLayoutPanelCommonModeLevel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
