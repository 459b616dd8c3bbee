namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Every member has an explicit number, so reordering or inserting members never changes an
    /// existing value. The numbers are not contiguous; for example 138, 140, 149 and 392 to 399 are
    /// not used.
    /// </summary>
    public enum HelpContextId
    {
        /// <summary>
        /// Zero, so default(HelpContextId) is NoHelp.
        /// </summary>
        NoHelp = 0,
        TableOfContents = 1,
        SignalPathSetup = 100,
        Level = 102,
        Distortion = 103,
        FrequencyResponse = 104,
        SignalToNoiseRatio = 105,
        CrosstalkOneChannelDriven = 106,
        Phase = 107,
        DCLevel = 108,
        ContinuousFrequencySweep = 109,
        SteppedFrequencySweep = 110,
        SteppedAmplitudeSweep = 111,
        SMPTE = 112,
        DFD = 113,
        AdvancedSettingsDialog = 114,
        AdvancedChirpSettingsDialog = 115,
        AdvancedIMDSettingsDialog = 116,
        AdvancedSignalPathSetupDialog = 117,
        ChannelLabelsDialog = 118,
        LimitEditorDialog = 119,
        MetadataFieldSelectorDialog = 120,
        DynamicRangeView = 121,
        ComputeLimitDataDialog = 122,
        MOD = 123,
        EditReportDialog = 124,
        MeterLimitEditorDialog = 125,
        MeasurementSequenceStepsDialog = 126,
        SequencePromptStepDialog = 127,
        AuxControlMonitor = 128,
        ReportExportDialog = 129,
        SetAuxControlStepDialog = 130,
        ScopeFFTView = 131,
        WindowsDialog = 132,
        AdvancedFFTSettingsDialog = 133,
        AdvancedFrequencySweepSettingsDialog = 134,
        MeasurementRecorder = 135,
        Multitone = 136,
        GraphPropertiesDialog = 137,
        AdvancedMeasurementRecorderDialog = 139,
        SequenceInputDialog = 141,
        SequenceExternalProgramDialog = 142,
        ReferenceLevelsRegulationDialog = 143,
        MOLSweepContext = 144,
        ChooseWaveFileDialog = 145,
        MOLSweepAdvancedSettingsDialog = 146,
        MaxOutput = 147,
        MaxOutputBurst = 148,
        AdvancedMultitoneSettingsDialog = 150,
        AdvancedLevelSweepSettingsDialog = 151,
        CmrrContext = 153,
        CmrrIecContext = 154,
        AddMeasurementDialog = 155,
        NoiseContext = 156,
        FrequencyContext = 157,
        AdvancedNoiseSettingsDialog = 158,
        RemoveUnusedProjectReferencesDialog = 159,
        EditSweepPointsDialog = 160,
        DelayStepDialog = 161,
        NewProjectFromTemplateDialog = 162,
        SaveProjectAsTemplateDialog = 163,
        TimingDiagramSerialRxDialog = 164, // not currently shown in OOM.
        TimingDiagramSerialTxDialog = 165, // not currently shown in OOM.
        PassFailPropertiesDialog = 166,
        DimMeasurement = 167,
        AcousticResponse = 168,
        EdidEditorDialog = 169,
        ManageProjectTemplatesDialog = 170,
        EditProjectTemplateGroupsDialog = 171,
        SaveAcquisitionToFileSettingsDialog = 172,
        ReferenceLevelsDialog = 173,
        SPSOutputSettingAnalogUnbalanced = 174,
        SPSOutputSettingAnalogBalanced = 175,
        SPSOutputSettingDigitalUnbalanced = 176,
        SPSOutputSettingDigitalBalanced = 177,
        SPSOutputSettingDigitalOptical = 178,
        SPSOutputSettingDigitalHDMI = 179,
        SPSOutputSettingDigitalSerial = 180,
        SPSOutputSettingNone = 181,
        SPSInputSettingAnalogBalanced = 183,
        SPSInputSettingDigitalUnbalanced = 184,
        SPSInputSettingDigitalBalanced = 185,
        SPSInputSettingDigitalOptical = 186,
        SPSInputSettingDigitalHDMI = 187,
        SPSInputSettingDigitalSerial = 188,
        SetdBSplDialog = 189,
        DigitalErrorRate = 190,
        CrosstalkCustom = 192,
        CrosstalkOneChannelUndriven = 193,
        EdidViewerDialog = 194,
        MetadataLog = 195,
        StatusBitsMonitor = 196,
        /// <summary>
        /// 191 is skipped between DigitalErrorRate and CrosstalkCustom.
        /// </summary>
        HDMIMonitor = 197,
        SetStatusBitsControl = 198,
        SetInfoFramesControl = 199,
        ProjectProperties_Graph = 200,
        SequenceProperties_Start = 201,
        SequenceProperties_End = 202,
        SequenceProperties_PassFail = 203,
        ImportDataDialog = 204,
        ExportDataDialog = 205,
        ImdLevelSweep_SMPTE = 206,
        DimLevelSweep = 207,
        EditSteppedLevelSweepPoints = 208,
        ImdLevelSweep_DFD = 209, // this is new document, the previous document for this topic (2.4) was used for SMPTE and DFD.
        ImdLevelSweep_MOD = 210,
        AppendedMeasurementStepDialog = 211,
        BandpassLevelMeasurement = 212,
        MiniReportViewer = 213,
        MiniReportEditProperties = 214,
        AddXMLTagsToReportDialog = 215,
        AdvancedSettingsDialogA = 216,
        AdvancedSettingsDialogB = 217,
        AdvancedSettingsDialogC = 218,
        AdvancedDCLevelSettingsDialog = 219,
        AdvancedMetadataRecSettingsDialog = 220,
        AdvancedSignalPathDiagSettingsDialog = 221,
        DerivedResultPropertiesDialog = 222,
        DerivedResultTraceDialog = 223,
        DerivedMeterResultDataSingleValueDialog = 224,
        DerivedCompareBuilderDialog = 225,
        DerivedCompareLevelAndDistortionBuilderDialog = 226,
        DerivedResultLevelAndDistortionTraceDialog = 227,
        AudibleSignalMonitorDialog = 228,
        ResultDetailsDialog = 229,
        DerivedMeterResultDataSetDialog = 230,
        DerivedResultPropertiesSingleValueDialog = 231,
        EditEQTableDialog = 232,
        CreateMultitoneWavFileDialog = 233,
        PassFailMeasurement = 234,
        CrosstalkMulitoneDialog = 235,
        CreateNewMultitoneDefinitionDialog = 236,
        ViewMultitoneSignalDialog = 237,
        SaveMultitoneAcquisitionDialog = 238,
        EditMultitoneFrequenciesDialog = 239,
        PassFailMeasurementPropertiesDialog = 240,
        Imd_CCIF = 241,
        ImdLevelSweep_CCIF = 242,
        DiscreteDistortionProductMeterDialog = 243,
        BT_A2dpSourceHfpAGActions = 244,
        BluetoothSendATCommandDialog = 245,
        BT_A2dpSourceHspAgActions = 246,
        BT_A2dpSinkHfpHfActions = 247,
        SequenceProperties_AuxControl = 248,
        PairBluetoothDeviceDialog = 249,
        GlobalBluetoothSettingsDialog = 250,
        SelectBluetoothDeviceStepDialog = 251,
        ConnectBluetoothDeviceStepDialog = 252,
        ScanBluetoothDevicesInSequenceDialog = 253,
        DigitalErrorRateAdvancedSettings = 254,
        BT_A2dpSinkHspHsActions = 255,
        SendATCommandStepDialog = 256,
        EditExternalSweepPointsDialog = 257,
        CreateExternalSweepPointsDialog = 258,
        CreateExternalSweepWavDialog = 259,
        AutoConnectBluetoothDeviceDialog = 260,
        SetSwitcherConfigurationStepDialog = 261,
        ExportResultDataStepDialog = 262,
        ImportResultDataStepDialog = 263,
        AdvancedDimLevelSweep = 264,
        AdvancedImdFrequencySweep = 265,
        AdvancedImdLevelSweep = 266,
        AdvancedNoiseRecorderSweep = 267,
        SequenceProperties_Delay = 268,
        ProjectProperties_Colors = 269,
        DataOutputSettingsDialog = 270,
        PsrMeasurement = 271,
        PsrSweepMeasurement = 272,
        PdmOutputSettings = 273,
        PdmInputSettings = 274,
        PdmControlCodesDialog = 275,
        PdmControlCodesStepDialog = 276,
        PdmIndefiniteControlCodeStepDialog = 277,
        DcLevelSweepAdvancedSettings = 278,
        PassFailProgramSettingsDialog = 279,
        PassFailTextFileSettingsDialog = 280,
        EnableWidebandSpeechStepDialog = 281,
        PdmMonitor = 282,
        AdvancedSettingsDialogVddRamp = 283,
        SetdBSplMicDialog = 284,
        ReferenceLevelsAcousticDialog = 285,
        BluetoothPhaseErrorHelp = 286,
        SequencePromptStepDialogAcoustic = 287,
        DrawLimitsSingleAxis = 288,
        DrawLimitsDualAxis = 289,
        EditLimitsDualAxis = 290,
        SendCecPingStepDialog = 291,
        ImportOutputEqCurveStepDialog = 292,
        AcousticOutputCalibrationDialog = 293,
        DigitalSerialMonitor = 294,       // in OOM not connected right now
        MainStatusBar = 295,
        EditOutputEQTableDialog = 296,
        DataSetsPanel = 297,
        SetVddOutputStepDialog = 298,
        AmplifierCorrectionCurveDialog = 299,
        SignalMonitorFreqDomain = 300, // not connected in new sequencer
        SignalMonitorTimeDomain = 301, // not connected in new sequencer
        /// <summary>
        /// A distinct topic from the graph topic numbered 12.
        /// </summary>
        GenericGraph = 302,                         // this is a different help topic than TOC_GRAPH (12)
        GenericMeter = 303,
        SignalMeters = 304,
        BluetoothMonitor = 305,
        ChooseWaveformsFromProjectDialog = 306,
        AvrcpLogWindow = 307,
        XYGraph = 308,
        BarGraph = 309,
        DistortGraph = 310,
        MetadataGraph = 311,
        SaveBenchModeMeterDataDialog = 312,
        BenchModeMeterMonitorPropertiesDialog = 313,
        AnalogInputRangeDialog = 314,
        SettlingDialog = 315,
        SpecifyXYDataPointsDialog = 316,
        RightAxisDerivedResultDialog = 317,
        RegulationSettingsDialog = 318,
        AnalogSineGeneratorMonitor = 319,
        BenchModeMonitors = 320,
        BenchModeSweep = 321,            // this is new document, the previous document for this topic (2.4) was split into BTM_BENCH_MODE_FFT, BTM_BENCH_MODE_RECORDER, BTM_BENCH_MODE_SWEEP
        BenchModeFft = 322,              // this is new document, the previous document for this topic (2.4) was split into BTM_BENCH_MODE_FFT, BTM_BENCH_MODE_RECORDER, BTM_BENCH_MODE_SWEEP
        BenchModeRecorder = 323,          // this is new document, the previous document for this topic (2.4) was split into BTM_BENCH_MODE_FFT, BTM_BENCH_MODE_RECORDER, BTM_BENCH_MODE_SWEEP
        BenchModeContinuousSweep = 324,   // this is new in 3.0
        BenchModeAcousticResponse = 325,  // this is new in 3.0
        BenchModeGenerator = 326,         // this is new in 3.0
        BenchModeAnalyzer = 327,         // this is new in 3.0            
        VerifyConnections = 328,  // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupIO = 329,                 // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupReferences = 330,         // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupSwitcherOut = 331,        // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupSwitcherIn = 332,         // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupDcx = 333,                // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupRefSync = 334,            // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupTriggers = 335,           // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        SetupJitter = 336,             // this is new in 3.0 (this one is only on Bench Mode, not in FENMEVIO too)
        BenchModeMainView = 337,        // this is new in 3.0
        HdmiMonitorCec = 338,   // This is new in 3.0.  Previously had CEC status view the HDMI area, but with the embedded OOM, we always show the full OOM layout.
        DrawLimitsMeter = 339,
        EditMonitorLimitsBenchMode = 340,
        DrawMonitorLimitsBenchMode = 341,
        AddPrimaryResultsDialog = 342, // This dialog is not shown when using TelviRixWindowsShell
        DeleteResultsDialog = 343, // This dialog is not shown when using TelviRixWindowsShell
        StartAnalogSineWaveGeneratorStepDialg = 344,
        SPSOutputSettingDigitalUnbalancedAdio = 345,
        SPSOutputSettingDigitalBalancedAdio = 346,
        SPSOutputSettingDigitalOpticalAdio = 347,
        MakeResultVisibleStepDialog = 348,
        UserEvalPassFailStepDialog = 349,
        AvrcpCommandStepDialog = 350,
        SetDcxAuxOutStepDialog = 351,
        SetDcxDcOutStepDialog = 352,
        DigitalSyncDelayStepDialog = 353,
        CustomProcessingDataTableResult = 354, //OpenDataTableCustomProcessing
        EditGroupDialog = 355, //OpenEditGroupDialog
        ProjectSettingsDialog = 356, //OpenProjectSettingsDialog
        EditPathVariablesDialog = 357,  //OpenEditVariablesDialog
        InputEqDialog = 358,  //OpenInputEqDialog
        SequenceProperties_ProductionTest = 359,
        ProjectProperties_Generator = 360,
        ProjectProperties_Variables = 361,
        PluginMeasurementMissingDll = 362, //CreateMissingPluginStepControl
        PolqaDataTableResult = 363, //Polqa
        GenericDataTableResult = 364, //Generic data table
        EditExportSpecDialog = 365, //Edit custom result dialog
        DataSettingsDialog = 366, //Choose data table dialog
        ImportLimitDataDialog = 367, //Import limits dialog
        Sequencer = 368, // this help entry is never called out on purpose
        PluginMeasurementNoHelpFileProvided = 369, // this help entry is never called out on purpose
        ChooseVarsAndStatsDialog = 370,
        ThieleSmallDataTableResult = 371,
        LimitCurveEditorDialog = 372,  //OpenLimitCurveEditorDialog
        EnableGeneratorStep = 373,
        DisconnectBluetoothDeviceStep = 374,
        BluetoothA2dpStartStopStreamingStep = 375,
        BluetoothHfpAudioGatewayStep = 376,
        BluetoothHspAudioGatewayStep = 377,
        BluetoothHfpHandsFreeCommandStep = 378,
        BluetoothHspHeadsetStep = 379,
        StopSendingPdmControlCodeStep = 380,
        LoadCustomDataStep = 381,
        StopAnalogSineWaveGeneratorStep = 382,
        PreSequenceSteps = 383,
        PostSequenceSteps = 384,
        SignalPathNode = 385,
        ApplyVmaxSettingsDialog = 386,
        FloatingLimitsTraceDialog = 387,
        MicPowerSettingsPanel = 388,
        MicPowerScanDevicesWindow = 389,
        MicPowerAssignSingleChannelWindow = 390,
        //  NOTE: just added to this section after TelviRix 500 version 10.0 was already released.
        MicPowerAssignMultiChannelWindow = 391,


        #region Windows Shell Help Ids

        /// <summary>
        /// Values from 400 upward are grouped by region; the region boundaries are only labels and
        /// have no effect on the values.
        /// </summary>
        ReportViewer = 400,
        Filmstrip = 401,
        ProjectNavigator = 402,                        // This is for the filmstrip/navigator and lives in the UI Layer
        ReferencesGrid = 403,                          // This <help-context-topic-id> is in the local help
        #endregion Windows Shell Help Ids

        #region EVAAL Other Markets
        SINAD = 404,
        AdvancedSignalPathSetupHdmiArcOutput = 405,
        AdvancedSignalPathSetupHdmiArcInput = 406,
        #endregion

        #region FenmeVio BandPass Enhancement
        BandpassFrequencySweep = 408,
        BandpassLevelSweep = 409,
        #endregion

        #region J-mag
        NoiseRecorder = 410,
        ImdFrequencySweep_Smpte = 411,
        CrosstalkFrequencySweepOneChannelUndriven = 412,
        QPeakNoiseMeasurement = 413,
        ImdFrequencySweep_Mod = 414,
        ImdFrequencySweep_Dfd = 415,
        ImdFrequencySweep_Ccif = 416,
        CrosstalkFrequencySweepOneChannelDriven = 417,
        CrosstalkFrequencySweepCustom = 418,
        Pesq = 419,
        PesqAverage = 420,
        AdvancedContinuousSweepSettingsDialog = 421,
        AdvancedPesqSettingsDialog = 422,
        AdvancedPsrSettingsDialog = 423,
        CompareBitstreamToReference = 424,
        DcLevelSweep = 425,
        AsioSettingsDialog = 426,
        AsioDeviceInfoDialog = 427,
        VddRamp = 428,
        Polqa = 429,
        PolqaAverage = 430,
        AdvancedPolqaSettingsDialog = 431,
        ModulatedNoise = 432,
        AdvancedSettingsModulatedNoise = 433,
        ImpedanceThieleSmallMeasurement = 434,
        LoudspeakerTestMeasurement = 435,
        MeasurementStepDialog = 436,
        TriggerSettingsDialog = 437,
        DcxVolts = 438,
        AdvancedDcxSettingsDialog = 439,
        DcxOhms = 440,
        JitterFrequencySweepMeasurement = 441,
        JitterLevelSweep = 442,
        LevelRatioMeasurement = 443,
        AdvancedLevelRatioSettingsDialog = 444,
        SampleRateMeasurement = 445,
        SignalAcquisition = 446,
        ImportLimitsDataStep = 447,
        TimeWindowSettings = 448,
        SetATAOutputStepDialog = 449,
        SetATAInputStepDialog = 450,
        TedsData = 451,
        TedsDataTableResult = 452,
        TransducerOutputHelp = 453,
        TransducerInputHelp = 454,
        TedsCalibrationHelp = 455,
        MicSensitivityHelp = 456,
        MicSensitivityAcousticHelp = 457,
        ImportAmplifierCorrectionEqCurveStepDialog = 458,

        #endregion
        #region Automation Updates 2018

        MeasurementSequenceStepsHelp = 459,
        EditDeviceClassDialog = 460,

        #endregion
        #region Bluetooth FenmeVio
        ScoSettingsDialog = 461,
        A2dpCodecSettingsDialog = 462,
        BluetoothDuoSettingsDialog = 463,
        SbcCodecSettingsDialog = 464,
        AacCodecSettingsDialog = 465,
        AptxCodecSettingsDialog = 466,
        AptxLowLatencyCodecSettingsDialog = 467,
        SetBluetoothTransmitPowerStepDialog = 468,
        AvrcpSetAbsoluteVolumeStepDialog = 469,
        AtCommandLogWindow = 470,         // Displays to user AT Commands sent and received
        AptxHdCodecSettingsDialog = 471,
        DelayMeasurementHelp = 472,
        SetDeviceDelayStepDialog = 473,
        BluetoothDeviceListDialog = 474,
        ClearVariableValueStep = 475,
        BluetoothFirmwareUpdate = 476,
        #endregion

        #region 2019 Updates
        SignalPathSetupSettingsDialog = 477,
        EnableVBiasStepHelp = 478,
        SaveGeneratorWaveformDialog = 479, // Gen. Arb wav file save
        InputEqChannelsDialog = 480,  //EQ Input Channels dialog
        EditEqResultTraceDialog = 481,
        SelectInputEqCurveStepDialog = 482,
        ImportGeneratorEqCurveStepDialog = 483,
        SaveGeneratorWaveformStep = 484,  // Gen. Save Waveform step.
        TransferFunction = 485, 
        SPSOutputSettingAnalogBalanced555 = 486,      // analog output help topic for 555 Blocks
        SPSOutputSettingAnalogBalancedAdcTest = 487,  // Analog Output help for ADC Test
        Pdm16InputSettings = 488,                     // PDM-16 input setting help command, for both Sjc and Hstm options.
        AdvancedSettingsTransferFunction = 489,
        #endregion
        #region Power Amp
        SetPowerAmpOutputDialog = 490,
        #endregion

        #region 2020 Updates
        SetHeadphoneAmpOutputDialog = 491, // New analog help topic 
        AddDerivedResultsDialog = 492,
        RightAxisPrimaryResultDialog = 493,
        AnsiS322ImdFrequencySweep = 494,
        Iec60118ImdFrequencySweep = 495,
        #endregion
        #region 2021 Updates
        SaveWaveformResultToWavFileDialog = 496,
        ExportResultToWavStep = 497,
        ClearBluetoothDeviceListStep = 498,
        #endregion
        #region 2022 Updates
        BenchModeTransferFunction = 499,
        #endregion
        #region 2025 Updates - Hdmi 2.1
        /// <summary>
        /// After 505 the numbering jumps to 510, and 506 to 509 are not used.
        /// </summary>
        AdvancedSignalPathSetupHdmi2Sink = 500,
        AdvancedSignalPathSetupHdmi2Source = 501,
        AdvancedSignalPathSetupHdmi2EArcInput = 502,
        AdvancedSignalPathSetupHdmi2ArcInput = 503,
        AdvancedSignalPathSetupHdmi2EArcOutput = 504,
        AdvancedSignalPathSetupHdmi2ArcOutput = 505,
        #endregion
        #region 2026 Updates - Bluetooth 5.2
        AdvancedSignalPathSetupBluetooth5Output = 510,
        AdvancedSignalPathSetupBluetooth5Input = 511,
        Bluetooth5ScanPairDialog = 512,
        #endregion
        #region 2026 Updates - PSIO
        AdvancedSignalPathSetupPSIOTxSettings = 513,
        AdvancedSignalPathSetupPSIORxSettings = 514,
        PsioMonitor = 515,
        #endregion
        #region 2026 Updates - Bluetooth 5.3
        Bluetooth5Monitor = 516,
        #endregion
        #region Windows Audio
        SetWindowsOutputDeviceVolumeStep = 517,
        SetWindowsInputDeviceVolumeStep = 518,
        WindowsAudioOutputSettings = 519,
        WindowsAudioInputSettings = 520,
        #endregion
    }
}
