/*
 * Wraps internal automation interfaces in sealed public classes, so callers use concrete types
 * while each call is forwarded to one held interface reference. Each wrapper stores a readonly
 * Instance that its internal constructor sets. Its members either pass values straight through, or
 * cast Instance to another interface (sequence step, window, graph, file settings) and forward
 * there, so the underlying object must implement every interface its wrapper casts to. Properties,
 * indexers and Add methods that return another wrapper build a new one on every call. The
 * collection wrappers enumerate lazily, re-reading Count on each pass and fetching items by index.
 */
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Holds nothing but the interface reference. Its one property turns the sample-rate settling
    /// parameters into a SettlingParameters wrapper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SampleRateSettlingParametersCollection
    {
        /// <summary>
        /// Assigned once in the constructor and never changed. A null passed in is not rejected; it
        /// fails only when a member is first used, with a NullReferenceException.
        /// </summary>
        internal readonly ISampleRateSettlingParametersCollection Instance;
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the wrapper;
        /// public callers cannot wrap an interface themselves.
        /// </summary>
        internal SampleRateSettlingParametersCollection(ISampleRateSettlingParametersCollection instance)
        {
            Instance = instance;
        }
        
        public SettlingParameters SampleRate
        {
            get
            {
                // Allocates a new SettlingParameters on every read, so two reads give two distinct
                // wrapper objects. Keep the returned object if it is used repeatedly.
                return new SettlingParameters(Instance.SampleRate);
            }
        }
    }
    
    /// <summary>
    /// Save-to-file settings for an acquisition. The first two properties forward to
    /// ISaveAcquisitionToFileSettings. The remaining four cast Instance to
    /// ISaveDataToWavFileSettings, matching the members of SaveDataToWavFileSettings further down.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SaveAcquisitionToFileSettings
    {
        internal readonly ISaveAcquisitionToFileSettings Instance;
        internal SaveAcquisitionToFileSettings(ISaveAcquisitionToFileSettings instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Forwards the on/off flag directly. Nothing here ties it to the file name or folder
        /// properties; each setter is an independent call.
        /// </summary>
        public bool SaveAcquisitionToFile
        {
            get
            {
                return Instance.SaveAcquisitionToFile;
            }
            set
            {
                Instance.SaveAcquisitionToFile = value;
            }
        }
        
        public RecordedAudioType SavedAcquisitionAudioType
        {
            get
            {
                return Instance.SavedAcquisitionAudioType;
            }
            set
            {
                Instance.SavedAcquisitionAudioType = value;
            }
        }
        
        public bool ReplaceSavedFile
        {
            get
            {
                // The cast is checked at run time on every get and set. If the underlying object
                // does not implement ISaveDataToWavFileSettings, an InvalidCastException is thrown
                // here rather than when the wrapper is built.
                return ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).ReplaceSavedFile = value;
            }
        }
        
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                // The bit depth uses SavedAcquisitionBitDepthType, the same enum as in
                // SaveDataToWavFileSettings, so values can be copied between the two wrappers
                // directly.
                return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionBitDepth = value;
            }
        }
        
        public string SavedAcquisitionFolderName
        {
            get
            {
                // Folder and file name strings are forwarded unchanged. The wrapper does no
                // trimming, null check or path combining; any such handling belongs to the
                // underlying object.
                return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFolderName = value;
            }
        }
        
        public string SavedAcquisitionFileName
        {
            get
            {
                return ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName;
            }
            set
            {
                ((ISaveDataToWavFileSettings)Instance).SavedAcquisitionFileName = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps ISaveDataToWavFileSettings directly, so no cast is needed. The same four settings are
    /// reachable through SaveAcquisitionToFileSettings by cast, so a change to that interface
    /// affects both wrappers.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SaveDataToWavFileSettings
    {
        internal readonly ISaveDataToWavFileSettings Instance;
        internal SaveDataToWavFileSettings(ISaveDataToWavFileSettings instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// A plain pass-through of the replace flag; the wrapper does not look at existing files.
        /// </summary>
        public bool ReplaceSavedFile
        {
            get
            {
                return Instance.ReplaceSavedFile;
            }
            set
            {
                Instance.ReplaceSavedFile = value;
            }
        }
        
        public SavedAcquisitionBitDepthType SavedAcquisitionBitDepth
        {
            get
            {
                return Instance.SavedAcquisitionBitDepth;
            }
            set
            {
                Instance.SavedAcquisitionBitDepth = value;
            }
        }
        
        public string SavedAcquisitionFolderName
        {
            get
            {
                return Instance.SavedAcquisitionFolderName;
            }
            set
            {
                Instance.SavedAcquisitionFolderName = value;
            }
        }
        
        public string SavedAcquisitionFileName
        {
            get
            {
                return Instance.SavedAcquisitionFileName;
            }
            set
            {
                Instance.SavedAcquisitionFileName = value;
            }
        }
    }
    
    /// <summary>
    /// File-output settings for a generator waveform. It uses its own interface, with different
    /// member names and types from the acquisition settings: AudioType uses FileAudioType, and
    /// BitDepth uses WavExportBitDepth.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SaveGeneratorFileSettings
    {
        internal readonly ISaveGeneratorFileSettings Instance;
        internal SaveGeneratorFileSettings(ISaveGeneratorFileSettings instance)
        {
            Instance = instance;
        }
        
        public bool ReplaceSavedFile
        {
            get
            {
                return Instance.ReplaceSavedFile;
            }
            set
            {
                Instance.ReplaceSavedFile = value;
            }
        }
        
        public FileAudioType AudioType
        {
            get
            {
                return Instance.AudioType;
            }
            set
            {
                Instance.AudioType = value;
            }
        }
        
        /// <summary>
        /// WavExportBitDepth is a different enum from SavedAcquisitionBitDepthType, so copying a
        /// bit depth between generator and acquisition settings needs an explicit conversion.
        /// </summary>
        public WavExportBitDepth BitDepth
        {
            get
            {
                return Instance.BitDepth;
            }
            set
            {
                Instance.BitDepth = value;
            }
        }
        
        /// <summary>
        /// FolderName and FileName are forwarded as given, without validation or path joining.
        /// </summary>
        public string FolderName
        {
            get
            {
                return Instance.FolderName;
            }
            set
            {
                Instance.FolderName = value;
            }
        }
        
        public string FileName
        {
            get
            {
                return Instance.FileName;
            }
            set
            {
                Instance.FileName = value;
            }
        }
    }
    
    /// <summary>
    /// A sequence step that saves generator waveforms. Enabled and WaveformSettings forward to
    /// ISaveGeneratorWaveformStep. The shared step members (Name, StepType, CanDelete, StepIndex,
    /// Delete, CopyToClipboard, MoveTo) cast to ISequenceStep; every step wrapper in this file
    /// repeats the same pattern.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SaveGeneratorWaveformStep
    {
        internal readonly ISaveGeneratorWaveformStep Instance;
        internal SaveGeneratorWaveformStep(ISaveGeneratorWaveformStep instance)
        {
            Instance = instance;
        }
        
        /// <summary>
        /// Toggles the step through the interface. The wrapper keeps no copy, so reads always
        /// reflect the underlying step.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        
        public SaveGeneratorFileSettings WaveformSettings
        {
            get
            {
                // Builds a new SaveGeneratorFileSettings on each read. Setting properties on the
                // returned wrapper writes straight through to the object that
                // Instance.WaveformSettings returned.
                return new SaveGeneratorFileSettings(Instance.WaveformSettings);
            }
        }
        
        public string Name
        {
            get
            {
                // Casts to ISequenceStep on every access. The step object must implement that
                // interface as well as ISaveGeneratorWaveformStep.
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        
        /// <summary>
        /// StepType, CanDelete and StepIndex have no setters; moving a step goes through MoveTo
        /// instead.
        /// </summary>
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        
        /// <summary>
        /// Forwards the deletion through ISequenceStep. The wrapper still holds its Instance
        /// afterwards; what later calls on it do is up to the underlying object.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        
        /// <summary>
        /// Returns the interface's bool unchanged; the wrapper does nothing extra when the result
        /// is false.
        /// </summary>
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        
        /// <summary>
        /// The target index is forwarded without a range check, so the underlying step alone
        /// decides how it handles bounds.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
    
    /// <summary>
    /// A read-only view over waveform-save steps: Count, an indexer and enumeration, with no Add.
    /// New steps of this type cannot be created through this wrapper.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SaveGeneratorWaveformStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISaveGeneratorWaveformStepCollection Instance;
        internal SaveGeneratorWaveformStepCollection(ISaveGeneratorWaveformStepCollection instance)
        {
            Instance = instance;
        }
        
        public int Count
        {
            get
            {
                // Reads the live count from Instance on each call; nothing is cached.
                return Instance.Count;
            }
        }
        
        public SaveGeneratorWaveformStep this[int index]
        {
            get
            {
                // Builds a fresh step wrapper for each index read. Index validation, and any
                // exception for a bad index, come from Instance's indexer.
                return new SaveGeneratorWaveformStep(Instance[index]);
            }
        }
        
        /// <summary>
        /// Enumeration yields SaveGeneratorWaveformStep wrappers, the same as the indexer.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Count is read again on every pass, and items are fetched only as the caller
            // advances, so changes between MoveNext calls are seen. Example: with Count 3,
            // deleting the item at index 0 during the first pass drops Count to 2. If the
            // underlying collection shifts later items down, the next pass yields the item that
            // was at index 2, and the former index 1 is never visited.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    /// <summary>
    /// Scope settings for a single input. Scope comes back as a graph wrapper, Residual, Cycles and
    /// InterpolationOn forward directly, and Input is read by casting to IPerInputSignalMonitor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ScopeSignalMonitorSettings
    {
        internal readonly IScopeSignalMonitorSettings Instance;
        internal ScopeSignalMonitorSettings(IScopeSignalMonitorSettings instance)
        {
            Instance = instance;
        }
        
        public BaseXYGraph Scope
        {
            get
            {
                // A new BaseXYGraph wrapper is built on each read around the interface's Scope
                // object.
                return new BaseXYGraph(Instance.Scope);
            }
        }
        
        public ResidualDisplay Residual
        {
            get
            {
                return Instance.Residual;
            }
            set
            {
                Instance.Residual = value;
            }
        }
        
        /// <summary>
        /// The cycle count passes through as an int without clamping, so zero or negative values
        /// reach the underlying settings unchanged.
        /// </summary>
        public int Cycles
        {
            get
            {
                return Instance.Cycles;
            }
            set
            {
                Instance.Cycles = value;
            }
        }
        
        public bool InterpolationOn
        {
            get
            {
                return Instance.InterpolationOn;
            }
            set
            {
                Instance.InterpolationOn = value;
            }
        }
        
        public TelviRixInputSelection Input
        {
            get
            {
                // No setter is exposed. A caller picks the input by calling
                // ScopeSignalMonitorWindow.Settings(input), not by changing it here.
                return ((IPerInputSignalMonitor)Instance).Input;
            }
        }
    }
    
    /// <summary>
    /// Scope monitor window. Settings(input) returns per-input settings. The other members cast the
    /// window object to ISignalMonitorWindow (visibility, name, Show), IDockableWindow (undocked
    /// geometry, minimize, maximize, restore), IDockableWindowBase (docking), and
    /// IScopeSignalMonitorSettings plus IPerInputSignalMonitor (a direct set of scope settings and
    /// Input).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ScopeSignalMonitorWindow
    {
        internal readonly IScopeSignalMonitorWindow Instance;
        internal ScopeSignalMonitorWindow(IScopeSignalMonitorWindow instance)
        {
            Instance = instance;
        }
        
        public ScopeSignalMonitorSettings Settings(TelviRixInputSelection input)
        {
            // Wraps whatever Instance.Settings(input) returns in a new ScopeSignalMonitorSettings.
            // The input value is passed on unchecked.
            return new ScopeSignalMonitorSettings(Instance.Settings(input));
        }

        public bool IsVisible
        {
            get
            {
                // IsVisible and Name are read-only here; Show is the only way this wrapper changes
                // visibility.
                return ((ISignalMonitorWindow)Instance).IsVisible;
            }
        }

        public string Name
        {
            get
            {
                return ((ISignalMonitorWindow)Instance).Name;
            }
        }

        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }

        /// <summary>
        /// The undocked width, height, left and top are separate int setters forwarded without
        /// clamping. Setting several of them means several independent calls, in whatever order the
        /// caller uses.
        /// </summary>
        public int UndockedWidth
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedWidth;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedWidth = value;
            }
        }

        public int UndockedHeight
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedHeight;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedHeight = value;
            }
        }

        public int UndockedLeft
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedLeft;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedLeft = value;
            }
        }

        public int UndockedTop
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedTop;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedTop = value;
            }
        }

        /// <summary>
        /// Minimize, Maximize and Restore forward to IDockableWindow, while Dock and Undock go to
        /// IDockableWindowBase. The window must implement both interfaces.
        /// </summary>
        public void Minimize()
        {
            ((IDockableWindow)Instance).Minimize();
        }

        public void Maximize()
        {
            ((IDockableWindow)Instance).Maximize();
        }

        public void Restore()
        {
            ((IDockableWindow)Instance).Restore();
        }

        public bool IsDocked
        {
            get
            {
                // The docked state comes only from the underlying window; the wrapper does not
                // track Dock or Undock calls.
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }

        /// <summary>
        /// These scope settings come from casting the window itself to IScopeSignalMonitorSettings,
        /// not from Settings(input). If the window does not implement that interface, every member
        /// from here down to InterpolationOn throws InvalidCastException.
        /// </summary>
        public BaseXYGraph Scope
        {
            get
            {
                return new BaseXYGraph(((IScopeSignalMonitorSettings)Instance).Scope);
            }
        }

        public ResidualDisplay Residual
        {
            get
            {
                return ((IScopeSignalMonitorSettings)Instance).Residual;
            }
            set
            {
                ((IScopeSignalMonitorSettings)Instance).Residual = value;
            }
        }

        /// <summary>
        /// Same forwarding as ScopeSignalMonitorSettings.Cycles, but it reaches the window object
        /// instead of a per-input settings object.
        /// </summary>
        public int Cycles
        {
            get
            {
                return ((IScopeSignalMonitorSettings)Instance).Cycles;
            }
            set
            {
                ((IScopeSignalMonitorSettings)Instance).Cycles = value;
            }
        }

        public bool InterpolationOn
        {
            get
            {
                return ((IScopeSignalMonitorSettings)Instance).InterpolationOn;
            }
            set
            {
                ((IScopeSignalMonitorSettings)Instance).InterpolationOn = value;
            }
        }

        public TelviRixInputSelection Input
        {
            get
            {
                // Read from the window through IPerInputSignalMonitor, with no setter.
                return ((IPerInputSignalMonitor)Instance).Input;
            }
        }
    }
    
    /// <summary>
    /// A sequence step for choosing an EQ curve. It exposes Selection, ProjectItemName, Filename,
    /// Invert, Input and Channel, plus two LoadEqFromFile overloads, and forwards the shared
    /// ISequenceStep members by cast. All state lives in the underlying step.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SelectInputEqCurveStep
    {
        internal readonly ISelectInputEqCurveStep Instance;
        internal SelectInputEqCurveStep(ISelectInputEqCurveStep instance)
        {
            Instance = instance;
        }
        
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        
        /// <summary>
        /// Selection, ProjectItemName and Filename are separate setters. The wrapper does not
        /// coordinate them; each assignment goes straight to Instance.
        /// </summary>
        public EqStepSelection Selection
        {
            get
            {
                return Instance.Selection;
            }
            set
            {
                Instance.Selection = value;
            }
        }
        
        public string ProjectItemName
        {
            get
            {
                return Instance.ProjectItemName;
            }
            set
            {
                Instance.ProjectItemName = value;
            }
        }
        
        public string[] EqNames
        {
            get
            {
                // Returns the interface's array reference as is. The wrapper makes no copy and
                // adds no null handling.
                return Instance.EqNames;
            }
        }
        
        public string Filename
        {
            get
            {
                return Instance.Filename;
            }
            set
            {
                Instance.Filename = value;
            }
        }
        
        public bool Invert
        {
            get
            {
                return Instance.Invert;
            }
            set
            {
                Instance.Invert = value;
            }
        }
        
        /// <summary>
        /// Input and Channel are independent setters. The wrapper does not check that the channel
        /// suits the chosen input.
        /// </summary>
        public TelviRixInputSelection Input
        {
            get
            {
                return Instance.Input;
            }
            set
            {
                Instance.Input = value;
            }
        }
        
        public MeasuredInputChannelIndex Channel
        {
            get
            {
                return Instance.Channel;
            }
            set
            {
                Instance.Channel = value;
            }
        }
        
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists)
        {
            // This overload forwards to the interface's three-argument method rather than calling
            // the four-argument one with a default value, so any default for renameIfInverted is
            // decided by the underlying step.
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists);
        }
        
        public void LoadEqFromFile(string fileName, bool invertData, bool replaceIfExists, bool renameIfInverted)
        {
            // Adds renameIfInverted. All three flags are positional bools, so the argument order
            // must match the interface exactly.
            Instance.LoadEqFromFile(fileName, invertData, replaceIfExists, renameIfInverted);
        }

        public string Name
        {
            get
            {
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        
        /// <summary>
        /// Same pass-through as the other steps: the index reaches ISequenceStep unchecked.
        /// </summary>
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
    
    /// <summary>
    /// Collection of EQ-curve steps. Unlike the waveform-save collection it has Add, which creates
    /// a step through Instance and returns it wrapped.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SelectInputEqCurveStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISelectInputEqCurveStepCollection Instance;
        internal SelectInputEqCurveStepCollection(ISelectInputEqCurveStepCollection instance)
        {
            Instance = instance;
        }
        
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        public SelectInputEqCurveStep this[int index]
        {
            get
            {
                // A new wrapper per index read. Two reads of one index are different wrapper
                // objects that share the same underlying step only if Instance returns the same
                // one.
                return new SelectInputEqCurveStep(Instance[index]);
            }
        }
        
        public SelectInputEqCurveStep Add()
        {
            // Instance.Add() creates the item; the wrapper only wraps the result. The caller then
            // configures the new step through the returned object.
            return new SelectInputEqCurveStep(Instance.Add());
        }
        
        public System.Collections.IEnumerator GetEnumerator()
        {
            // A lazy loop like the other collections: Count is re-read on each pass and items are
            // fetched by index on demand.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    /// <summary>
    /// A sequence step that sends an HDMI CEC message. It holds the sender, the follower device
    /// type, the message type, one opcode byte and an operand byte array, plus the shared
    /// ISequenceStep members reached by cast.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SendHdmiCecMessageStep
    {
        internal readonly ISendHdmiCecMessageStep Instance;
        internal SendHdmiCecMessageStep(ISendHdmiCecMessageStep instance)
        {
            Instance = instance;
        }
        
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        
        public CecMessageSendFrom SendFrom
        {
            get
            {
                return Instance.SendFrom;
            }
            set
            {
                Instance.SendFrom = value;
            }
        }
        
        public CecDeviceType MessageFollower
        {
            get
            {
                return Instance.MessageFollower;
            }
            set
            {
                Instance.MessageFollower = value;
            }
        }
        
        public CecMessageSendType MessageType
        {
            get
            {
                return Instance.MessageType;
            }
            set
            {
                Instance.MessageType = value;
            }
        }
        
        public byte MessageOpcode
        {
            get
            {
                // The opcode is a single byte, so by type it is limited to 0 through 255. The
                // wrapper adds no further check.
                return Instance.MessageOpcode;
            }
            set
            {
                Instance.MessageOpcode = value;
            }
        }
        
        public byte[] MessageOperands
        {
            get
            {
                // The operand array passes through in both directions without copying or
                // validation; null or empty arrays reach Instance unchanged.
                return Instance.MessageOperands;
            }
            set
            {
                Instance.MessageOperands = value;
            }
        }
        
        public string Name
        {
            get
            {
                // Name is the step's sequence name through ISequenceStep. It is unrelated to the
                // CEC message fields above.
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
    
    /// <summary>
    /// Collection of CEC message steps, with the same Count, indexer, Add and lazy enumeration as
    /// the other step collections.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SendHdmiCecMessageStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISendHdmiCecMessageStepCollection Instance;
        internal SendHdmiCecMessageStepCollection(ISendHdmiCecMessageStepCollection instance)
        {
            Instance = instance;
        }
        
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        public SendHdmiCecMessageStep this[int index]
        {
            get
            {
                return new SendHdmiCecMessageStep(Instance[index]);
            }
        }
        
        public SendHdmiCecMessageStep Add()
        {
            // Wraps the step that Instance.Add() creates. The new step's message fields start at
            // whatever values the underlying object assigns.
            return new SendHdmiCecMessageStep(Instance.Add());
        }
        
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    /// <summary>
    /// A sequence step that sends a single PDM control code. It holds one byte CodeValue, a
    /// bit-order flag MsbFirst and an Edge choice, all forwarded, plus the shared ISequenceStep
    /// members.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SendPdmControlCodeIndefinitelyStep
    {
        internal readonly ISendPdmControlCodeIndefinitelyStep Instance;
        internal SendPdmControlCodeIndefinitelyStep(ISendPdmControlCodeIndefinitelyStep instance)
        {
            Instance = instance;
        }
        
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        
        public bool MsbFirst
        {
            get
            {
                return Instance.MsbFirst;
            }
            set
            {
                Instance.MsbFirst = value;
            }
        }
        
        public byte CodeValue
        {
            get
            {
                // CodeValue is one byte, 0 through 255 by type. MsbFirst and Edge are separate
                // settings forwarded alongside it.
                return Instance.CodeValue;
            }
            set
            {
                Instance.CodeValue = value;
            }
        }
        
        public PdmControlCodeEdge Edge
        {
            get
            {
                return Instance.Edge;
            }
            set
            {
                Instance.Edge = value;
            }
        }
        
        public string Name
        {
            get
            {
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
    
    /// <summary>
    /// Collection of single-code PDM steps; Add creates each step through Instance and returns it
    /// wrapped.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SendPdmControlCodeIndefinitelyStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISendPdmControlCodeIndefinitelyStepCollection Instance;
        internal SendPdmControlCodeIndefinitelyStepCollection(ISendPdmControlCodeIndefinitelyStepCollection instance)
        {
            Instance = instance;
        }
        
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        public SendPdmControlCodeIndefinitelyStep this[int index]
        {
            get
            {
                return new SendPdmControlCodeIndefinitelyStep(Instance[index]);
            }
        }
        
        public SendPdmControlCodeIndefinitelyStep Add()
        {
            return new SendPdmControlCodeIndefinitelyStep(Instance.Add());
        }
        
        public System.Collections.IEnumerator GetEnumerator()
        {
            // Re-reads Count on every pass, so steps added or deleted during enumeration change
            // how many items are yielded.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    /// <summary>
    /// A PDM step holding an indexed list of entries, each a code byte with a repetition count.
    /// Entries are added with Add, removed with Delete(index), and read or changed with the
    /// GetCode/GetRepetitions and SetCode/SetRepetitions pairs. MsbFirst and Edge apply to the step
    /// as a whole.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SendPdmControlCodesStep
    {
        internal readonly ISendPdmControlCodesStep Instance;
        internal SendPdmControlCodesStep(ISendPdmControlCodesStep instance)
        {
            Instance = instance;
        }
        
        public bool Enabled
        {
            get
            {
                return Instance.Enabled;
            }
            set
            {
                Instance.Enabled = value;
            }
        }
        
        public int Count
        {
            get
            {
                // Here Count is the number of code entries inside this one step, read from
                // ISendPdmControlCodesStep. It is separate from
                // SendPdmControlCodesStepCollection.Count, which counts steps.
                return Instance.Count;
            }
        }
        
        public bool MsbFirst
        {
            get
            {
                return Instance.MsbFirst;
            }
            set
            {
                Instance.MsbFirst = value;
            }
        }
        
        public PdmControlCodeEdge Edge
        {
            get
            {
                return Instance.Edge;
            }
            set
            {
                Instance.Edge = value;
            }
        }
        
        public void Add(byte code, short repetitions)
        {
            // Repetitions is a short, so by type it ranges from -32768 to 32767. The wrapper
            // forwards it unchecked, negatives and zero included.
            Instance.Add(code, repetitions);
        }
        
        public void Delete(int index)
        {
            // Delete(int) goes to ISendPdmControlCodesStep and acts on one code entry. The
            // parameterless Delete() further down goes to ISequenceStep and acts on the step, so
            // the argument count decides which is called.
            Instance.Delete(index);
        }
        
        public byte GetCode(int index)
        {
            // The index-based getters and setters forward without bounds checks; the underlying
            // step alone decides the valid index range and the error for a bad index.
            return Instance.GetCode(index);
        }
        
        public short GetRepetitions(int index)
        {
            return Instance.GetRepetitions(index);
        }
        
        public void SetCode(int index, byte code)
        {
            Instance.SetCode(index, code);
        }
        
        public void SetRepetitions(int index, short count)
        {
            // Despite its name, the count parameter sets the repetition value of the entry at
            // index; it does not change the entry count.
            Instance.SetRepetitions(index, count);
        }
        
        public string Name
        {
            get
            {
                return ((ISequenceStep)Instance).Name;
            }
            set
            {
                ((ISequenceStep)Instance).Name = value;
            }
        }
        
        public SequenceStepType StepType
        {
            get
            {
                return ((ISequenceStep)Instance).StepType;
            }
        }
        
        public bool CanDelete
        {
            get
            {
                return ((ISequenceStep)Instance).CanDelete;
            }
        }
        
        public int StepIndex
        {
            get
            {
                return ((ISequenceStep)Instance).StepIndex;
            }
        }
        
        /// <summary>
        /// Deletes the step through ISequenceStep, not a code entry; use Delete(index) for entries.
        /// </summary>
        public void Delete()
        {
            ((ISequenceStep)Instance).Delete();
        }
        
        public bool CopyToClipboard()
        {
            return ((ISequenceStep)Instance).CopyToClipboard();
        }
        
        public void MoveTo(int index)
        {
            ((ISequenceStep)Instance).MoveTo(index);
        }
    }
    
    /// <summary>
    /// Collection of multi-code PDM steps, following the same count, index, Add and lazy
    /// enumeration pattern.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SendPdmControlCodesStepCollection : System.Collections.IEnumerable
    {
        internal readonly ISendPdmControlCodesStepCollection Instance;
        internal SendPdmControlCodesStepCollection(ISendPdmControlCodesStepCollection instance)
        {
            Instance = instance;
        }
        
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        
        public SendPdmControlCodesStep this[int index]
        {
            get
            {
                return new SendPdmControlCodesStep(Instance[index]);
            }
        }
        
        public SendPdmControlCodesStep Add()
        {
            return new SendPdmControlCodesStep(Instance.Add());
        }
        
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    /// <summary>
    /// A derived sensitivity trace defined by two channels, a reference and a comparison. Name and
    /// Delete are reached by casting to IDerivedDataTrace.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SensitivityMeterDataTrace
    {
        internal readonly ISensitivityMeterDataTrace Instance;
        internal SensitivityMeterDataTrace(ISensitivityMeterDataTrace instance)
        {
            Instance = instance;
        }
        
        public InputChannelIndex ReferenceChannel
        {
            get
            {
                return Instance.ReferenceChannel;
            }
            set
            {
                // ReferenceChannel and ComparisonChannel are independent setters. The wrapper does
                // not stop them from being the same channel, nor check them against each other.
                Instance.ReferenceChannel = value;
            }
        }
        
        public InputChannelIndex ComparisonChannel
        {
            get
            {
                return Instance.ComparisonChannel;
            }
            set
            {
                Instance.ComparisonChannel = value;
            }
        }
        
        public string Name
        {
            get
            {
                return ((IDerivedDataTrace)Instance).Name;
            }
            set
            {
                ((IDerivedDataTrace)Instance).Name = value;
            }
        }
        
        /// <summary>
        /// Removes the trace through IDerivedDataTrace. The owning collection also offers
        /// Remove(index) for the same purpose by position.
        /// </summary>
        public void Delete()
        {
            ((IDerivedDataTrace)Instance).Delete();
        }
    }
    
    /// <summary>
    /// Trace collection. The indexer and Add come from ISensitivityMeterDataTraceCollection, while
    /// Count and Remove come from IDerivedDataTraceCollection by cast, so enumeration also needs
    /// that second interface.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SensitivityMeterDataTraceCollection : System.Collections.IEnumerable
    {
        internal readonly ISensitivityMeterDataTraceCollection Instance;
        internal SensitivityMeterDataTraceCollection(ISensitivityMeterDataTraceCollection instance)
        {
            Instance = instance;
        }

        public SensitivityMeterDataTrace this[int index]
        {
            get
            {
                return new SensitivityMeterDataTrace(Instance[index]);
            }
        }

        public SensitivityMeterDataTrace Add()
        {
            // Creates a trace through Instance.Add(). Its channels are whatever the underlying
            // object assigns until the caller sets them.
            return new SensitivityMeterDataTrace(Instance.Add());
        }

        public int Count
        {
            get
            {
                // Count goes through the IDerivedDataTraceCollection cast, unlike the other
                // collections here, which read Count directly from their own interface.
                return ((IDerivedDataTraceCollection)Instance).Count;
            }
        }
        
        /// <summary>
        /// Forwards removal by position. If the underlying collection shifts later traces down, an
        /// index saved before the call refers to a different trace afterwards.
        /// </summary>
        public void Remove(int index)
        {
            ((IDerivedDataTraceCollection)Instance).Remove(index);
        }
        
        public System.Collections.IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
    
    /// <summary>
    /// A sensitivity meter result. Its own members choose the target result and expose Traces.
    /// Everything else is cast and forwarded to IMeterGraph (values, export, trace style), IGraph
    /// (display, save, derived results), ISequenceResultGraph (name and flags), IDockableWindowBase
    /// (docking) and IDerivedResult (Source).
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class SensitivityMeterResult
    {
        internal readonly ISensitivityMeterResult Instance;
        internal SensitivityMeterResult(ISensitivityMeterResult instance)
        {
            Instance = instance;
        }
        
        public string TargetResultName
        {
            get
            {
                return Instance.TargetResultName;
            }
            set
            {
                // Sets the target by name as a plain string. The wrapper does not check that the
                // value is one of TargetResultNames.
                Instance.TargetResultName = value;
            }
        }
        
        public string[] TargetResultNames
        {
            get
            {
                return Instance.TargetResultNames;
            }
        }
        
        public SensitivityMeterDataTraceCollection Traces
        {
            get
            {
                // Builds a new trace-collection wrapper on each read; the traces themselves live
                // in Instance.
                return new SensitivityMeterDataTraceCollection(Instance.Traces);
            }
        }

        public GraphAxis Axis
        {
            get
            {
                // Axis and Limits are each wrapped anew on every read, around the objects that
                // IMeterGraph returns.
                return new GraphAxis(((IMeterGraph)Instance).Axis);
            }
        }

        public MeterLimits Limits
        {
            get
            {
                return new MeterLimits(((IMeterGraph)Instance).Limits);
            }
        }

        public int ChannelCount
        {
            get
            {
                return ((IMeterGraph)Instance).ChannelCount;
            }
        }

        public string[] ChannelNames
        {
            get
            {
                return ((IMeterGraph)Instance).ChannelNames;
            }
        }

        public double[] GetValues()
        {
            // The parameterless GetValues and GetText call the matching parameterless interface
            // methods. The overloads that take Unit pass the string through unchanged.
            return ((IMeterGraph)Instance).GetValues();
        }

        public double[] GetValues(string Unit)
        {
            return ((IMeterGraph)Instance).GetValues(Unit);
        }

        public string[] GetText()
        {
            return ((IMeterGraph)Instance).GetText();
        }

        public string[] GetText(string Unit)
        {
            return ((IMeterGraph)Instance).GetText(Unit);
        }

        /// <summary>
        /// Each ExportData overload forwards to the interface method with the same parameters. The
        /// selectedChannels array and the append flag are passed on without checking the array
        /// length against ChannelCount.
        /// </summary>
        public void ExportData(string fileName, string unit)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit);
        }

        public void ExportData(string fileName, string unit, bool[] selectedChannels)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels);
        }

        public void ExportData(string fileName, string unit, bool[] selectedChannels, bool append)
        {
            ((IMeterGraph)Instance).ExportData(fileName, unit, selectedChannels, append);
        }

        public string GetTraceName(int traceIndex)
        {
            // Trace indexes for name, color and style reset are forwarded without range checks.
            return ((IMeterGraph)Instance).GetTraceName(traceIndex);
        }

        public void SetTraceName(int traceIndex, string name)
        {
            ((IMeterGraph)Instance).SetTraceName(traceIndex, name);
        }

        public System.Drawing.Color GetTraceColor(int traceIndex)
        {
            // System.Drawing.Color is a struct, so the caller receives a value copy; changing it
            // has no effect until it is passed back through SetTraceColor.
            return ((IMeterGraph)Instance).GetTraceColor(traceIndex);
        }

        public void SetTraceColor(int traceIndex, System.Drawing.Color color)
        {
            ((IMeterGraph)Instance).SetTraceColor(traceIndex, color);
        }

        public void ResetTraceStyle(int traceIndex)
        {
            ((IMeterGraph)Instance).ResetTraceStyle(traceIndex);
        }

        public void FitDataToView()
        {
            ((IMeterGraph)Instance).FitDataToView();
        }

        public bool IsVisible
        {
            get
            {
                return ((IGraph)Instance).IsVisible;
            }
        }

        public GraphTitle Title
        {
            get
            {
                // Title and Result are each wrapped anew on every read, in GraphTitle and
                // DynamicResultGraph.
                return new GraphTitle(((IGraph)Instance).Title);
            }
        }

        public DynamicResultGraph Result
        {
            get
            {
                return new DynamicResultGraph(((IGraph)Instance).Result);
            }
        }

        public TelviRixInputSelection Input
        {
            get
            {
                return ((IGraph)Instance).Input;
            }
        }

        public MeasurementResultType[] DerivedResultTypes
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypes;
            }
        }

        public string[] DerivedResultTypeNames
        {
            get
            {
                return ((IGraph)Instance).DerivedResultTypeNames;
            }
        }

        public System.DateTime TimeStamp
        {
            get
            {
                return ((IGraph)Instance).TimeStamp;
            }
        }

        public string Message
        {
            get
            {
                return ((IGraph)Instance).Message;
            }
        }

        public void Show()
        {
            ((IGraph)Instance).Show();
        }

        public void Save(string filename, GraphImageType type)
        {
            ((IGraph)Instance).Save(filename, type);
        }

        /// <summary>
        /// Width and height are forwarded as given. The shorter Save overload calls the
        /// two-argument interface method, so image size there is left to the underlying graph.
        /// </summary>
        public void Save(string filename, GraphImageType type, int width, int height)
        {
            ((IGraph)Instance).Save(filename, type, width, height);
        }

        public void SaveReport(string fileName, ReportExportFormat format)
        {
            ((IGraph)Instance).SaveReport(fileName, format);
        }

        /// <summary>
        /// Unlike the step wrappers' CopyToClipboard, this IGraph version returns void, so it gives
        /// no success flag.
        /// </summary>
        public void CopyToClipboard()
        {
            ((IGraph)Instance).CopyToClipboard();
        }

        public Graph AddDerivedResult(MeasurementResultType derivedResultType)
        {
            // Both AddDerivedResult overloads wrap the result in the general Graph type, not a
            // SensitivityMeterResult, so meter-specific members are not available on the returned
            // object.
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultType));
        }

        public Graph AddDerivedResult(string derivedResultTypeName)
        {
            return new Graph(((IGraph)Instance).AddDerivedResult(derivedResultTypeName));
        }

        public void SetZoomPanToOriginal()
        {
            ((IGraph)Instance).SetZoomPanToOriginal();
        }

        public string Name
        {
            get
            {
                // Name comes from ISequenceResultGraph and is writable. Checked is the only other
                // writable flag; IsValid, ViewType, IsSource and IsDerived are read-only.
                return ((ISequenceResultGraph)Instance).Name;
            }
            set
            {
                ((ISequenceResultGraph)Instance).Name = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsValid;
            }
        }

        public MeasurementResultType ViewType
        {
            get
            {
                return ((ISequenceResultGraph)Instance).ViewType;
            }
        }

        public bool Checked
        {
            get
            {
                return ((ISequenceResultGraph)Instance).Checked;
            }
            set
            {
                ((ISequenceResultGraph)Instance).Checked = value;
            }
        }

        public bool IsSource
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsSource;
            }
        }

        public bool IsDerived
        {
            get
            {
                return ((ISequenceResultGraph)Instance).IsDerived;
            }
        }

        public bool IsDocked
        {
            get
            {
                // Docking here uses IDockableWindowBase only; this wrapper exposes no undocked
                // geometry members.
                return ((IDockableWindowBase)Instance).IsDocked;
            }
        }

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }

        public Graph Source
        {
            get
            {
                // Casts to IDerivedResult and wraps the source in a new Graph. The result object
                // must implement IDerivedResult, or InvalidCastException is thrown on read.
                return new Graph(((IDerivedResult)Instance).Source);
            }
        }
    }
}
