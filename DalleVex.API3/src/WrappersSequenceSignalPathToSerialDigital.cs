/*
 * Exposes sequencer objects (signal path results, start settings, statistics, steps and their
 * checked state, variables) and serial digital receiver settings to COM clients through sealed
 * wrapper classes over DalleVex.API interfaces. Each wrapper keeps the underlying API object in a
 * get-only Instance property, set once by an internal constructor, and every public member
 * forwards reads, writes and calls straight to it without caching. Wherever the API hands back
 * another object, a new wrapper is built around it on each access. Enum values cross between this
 * namespace's enums and the API's by numeric cast in both directions. Collections enumerate by
 * walking their own indexer from zero up to Count, and wrappers passed back in, such as a checked
 * state, are unwrapped to their Instance before the call.
 */
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <seealso cref="DalleVex.API.ISequenceSignalPathResultCollection" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceSignalPathResultCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Underlying API collection that every member forwards to. It is get-only, so it is fixed
        /// at construction and a wrapper never switches to another object.
        /// </summary>
        internal DalleVex.API.ISequenceSignalPathResultCollection Instance { get; }
        /// <summary>
        /// Stores the passed object as is, with no null check, so a null instance only shows up as
        /// a NullReferenceException on the first member used.
        /// </summary>
        internal SequenceSignalPathResultCollection(DalleVex.API.ISequenceSignalPathResultCollection instance) => Instance = instance;

        /// <summary>
        /// Read live from the underlying collection on every access rather than stored, so it
        /// reflects changes made after the wrapper was created.
        /// </summary>
        public Int32 Count => Instance.Count;
        /// <summary>
        /// Builds a fresh SequenceResult around the item on each access, so two reads of the same
        /// index give separate wrapper objects over what the API returns. Range checking is left to
        /// the underlying indexer.
        /// </summary>
        public SequenceResult this [ Int32 index ] => new SequenceResult (Instance[ index ]);
        /// <summary>
        /// The four GetResults overloads let the signal path and the measurement each be chosen by
        /// index or by name, in all four combinations. The compiler picks the overload from the
        /// argument types, and each forwards the pair unchanged and wraps the returned collection.
        /// </summary>
        public SequenceResultCollection GetResults(Int32 signalPathIndex, Int32 measurementIndex) => new SequenceResultCollection ( Instance.GetResults( signalPathIndex, measurementIndex ));
        public SequenceResultCollection GetResults(Int32 signalPathIndex, String measurementName ) => new SequenceResultCollection ( Instance.GetResults( signalPathIndex, measurementName ));
        public SequenceResultCollection GetResults(String  signalPathName, Int32 measurementIndex) => new SequenceResultCollection ( Instance.GetResults( signalPathName , measurementIndex ));
        public SequenceResultCollection GetResults(String  signalPathName, String measurementName ) => new SequenceResultCollection ( Instance.GetResults( signalPathName , measurementName ));
        /// <summary>
        /// The enumerator goes through the indexer, so a foreach yields SequenceResult wrappers as
        /// the indexer returns.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }



    /// <seealso cref="DalleVex.API.ISequenceStartAuxControlSettings" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStartAuxControlSettings
    {
        internal DalleVex.API.ISequenceStartAuxControlSettings Instance { get; }
        /// <summary>
        /// Same pattern as the other wrappers: it keeps the API settings object for the forwarding
        /// members below.
        /// </summary>
        internal SequenceStartAuxControlSettings(DalleVex.API.ISequenceStartAuxControlSettings instance) => Instance = instance;

        /// <summary>
        /// The setter writes straight through to the API object and the wrapper keeps no copy, so a
        /// later get reads back whatever the underlying settings hold.
        /// </summary>
        public Boolean StartSequenceOnAuxControlIn { get => Instance.StartSequenceOnAuxControlIn; set =>Instance.StartSequenceOnAuxControlIn = value; }
        /// <summary>
        /// Get-only, so the aux control object itself cannot be replaced from here; each read wraps
        /// whatever the API returns in a new AuxControl.
        /// </summary>
        public AuxControl AuxControlInSettingsForSequenceStart { get => new AuxControl (Instance.AuxControlInSettingsForSequenceStart); }
        /// <summary>
        /// Same as the input-side property above, for the output-side settings.
        /// </summary>
        public AuxControl AuxControlOutSettingsForSequenceStart { get => new AuxControl (Instance.AuxControlOutSettingsForSequenceStart); }            
    }    



    /// <seealso cref="ISequenceStartSettings" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStartSettings
    {
        internal DalleVex.API.ISequenceStartSettings Instance { get; }
        /// <summary>
        /// Only the underlying object is kept and no public members are declared, so the settings
        /// are reachable only through the internal Instance.
        /// </summary>
        internal SequenceStartSettings(DalleVex.API.ISequenceStartSettings instance) => Instance = instance;
    }

    /// <seealso cref="DalleVex.API.ISequenceStatistic" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStatistic
    {
        internal DalleVex.API.ISequenceStatistic Instance { get; }
        /// <summary>
        /// Keeps the API statistic for the forwarding members below.
        /// </summary>
        internal SequenceStatistic(DalleVex.API.ISequenceStatistic instance) => Instance = instance;

        /// <summary>
        /// Converted by numeric cast from the API enum, so a value with no matching member in this
        /// enum still passes through as its number instead of failing.
        /// </summary>
        public SequenceStatisticType Id => (SequenceStatisticType)Instance.Id;
        public String Name => Instance.Name;
        /// <summary>
        /// The only writable member of a statistic. The setter writes the flag to the API object at
        /// once.
        /// </summary>
        public Boolean Enabled { get => Instance.Enabled; set => Instance.Enabled = value; }
        /// <summary>
        /// Returned as the string the API provides, with no parsing or formatting here.
        /// </summary>
        public String Value => Instance.Value;

    }                

    /// <seealso cref="DalleVex.API.ISequenceStatisticsCollection" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStatisticsCollection : System.Collections.IEnumerable
    {
        internal DalleVex.API.ISequenceStatisticsCollection Instance { get; }
        /// <summary>
        /// Keeps the API collection that both indexers and Count read from.
        /// </summary>
        internal SequenceStatisticsCollection (DalleVex.API.ISequenceStatisticsCollection instance) => Instance = instance;

        
        /// <summary>
        /// Read live on each access. The enumerator below reads it again on every pass.
        /// </summary>
        public Int32 Count => Instance.Count;
        /// <summary>
        /// Lookup by position. Each read builds a new SequenceStatistic wrapper.
        /// </summary>
        public SequenceStatistic this[Int32 index] => new SequenceStatistic(Instance[index]);
        /// <summary>
        /// Lookup by statistic type: the wrapper enum is cast by number to the API enum before the
        /// lookup, so both enums must share numeric values for the intended statistic to be found.
        /// </summary>
        public SequenceStatistic this[SequenceStatisticType index] => new SequenceStatistic(Instance[(DalleVex.API.SequenceStatisticType)index]);

        /// <summary>
        /// As with the other collections, enumeration hands out the items wrapped, as the two
        /// indexers do.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }    


    /// <summary> 
    /// A sequencer step.
    /// </summary>
    /// <seealso cref="DalleVex.API.ISequenceStep" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStep
    {
        internal DalleVex.API.ISequenceStep Instance { get; }
        /// <summary>
        /// Keeps the API step that the members below read and drive.
        /// </summary>
        internal SequenceStep(DalleVex.API.ISequenceStep instance) => Instance = instance;

        /// <summary>
        /// Renaming writes through to the API step, with no validation here.
        /// </summary>
        public String          Name      { get => Instance.Name; set => Instance.Name = value; }
        /// <summary>
        /// Cast by number from the API step type, as with the other enums in this file.
        /// </summary>
        public SequenceStepType StepType  => (SequenceStepType)Instance.StepType;
        /// <summary>
        /// Delete below does not check this flag itself, so any refusal to delete is up to the API
        /// object.
        /// </summary>
        public Boolean         CanDelete => Instance.CanDelete;
        /// <summary>
        /// Read on each access rather than stored, so it follows any reordering done on the API
        /// side.
        /// </summary>
        public Int32           StepIndex => Instance.StepIndex;
        
        /// <summary>
        /// After Delete the wrapper still holds the same API object, and what later member calls do
        /// on it is up to the API.
        /// </summary>
        public void    Delete          () => Instance.Delete();
        /// <summary>
        /// Returns the API's result flag unchanged.
        /// </summary>
        public Boolean CopyToClipboard () => Instance.CopyToClipboard ();
        /// <summary>
        /// The target index is forwarded as given; range handling is up to the API.
        /// </summary>
        public void    MoveTo          (Int32 index) => Instance.MoveTo (index);
    }    



    /// <seealso cref="DalleVex.API.ISequenceStepCheckedState" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStepCheckedState
    {
        /// <summary>
        /// Stores the API checked-state object. It is produced by GetCheckedState on the step
        /// collections and consumed by their ApplyCheckedState.
        /// </summary>
        internal SequenceStepCheckedState (DalleVex.API.ISequenceStepCheckedState instance) => Instance = instance;       
        internal DalleVex.API.ISequenceStepCheckedState Instance { get; }


        /// <summary>
        /// Checked state can be read or written by step name or by step index. The overload is
        /// chosen at compile time from the argument type, so an Int32 argument selects the index
        /// form.
        /// </summary>
        public Boolean GetCheckedState (String stepName      ) => Instance.GetCheckedState (stepName);
        /// <summary>
        /// Writes the flag into the API checked-state object by step name. The Int32 overload below
        /// does the same by step index.
        /// </summary>
        public void    SetCheckedState (String stepName, Boolean checkedState) => Instance.SetCheckedState (stepName, checkedState);
        public Boolean GetCheckedState (Int32  stepIndex     ) => Instance.GetCheckedState (stepIndex);
        public void    SetCheckedState (Int32  stepIndex, Boolean checkedState) => Instance.SetCheckedState (stepIndex , checkedState);
    }                

    /// <summary>
    /// A collection of individual sequencer step items.
    /// </summary>
    /// <seealso cref="DalleVex.API.ISequenceStepCollection" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStepCollection : System.Collections.IEnumerable
    {
        /// <summary>
        /// Stores the API step collection. Members that are not declared on ISequenceStepCollection
        /// itself are reached by casting it further down.
        /// </summary>
        internal SequenceStepCollection(DalleVex.API.ISequenceStepCollection instance) => Instance = instance;
        internal DalleVex.API.ISequenceStepCollection Instance { get; }

        /// <summary>
        /// Each typed step property in this block reads the matching typed collection from the API
        /// object and wraps it in a new wrapper on every read, so two reads give separate wrappers
        /// over whatever the API returns each time.
        /// </summary>
        public InputStepCollection                         InputSteps                         => new InputStepCollection        (Instance.InputSteps                         );
        public MeasurementStepCollection                   MeasurementSteps                   => new MeasurementStepCollection  (Instance.MeasurementSteps                   );
        public AppendedMeasurementStepCollection           AppendedMeasurementSteps           => new AppendedMeasurementStepCollection (Instance.AppendedMeasurementSteps           );
        public EnableGeneratorStepCollection               EnableGeneratorSteps               => new EnableGeneratorStepCollection (Instance.EnableGeneratorSteps               );
        public ConnectBluetoothDeviceStepCollection        ConnectBluetoothDeviceSteps        => new ConnectBluetoothDeviceStepCollection (Instance.ConnectBluetoothDeviceSteps    );
        public DisconnectBluetoothDeviceStepCollection     DisconnectBluetoothDeviceSteps     => new DisconnectBluetoothDeviceStepCollection (Instance.DisconnectBluetoothDeviceSteps);
        public A2dpSourceStepCollection                    A2dpSourceSteps                    => new A2dpSourceStepCollection (Instance.A2dpSourceSteps                );
        public HfpAudioGatewayStepCollection               HfpAudioGatewaySteps               => new HfpAudioGatewayStepCollection (Instance.HfpAudioGatewaySteps              );
        public HspAudioGatewayStepCollection               HspAudioGatewaySteps               => new HspAudioGatewayStepCollection (Instance.HspAudioGatewaySteps              );
        public A2dpSinkStepCollection                      A2dpSinkSteps                      => new A2dpSinkStepCollection (Instance.A2dpSinkSteps                   );
        public HfpHandsFreeStepCollection                  HfpHandsFreeSteps                  => new HfpHandsFreeStepCollection (Instance.HfpHandsFreeSteps                 );
        public HfpHandsFreeCommandStepCollection           HfpHandsFreeCommandSteps           => new HfpHandsFreeCommandStepCollection (Instance.HfpHandsFreeCommandSteps          );
        public HspHeadsetStepCollection                    HspHeadsetSteps                    => new HspHeadsetStepCollection (Instance.HspHeadsetSteps                 );
        public HspHeadsetATCommandStepCollection           HspHeadsetATCommandSteps           => new HspHeadsetATCommandStepCollection (Instance.HspHeadsetATCommandSteps          );
        public HfpAudioGatewayATCommandStepCollection      HfpAudioGatewayATCommandSteps      => new HfpAudioGatewayATCommandStepCollection (Instance.HfpAudioGatewayATCommandSteps     );
        public HspAudioGatewayATCommandStepCollection      HspAudioGatewayATCommandSteps      => new HspAudioGatewayATCommandStepCollection (Instance.HspAudioGatewayATCommandSteps     );
        /// <summary>
        /// Export and import of result data follow the same wrap-on-read pattern as every other
        /// typed step collection here.
        /// </summary>
        public ExportResultDataStepCollection              ExportResultDataSteps              => new ExportResultDataStepCollection (Instance.ExportResultDataSteps             );
        public ImportResultDataStepCollection              ImportResultDataSteps              => new ImportResultDataStepCollection (Instance.ImportResultDataSteps             );
        public SendPdmControlCodesStepCollection           SendPdmControlCodesSteps           => new SendPdmControlCodesStepCollection (Instance.SendPdmControlCodesSteps          );
        public SendPdmControlCodeIndefinitelyStepCollection SendPdmControlCodeIndefinitelySteps => new SendPdmControlCodeIndefinitelyStepCollection (Instance.SendPdmControlCodeIndefinitelySteps);
        public StopSendingPdmControlCodeStepCollection     StopSendingPdmControlCodeSteps     => new StopSendingPdmControlCodeStepCollection (Instance.StopSendingPdmControlCodeSteps);
        public SetSwitcherConfigurationStepCollection      SetSwitcherConfigurationSteps      => new SetSwitcherConfigurationStepCollection (Instance.SetSwitcherConfigurationSteps     );
        public EnableWidebandSpeechStepCollection          EnableWidebandSpeechSteps          => new EnableWidebandSpeechStepCollection (Instance.EnableWidebandSpeechSteps         );
        public RefreshDefinedResultsStepCollection         RefreshDefinedResultsSteps         => new RefreshDefinedResultsStepCollection (Instance.RefreshDefinedResultsSteps        );
        public SendHdmiCecMessageStepCollection            SendHdmiCecMessageSteps            => new SendHdmiCecMessageStepCollection (Instance.SendHdmiCecMessageSteps           );
        public ImportOutputEqCurveStepCollection           ImportOutputEqCurveSteps           => new ImportOutputEqCurveStepCollection (Instance.ImportOutputEqCurveSteps          );
        public SetVddOutputStepCollection                  SetVddOutputSteps                  => new SetVddOutputStepCollection (Instance.SetVddOutputSteps                 );
        public ImportAmplifierCorrectionCurveStepCollection ImportAmplifierCorrectionCurveSteps => new ImportAmplifierCorrectionCurveStepCollection (Instance.ImportAmplifierCorrectionCurveSteps);
        public SetDcxControlOutputStepCollection           SetDcxControlOutputSteps           => new SetDcxControlOutputStepCollection (Instance.SetDcxControlOutputSteps          );
        public SetDcxDcvOutputStepCollection               SetDcxDcvOutputSteps               => new SetDcxDcvOutputStepCollection (Instance.SetDcxDcvOutputSteps              );
        public UserEvaluationOfResultStepCollection        UserEvaluationOfResultSteps        => new UserEvaluationOfResultStepCollection (Instance.UserEvaluationOfResultSteps       );
        public DigitalSyncDelayStepCollection              DigitalSyncDelaySteps              => new DigitalSyncDelayStepCollection (Instance.DigitalSyncDelaySteps             );
        public StartAnalogSineWaveGeneratorStepCollection  StartAnalogSineWaveGeneratorSteps  => new StartAnalogSineWaveGeneratorStepCollection (Instance.StartAnalogSineWaveGeneratorSteps );
        public StopAnalogSineWaveGeneratorStepCollection   StopAnalogSineWaveGeneratorSteps   => new StopAnalogSineWaveGeneratorStepCollection (Instance.StopAnalogSineWaveGeneratorSteps  );
        public MakeResultVisibleStepCollection             MakeResultVisibleSteps             => new MakeResultVisibleStepCollection (Instance.MakeResultVisibleSteps            );
        public ImportLimitsDataStepCollection              ImportLimitsDataSteps              => new ImportLimitsDataStepCollection (Instance.ImportLimitsDataSteps             );
        public SetTransducerInputStepCollection            SetTransducerInputSteps            => new SetTransducerInputStepCollection (Instance.SetTransducerInputSteps           );
        public SetTransducerOutputStepCollection           SetTransducerOutputSteps           => new SetTransducerOutputStepCollection (Instance.SetTransducerOutputSteps          );
        public CalibrateFromTedsStepCollection             CalibrateFromTedsSteps             => new CalibrateFromTedsStepCollection (Instance.CalibrateFromTedsSteps            );
        public CalibrateFromTedsAcousticStepCollection     CalibrateFromTedsAcousticSteps     => new CalibrateFromTedsAcousticStepCollection (Instance.CalibrateFromTedsAcousticSteps    );
        public SetBluetoothTransmitPowerStepCollection     SetBluetoothTransmitPowerSteps     => new SetBluetoothTransmitPowerStepCollection (Instance.SetBluetoothTransmitPowerSteps    );
        public AvrcpSetAbsoluteVolumeStepCollection        AvrcpSetAbsoluteVolumeSteps        => new AvrcpSetAbsoluteVolumeStepCollection (Instance.AvrcpSetAbsoluteVolumeSteps      );
        public SetDeviceDelayStepCollection                SetDeviceDelaySteps                => new SetDeviceDelayStepCollection (Instance.SetDeviceDelaySteps               );
        public ClearVariableValueStepCollection            ClearVariableValueSteps            => new ClearVariableValueStepCollection (Instance.ClearVariableValueSteps           );
        public EnableVBiasStepCollection                   EnableVBiasSteps                   => new EnableVBiasStepCollection (Instance.EnableVBiasSteps                  );
        public SelectInputEqCurveStepCollection            SelectInputEqCurveSteps            => new SelectInputEqCurveStepCollection (Instance.SelectInputEqCurveSteps           );
        public ImportGeneratorEqCurveStepCollection        ImportGeneratorEqCurveSteps        => new ImportGeneratorEqCurveStepCollection (Instance.ImportGeneratorEqCurveSteps       );
        public SaveGeneratorWaveformStepCollection         SaveGeneratorWaveformSteps         => new SaveGeneratorWaveformStepCollection (Instance.SaveGeneratorWaveformSteps        );
        public SetPowerAmpOutputStepCollection             SetPowerAmpOutputSteps             => new SetPowerAmpOutputStepCollection (Instance.SetPowerAmpOutputSteps            );
        public SetHeadphoneAmpOutputStepCollection         SetHeadphoneAmpOutputSteps         => new SetHeadphoneAmpOutputStepCollection (Instance.SetHeadphoneAmpOutputSteps        );
        public ExportWavFileStepCollection                 ExportWavFileSteps                 => new ExportWavFileStepCollection (Instance.ExportWavFileSteps                );
        /// <summary>
        /// Last of the typed collections taken directly from ISequenceStepCollection; the ones
        /// below come through the base interface.
        /// </summary>
        public ClearBluetoothDeviceListStepCollection      ClearBluetoothDeviceListSteps      => new ClearBluetoothDeviceListStepCollection (Instance.ClearBluetoothDeviceListSteps     );

        /// <summary>
        /// Count, the indexer and all members below reach the API object by casting Instance to
        /// ISequenceStepCollectionBase on every call. If the object did not implement that
        /// interface, the cast would throw InvalidCastException at that point.
        /// </summary>
        public Int32               Count       => ((DalleVex.API.ISequenceStepCollectionBase) Instance).Count;
        /// <summary>
        /// Position lookup through the base interface; each read builds a new SequenceStep wrapper.
        /// </summary>
        public SequenceStep        this[Int32 index]    => new SequenceStep (((DalleVex.API.ISequenceStepCollectionBase) Instance)[ index ]                  );
        /// <summary>
        /// These six typed collections come from the base interface, the same set that
        /// SequenceStepCollectionBase exposes.
        /// </summary>
        public PromptStepCollection         PromptSteps         => new PromptStepCollection        (((DalleVex.API.ISequenceStepCollectionBase) Instance).PromptSteps        );
        public ProgramStepCollection        ProgramSteps        => new ProgramStepCollection       (((DalleVex.API.ISequenceStepCollectionBase) Instance).ProgramSteps       );
        public DelayStepCollection          DelaySteps          => new DelayStepCollection         (((DalleVex.API.ISequenceStepCollectionBase) Instance).DelaySteps         );
        public SetAuxControlOutputStepCollection  SetAuxControlOutputSteps   => new SetAuxControlOutputStepCollection (((DalleVex.API.ISequenceStepCollectionBase) Instance).SetAuxControlOutputSteps);
        public SetWindowsOutputDeviceVolumeStepCollection      SetWindowsOutputDeviceVolumeSteps    => new SetWindowsOutputDeviceVolumeStepCollection (((DalleVex.API.ISequenceStepCollectionBase) Instance).SetWindowsOutputDeviceVolumeSteps);
        public SetWindowsInputDeviceVolumeStepCollection      SetWindowsInputDeviceVolumeSteps    => new SetWindowsInputDeviceVolumeStepCollection (((DalleVex.API.ISequenceStepCollectionBase) Instance).SetWindowsInputDeviceVolumeSteps);

        

        /// <summary>
        /// Pairs with ApplyCheckedState: the wrapper returned here offers per-step get and set by
        /// name or index, and its Instance is what ApplyCheckedState passes back to the API.
        /// </summary>
        public SequenceStepCheckedState GetCheckedState () => new SequenceStepCheckedState (((DalleVex.API.ISequenceStepCollectionBase) Instance).GetCheckedState () );
        /// <summary>
        /// Unwraps the argument to its API object before the call, so a null argument throws
        /// NullReferenceException here before the API is reached.
        /// </summary>
        public void       ApplyCheckedState          (SequenceStepCheckedState checkedState) => ((DalleVex.API.ISequenceStepCollectionBase) Instance).ApplyCheckedState (checkedState.Instance );
        /// <summary>
        /// The insert position is forwarded unchanged, and range handling is up to the API.
        /// </summary>
        public void       PasteStepsFromClipboard    (Int32 insertIndex) => ((DalleVex.API.ISequenceStepCollectionBase) Instance).PasteStepsFromClipboard (insertIndex);
        /// <summary>
        /// Takes no arguments; which steps count as checked is decided on the API side.
        /// </summary>
        public void       CopyCheckedStepsToClipboard() => ((DalleVex.API.ISequenceStepCollectionBase) Instance).CopyCheckedStepsToClipboard ();
        /// <summary>
        /// The step type is cast by number to the API enum before the check.
        /// </summary>
        public Boolean    CanAddStep                 (SequenceStepType stepType) => ((DalleVex.API.ISequenceStepCollectionBase) Instance).CanAddStep ((DalleVex.API.SequenceStepType)stepType);

        /// <summary>
        /// Enumeration yields SequenceStep wrappers, as the indexer returns.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }    
    /// <summary>
    /// Same forwarding as the base members of SequenceStepCollection, but typed directly on
    /// ISequenceStepCollectionBase, so no cast is needed and only the six base typed collections
    /// are offered.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceStepCollectionBase : System.Collections.IEnumerable
    {
        internal DalleVex.API.ISequenceStepCollectionBase Instance { get; }
        /// <summary>
        /// Keeps the base API collection that all members below use directly.
        /// </summary>
        internal SequenceStepCollectionBase(DalleVex.API.ISequenceStepCollectionBase instance) => Instance = instance;


        /// <summary>
        /// Read live on each access, as in the other collections.
        /// </summary>
        public Int32               Count       => Instance.Count;
        public SequenceStep         this[Int32 index]     => new SequenceStep (Instance[ index ]  );
        public PromptStepCollection         PromptSteps         => new PromptStepCollection        (Instance.PromptSteps        );
        public ProgramStepCollection        ProgramSteps        => new ProgramStepCollection       (Instance.ProgramSteps       );
        public DelayStepCollection          DelaySteps          => new DelayStepCollection         (Instance.DelaySteps         );
        public SetAuxControlOutputStepCollection  SetAuxControlOutputSteps   => new SetAuxControlOutputStepCollection (Instance.SetAuxControlOutputSteps);
        public SetWindowsOutputDeviceVolumeStepCollection      SetWindowsOutputDeviceVolumeSteps    => new SetWindowsOutputDeviceVolumeStepCollection (Instance.SetWindowsOutputDeviceVolumeSteps);
        public SetWindowsInputDeviceVolumeStepCollection      SetWindowsInputDeviceVolumeSteps    => new SetWindowsInputDeviceVolumeStepCollection (Instance.SetWindowsInputDeviceVolumeSteps);

        

        /// <summary>
        /// Wraps the API's checked state, which ApplyCheckedState below takes back through the
        /// wrapper's Instance.
        /// </summary>
        public SequenceStepCheckedState GetCheckedState () => new SequenceStepCheckedState (Instance.GetCheckedState () );
        /// <summary>
        /// A null argument throws NullReferenceException when its Instance is read, before the API
        /// is called.
        /// </summary>
        public void       ApplyCheckedState          (SequenceStepCheckedState checkedState) => Instance.ApplyCheckedState (checkedState.Instance );
        public void       PasteStepsFromClipboard    (Int32 insertIndex) => Instance.PasteStepsFromClipboard (insertIndex);
        public void       CopyCheckedStepsToClipboard() => Instance.CopyCheckedStepsToClipboard ();
        public Boolean    CanAddStep                 (SequenceStepType stepType) => Instance.CanAddStep ((DalleVex.API.SequenceStepType)stepType);

        /// <summary>
        /// Walks the indexer from 0 while i is below Count, reading Count again on every pass.
        /// Iteration is lazy, so nothing is fetched until the first MoveNext; with Count 3 it
        /// yields this[0], this[1] and this[2] as SequenceStep wrappers.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }    


    /// <summary>
    /// A variable exposed by the sequencer.
    /// </summary>
    /// <seealso cref="DalleVex.API.ISequenceVariable" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceVariable
    {
        internal DalleVex.API.ISequenceVariable Instance { get; }
        /// <summary>
        /// Keeps the API variable for the forwarding members below.
        /// </summary>
        internal SequenceVariable(DalleVex.API.ISequenceVariable instance) => Instance = instance;

        /// <summary>
        /// Read-only here; only Enabled can be changed through this wrapper.
        /// </summary>
        public String Name    => Instance.Name;
        /// <summary>
        /// The setter writes the flag straight to the API variable.
        /// </summary>
        public Boolean Enabled { get => Instance.Enabled; set => Instance.Enabled = value; }
        /// <summary>
        /// Returned as the string the API provides, with no conversion.
        /// </summary>
        public String Value   => Instance.Value;       
    }                

    /// <seealso cref="DalleVex.API.ISequenceVariablesCollection" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SequenceVariablesCollection : System.Collections.IEnumerable
    {
        internal DalleVex.API.ISequenceVariablesCollection Instance { get; }
        /// <summary>
        /// Keeps the API collection that both indexers read from.
        /// </summary>
        internal SequenceVariablesCollection (DalleVex.API.ISequenceVariablesCollection instance) => Instance = instance;

        /// <summary>
        /// Read live on each access, and again on each pass of the enumerator.
        /// </summary>
        public Int32 Count => Instance.Count;
        /// <summary>
        /// Lookup by position or by name, with the argument type choosing the overload; enumeration
        /// uses only the position form.
        /// </summary>
        public SequenceVariable this[Int32  index] => new SequenceVariable (Instance [index]);
        public SequenceVariable this[String index] => new SequenceVariable (Instance [index]);

        /// <summary>
        /// Enumeration yields SequenceVariable wrappers, as the indexers do.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }  


    /// <summary>
    /// The general settings associated with a serial digital receiver hardware resource.
    /// </summary>
    /// <seealso cref="ISerialDigitalReceiverSettings" />
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SerialDigitalReceiverSettings
    {
        internal DalleVex.API.ISerialDigitalReceiverSettings Instance { get; }
        /// <summary>
        /// Keeps the API receiver settings that every property and method below forwards to.
        /// </summary>
        internal SerialDigitalReceiverSettings(DalleVex.API.ISerialDigitalReceiverSettings instance) => Instance = instance;


        /// <summary>
        /// Writable name, forwarded to the API object with no checks here.
        /// </summary>
        public String               Name { get => Instance.Name; set => Instance.Name = value; }



        /// <summary>
        /// Enum properties in this block convert both ways by numeric cast: reads cast the API
        /// value to the wrapper enum and writes cast it back. A value therefore survives a round
        /// trip unchanged, even when no named member matches it.
        /// </summary>
        public SerialChannels   Channels                { get => (SerialChannels)Instance.Channels                ; set => Instance.Channels                       = (DalleVex.API.SerialChannels)value; }
        public Boolean          SingleDataLine          { get => Instance.SingleDataLine          ; set => Instance.SingleDataLine                 = value; }
        public SerialFormat     Format                  { get => (SerialFormat)Instance.Format                  ; set => Instance.Format                         = (DalleVex.API.SerialFormat)value; }
        public SerialCustomDataJustification        DataJustification       { get => (SerialCustomDataJustification)Instance.DataJustification       ; set => Instance.DataJustification              = (DalleVex.API.SerialCustomDataJustification)value; }
        /// <summary>
        /// Integer widths, multipliers and depths are forwarded as given with no range check here,
        /// so their limits are whatever the API object enforces.
        /// </summary>
        public Int32            WordWidth               { get => Instance.WordWidth               ; set => Instance.WordWidth                      = value; }
        /// <summary>
        /// SampleRate and MasterClockRate are get-only and return a new DoubleSetting wrapper on
        /// each read, so the property itself cannot be assigned and only the returned wrapper is
        /// available.
        /// </summary>
        public DoubleSetting    SampleRate              => new DoubleSetting (Instance.SampleRate )                                              ; 
        public Int32            MasterClockMultiplier   { get => Instance.MasterClockMultiplier   ; set => Instance.MasterClockMultiplier         = value; }
        /// <summary>
        /// The enum is named the same as the property, so inside the getter the cast target
        /// resolves to the type and the setter's cast names the API enum explicitly.
        /// </summary>
        public MasterClockSource MasterClockSource       { get => (MasterClockSource)Instance.MasterClockSource       ; set => Instance.MasterClockSource              = (DalleVex.API.MasterClockSource)value; }
        public DoubleSetting    MasterClockRate         => new DoubleSetting (Instance.MasterClockRate)                                             ; 
        public Boolean          MasterClockOff          { get => Instance.MasterClockOff          ; set => Instance.MasterClockOff                 = value; }
        public Boolean          InvertMasterClock       { get => Instance.InvertMasterClock       ; set => Instance.InvertMasterClock              = value; }
        public ClockDirection   BitFrameClockDirection  { get => (ClockDirection)Instance.BitFrameClockDirection  ; set => Instance.BitFrameClockDirection         = (DalleVex.API.ClockDirection)value; }
        public EdgeSync         BitClkSendEdgeSync      { get => (EdgeSync)Instance.BitClkSendEdgeSync      ; set => Instance.BitClkSendEdgeSync             = (DalleVex.API.EdgeSync)value; }
        public EdgeSync         BitClkReceiveEdgeSync   { get => (EdgeSync)Instance.BitClkReceiveEdgeSync   ; set => Instance.BitClkReceiveEdgeSync          = (DalleVex.API.EdgeSync)value; }
        public Boolean          EnableOutputs           { get => Instance.EnableOutputs           ; set => Instance.EnableOutputs                  = value; }
        public SerialLogicLevel LogicLevel              { get => (SerialLogicLevel)Instance.LogicLevel              ; set => Instance.LogicLevel                     = (DalleVex.API.SerialLogicLevel)value; }
        public Boolean          MsbFirst                { get => Instance.MsbFirst                ; set => Instance.MsbFirst                       = value; }
        public SerialDataLine   SelectedDataLine        { get => (SerialDataLine)Instance.SelectedDataLine        ; set => Instance.SelectedDataLine               = (DalleVex.API.SerialDataLine)value; }
        public Boolean          FrameClockInvert        { get => Instance.FrameClockInvert        ; set => Instance.FrameClockInvert               = value; }
        public FrameClockPulseWidth FrameClockPulseWidth    { get => (FrameClockPulseWidth)Instance.FrameClockPulseWidth    ; set => Instance.FrameClockPulseWidth           = (DalleVex.API.FrameClockPulseWidth)value; }
        public Boolean          FrameClockLeftOneBit    { get => Instance.FrameClockLeftOneBit    ; set => Instance.FrameClockLeftOneBit           = value; }
        public MeasureJitterInputSignal MeasureInputSignalType  { get => (MeasureJitterInputSignal)Instance.MeasureInputSignalType  ; set => Instance.MeasureInputSignalType         = (DalleVex.API.MeasureJitterInputSignal)value; }
        public Int32            BitDepth                { get => Instance.BitDepth                ; set => Instance.BitDepth                       = value; }



        /// <summary>
        /// Open and Save pass the file name straight through; file handling and any errors belong
        /// to the API object.
        /// </summary>
        public void Open (String fileName        ) => Instance.Open (fileName   );
        public void Save (String fileName        ) => Instance.Save (fileName   );
        /// <summary>
        /// ScaleFreqBy and FixedInputSampleRate come from ICommonDigitalInputSettings, reached by
        /// casting Instance on every get and set. The cast throws InvalidCastException if the
        /// object does not implement that interface.
        /// </summary>
        public InputFrequencyScalingType   ScaleFreqBy         { get => (InputFrequencyScalingType)((DalleVex.API.ICommonDigitalInputSettings) Instance).ScaleFreqBy         ; set => ((DalleVex.API.ICommonDigitalInputSettings) Instance).ScaleFreqBy         = (DalleVex.API.InputFrequencyScalingType)value; }
        /// <summary>
        /// A plain Double rather than a DoubleSetting wrapper like SampleRate, so it can be
        /// assigned directly and is written through on each set.
        /// </summary>
        public Double FixedInputSampleRate { get => ((DalleVex.API.ICommonDigitalInputSettings) Instance).FixedInputSampleRate ; set => ((DalleVex.API.ICommonDigitalInputSettings) Instance).FixedInputSampleRate = value; }

    }
}
