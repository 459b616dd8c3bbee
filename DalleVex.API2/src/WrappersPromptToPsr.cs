using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PromptInput
	{
		internal readonly IPromptInput Instance;
		
		internal PromptInput(IPromptInput instance)
		{
			Instance = instance;
		}
		public string Label
		{
			get
			{
				return Instance.Label;
			}
			set
			{
				Instance.Label = value;
			}
		}
		
		public bool Persist
		{
			get
			{
				return Instance.Persist;
			}
			set
			{
				Instance.Persist = value;
			}
		}
		
		public bool Required
		{
			get
			{
				return Instance.Required;
			}
			set
			{
				Instance.Required = value;
			}
		}
		
		public string VariableName
		{
			get
			{
				return Instance.VariableName;
			}
			set
			{
				Instance.VariableName = value;
			}
		}
		
		public string DefaultResponse
		{
			get
			{
				return Instance.DefaultResponse;
			}
			set
			{
				Instance.DefaultResponse = value;
			}
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PromptInputCollection : IEnumerable
	{
		internal readonly IPromptInputCollection Instance;
		
		internal PromptInputCollection(IPromptInputCollection instance)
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
		
		public PromptInput this[int index]
		{
			get
			{
				return new PromptInput(Instance[index]);
			}
		}
		
		public PromptInput Add(string label, bool persist, bool required, string variableName)
		{
			return new PromptInput(Instance.Add(label, persist, required, variableName));
		}
		
		public void Remove(int index)
		{
			Instance.Remove(index);
		}
		
		public void Remove(PromptInput input)
		{
			Instance.Remove(input.Instance);
		}
		
		public void Move(int fromIndex, int toIndex)
		{
			Instance.Move(fromIndex, toIndex);
		}
		
		public string[] VariableNames
		{
			get
			{
				return Instance.VariableNames;
			}
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PromptStep
	{
		internal readonly IPromptStep Instance;
		
		internal PromptStep(IPromptStep instance)
		{
			Instance = instance;
		}
		
		public bool ShowOK
		{
			get
			{
				return Instance.ShowOK;
			}
			set
			{
				Instance.ShowOK = value;
			}
		}
		
		public bool ShowCancel
		{
			get
			{
				return Instance.ShowCancel;
			}
			set
			{
				Instance.ShowCancel = value;
			}
		}
		
		public bool EditGeneratorSettingsEnabled
		{
			get
			{
				return Instance.EditGeneratorSettingsEnabled;
			}
			set
			{
				Instance.EditGeneratorSettingsEnabled = value;
			}
		}
		
		public TelviRixInputSelection ReferenceInput
		{
			get
			{
				return Instance.ReferenceInput;
			}
			set
			{
				Instance.ReferenceInput = value;
			}
		}
		
		public bool SetdBrA
		{
			get
			{
				return Instance.SetdBrA;
			}
			set
			{
				Instance.SetdBrA = value;
			}
		}
		
		public InputChannelIndex dBrAChannel
		{
			get
			{
				return Instance.dBrAChannel;
			}
			set
			{
				Instance.dBrAChannel = value;
			}
		}
		
		public bool SetdBrB
		{
			get
			{
				return Instance.SetdBrB;
			}
			set
			{
				Instance.SetdBrB = value;
			}
		}
		
		public InputChannelIndex dBrBChannel
		{
			get
			{
				return Instance.dBrBChannel;
			}
			set
			{
				Instance.dBrBChannel = value;
			}
		}
		
		public bool SetdBSpl1
		{
			get
			{
				return Instance.SetdBSpl1;
			}
			set
			{
				Instance.SetdBSpl1 = value;
			}
		}
		
		public InputChannelIndex dBSpl1Channel
		{
			get
			{
				return Instance.dBSpl1Channel;
			}
			set
			{
				Instance.dBSpl1Channel = value;
			}
		}
		
		public bool SetdBSpl2
		{
			get
			{
				return Instance.SetdBSpl2;
			}
			set
			{
				Instance.SetdBSpl2 = value;
			}
		}
		
		public InputChannelIndex dBSpl2Channel
		{
			get
			{
				return Instance.dBSpl2Channel;
			}
			set
			{
				Instance.dBSpl2Channel = value;
			}
		}
		
		public bool SetdBrG
		{
			get
			{
				return Instance.SetdBrG;
			}
			set
			{
				Instance.SetdBrG = value;
			}
		}
		
		public OutputChannelIndex dBrGChannel
		{
			get
			{
				return Instance.dBrGChannel;
			}
			set
			{
				Instance.dBrGChannel = value;
			}
		}
		
		
		
		public PromptInputCollection Inputs
		{
			get
			{
				return new PromptInputCollection(Instance.Inputs);
			}
		}
		public bool PlayAlertSound
		{
			get
			{
				return ((IPromptStepBase)Instance).PlayAlertSound;
			}
			set
			{
				((IPromptStepBase)Instance).PlayAlertSound = value;
			}
		}
		
		public bool TimeoutEnabled
		{
			get
			{
				return ((IPromptStepBase)Instance).TimeoutEnabled;
			}
			set
			{
				((IPromptStepBase)Instance).TimeoutEnabled = value;
			}
		}
		
		public double TimeoutInSeconds
		{
			get
			{
				return ((IPromptStepBase)Instance).TimeoutInSeconds;
			}
			set
			{
				((IPromptStepBase)Instance).TimeoutInSeconds = value;
			}
		}
		
		public MessageBoxIcon Icon
		{
			get
			{
				return ((IPromptStepBase)Instance).Icon;
			}
			set
			{
				((IPromptStepBase)Instance).Icon = value;
			}
		}
		public bool Enabled
		{
			get
			{
				return ((IMessageStepBase)Instance).Enabled;
			}
			set
			{
				((IMessageStepBase)Instance).Enabled = value;
			}
		}
		
		public string Text
		{
			get
			{
				return ((IMessageStepBase)Instance).Text;
			}
			set
			{
				((IMessageStepBase)Instance).Text = value;
			}
		}
		
		public string RTF
		{
			get
			{
				return ((IMessageStepBase)Instance).RTF;
			}
			set
			{
				((IMessageStepBase)Instance).RTF = value;
			}
		}
		
		public string SelectedImage
		{
			get
			{
				return ((IMessageStepBase)Instance).SelectedImage;
			}
			set
			{
				((IMessageStepBase)Instance).SelectedImage = value;
			}
		}
		
		public void LoadImageFile(string fileName, bool replaceIfExists)
		{
			((IMessageStepBase)Instance).LoadImageFile(fileName, replaceIfExists);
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
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PromptStepBase
	{
		internal readonly IPromptStepBase Instance;
		
		internal PromptStepBase(IPromptStepBase instance)
		{
			Instance = instance;
		}
		public bool PlayAlertSound
		{
			get
			{
				return Instance.PlayAlertSound;
			}
			set
			{
				Instance.PlayAlertSound = value;
			}
		}
		
		public bool TimeoutEnabled
		{
			get
			{
				return Instance.TimeoutEnabled;
			}
			set
			{
				Instance.TimeoutEnabled = value;
			}
		}
		
		public double TimeoutInSeconds
		{
			get
			{
				return Instance.TimeoutInSeconds;
			}
			set
			{
				Instance.TimeoutInSeconds = value;
			}
		}
		
		public MessageBoxIcon Icon
		{
			get
			{
				return Instance.Icon;
			}
			set
			{
				Instance.Icon = value;
			}
		}
		public bool Enabled
		{
			get
			{
				return ((IMessageStepBase)Instance).Enabled;
			}
			set
			{
				((IMessageStepBase)Instance).Enabled = value;
			}
		}
		
		public string Text
		{
			get
			{
				return ((IMessageStepBase)Instance).Text;
			}
			set
			{
				((IMessageStepBase)Instance).Text = value;
			}
		}
		
		public string RTF
		{
			get
			{
				return ((IMessageStepBase)Instance).RTF;
			}
			set
			{
				((IMessageStepBase)Instance).RTF = value;
			}
		}
		
		public string SelectedImage
		{
			get
			{
				return ((IMessageStepBase)Instance).SelectedImage;
			}
			set
			{
				((IMessageStepBase)Instance).SelectedImage = value;
			}
		}
		
		public void LoadImageFile(string fileName, bool replaceIfExists)
		{
			((IMessageStepBase)Instance).LoadImageFile(fileName, replaceIfExists);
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
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PromptStepCollection : IEnumerable
	{
		internal readonly IPromptStepCollection Instance;
		
		internal PromptStepCollection(IPromptStepCollection instance)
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
		
		public PromptStep this[int index]
		{
			get
			{
				return new PromptStep(Instance[index]);
			}
		}
		
		public PromptStep Add()
		{
			return new PromptStep(Instance.Add());
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PsioBaseSettings
	{
		internal readonly IPsioBaseSettings Instance;
		
		internal PsioBaseSettings(IPsioBaseSettings instance)
		{
			Instance = instance;
		}
		
		public double SampleRate
		{
			get
			{
				return Instance.SampleRate;
			}
			set
			{
				Instance.SampleRate = value;
			}
		}
		
		public int WordWidth
		{
			get
			{
				return Instance.WordWidth;
			}
			set
			{
				Instance.WordWidth = value;
			}
		}
		
		public int BitDepth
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
		
		public FrameShift FrameShift
		{
			get
			{
				return Instance.FrameShift;
			}
			set
			{
				Instance.FrameShift = value;
			}
		}
		
		public int FrameDelay
		{
			get
			{
				return Instance.FrameDelay;
			}
			set
			{
				Instance.FrameDelay = value;
			}
		}
		
		public FrameDutyCycle FrameDutyCycle
		{
			get
			{
				return Instance.FrameDutyCycle;
			}
			set
			{
				Instance.FrameDutyCycle = value;
			}
		}
		
		public int FrameDutyCycleNumberBits
		{
			get
			{
				return Instance.FrameDutyCycleNumberBits;
			}
			set
			{
				Instance.FrameDutyCycleNumberBits = value;
			}
		}
		
		public BitClockEdgeSync BitClockEdgeSyncIns
		{
			get
			{
				return Instance.BitClockEdgeSyncIns;
			}
			set
			{
				Instance.BitClockEdgeSyncIns = value;
			}
		}
		
		public BitClockEdgeSync BitClockEdgeSyncOuts
		{
			get
			{
				return Instance.BitClockEdgeSyncOuts;
			}
			set
			{
				Instance.BitClockEdgeSyncOuts = value;
			}
		}
		
		public int DataLines
		{
			get
			{
				return Instance.DataLines;
			}
			set
			{
				Instance.DataLines = value;
			}
		}
		
		public int ChannelsPerDataLine
		{
			get
			{
				return Instance.ChannelsPerDataLine;
			}
			set
			{
				Instance.ChannelsPerDataLine = value;
			}
		}
		
		public bool FrameInvert
		{
			get
			{
				return Instance.FrameInvert;
			}
			set
			{
				Instance.FrameInvert = value;
			}
		}
		
		public bool MasterClockInvert
		{
			get
			{
				return Instance.MasterClockInvert;
			}
			set
			{
				Instance.MasterClockInvert = value;
			}
		}
		
		public PSIOMasterClockSource MasterClockSource
		{
			get
			{
				return Instance.MasterClockSource;
			}
			set
			{
				Instance.MasterClockSource = value;
			}
		}
		
		public BitClockAndFrameDir BitClockAndFrameDir
		{
			get
			{
				return Instance.BitClockAndFrameDir;
			}
			set
			{
				Instance.BitClockAndFrameDir = value;
			}
		}
		
		public int MasterClockMultiplier
		{
			get
			{
				return Instance.MasterClockMultiplier;
			}
			set
			{
				Instance.MasterClockMultiplier = value;
			}
		}
		
		public double MasterClockRate
		{
			get
			{
				return Instance.MasterClockRate;
			}
			set
			{
				Instance.MasterClockRate = value;
			}
		}
		
		public PsioVoltage Voltage
		{
			get
			{
				return Instance.Voltage;
			}
			set
			{
				Instance.Voltage = value;
			}
		}
		
		public double CustomVoltage
		{
			get
			{
				return Instance.CustomVoltage;
			}
			set
			{
				Instance.CustomVoltage = value;
			}
		}
		
		public bool EnableOutputs
		{
			get
			{
				return Instance.EnableOutputs;
			}
			set
			{
				Instance.EnableOutputs = value;
			}
		}
		
		public bool IsPodPresent
		{
			get
			{
				return Instance.IsPodPresent;
			}
		}
		
		public double BitRate
		{
			get
			{
				return Instance.BitRate;
			}
		}
		
		public bool IsMsbFirst
		{
			get
			{
				return Instance.IsMsbFirst;
			}
			set
			{
				Instance.IsMsbFirst = value;
			}
		}
		
		public PsioJustification Justification
		{
			get
			{
				return Instance.Justification;
			}
			set
			{
				Instance.Justification = value;
			}
		}
		
		public PsioFormat Format
		{
			get
			{
				return Instance.Format;
			}
			set
			{
				Instance.Format = value;
			}
		}
		
		public void Open(string fileName)
		{
			Instance.Open(fileName);
		}
		
		public void Save(string fileName)
		{
			Instance.Save(fileName);
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PsioMonitor
	{
		internal readonly IPsioMonitor Instance;
		
		internal PsioMonitor(IPsioMonitor instance)
		{
			Instance = instance;
		}
		public PsioMonitorLine Line1
		{
			get
			{
				return new PsioMonitorLine(Instance.Line1);
			}
		}
		
		public PsioMonitorLine Line2
		{
			get
			{
				return new PsioMonitorLine(Instance.Line2);
			}
		}
		
		public PsioMonitorLine Line3
		{
			get
			{
				return new PsioMonitorLine(Instance.Line3);
			}
		}
		
		public PsioMonitorLine Line4
		{
			get
			{
				return new PsioMonitorLine(Instance.Line4);
			}
		}
		public bool IsVisible
		{
			get
			{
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
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PsioMonitorLine
	{
		internal readonly IPsioMonitorLine Instance;
		
		internal PsioMonitorLine(IPsioMonitorLine instance)
		{
			Instance = instance;
		}
		
		public PsioMonitorSignal Signal
		{
			get
			{
				return Instance.Signal;
			}
			set
			{
				Instance.Signal = value;
			}
		}
		
		public PsioMonitorSource Source
		{
			get
			{
				return Instance.Source;
			}
			set
			{
				Instance.Source = value;
			}
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PsioRxSettings
	{
		internal readonly IPsioRxSettings Instance;
		
		internal PsioRxSettings(IPsioRxSettings instance)
		{
			Instance = instance;
		}
		
		public MeasureJitterInputSignal MeasureInputSignalType
		{
			get
			{
				return Instance.MeasureInputSignalType;
			}
			set
			{
				Instance.MeasureInputSignalType = value;
			}
		}
		
		public bool SyncRxToTx
		{
			get
			{
				return Instance.SyncRxToTx;
			}
			set
			{
				Instance.SyncRxToTx = value;
			}
		}
		
		public double SampleRate
		{
			get
			{
				return ((IPsioBaseSettings)Instance).SampleRate;
			}
			set
			{
				((IPsioBaseSettings)Instance).SampleRate = value;
			}
		}
		
		public int WordWidth
		{
			get
			{
				return ((IPsioBaseSettings)Instance).WordWidth;
			}
			set
			{
				((IPsioBaseSettings)Instance).WordWidth = value;
			}
		}
		
		public int BitDepth
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitDepth;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitDepth = value;
			}
		}
		
		public FrameShift FrameShift
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameShift;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameShift = value;
			}
		}
		
		public int FrameDelay
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameDelay;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameDelay = value;
			}
		}
		
		public FrameDutyCycle FrameDutyCycle
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameDutyCycle;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameDutyCycle = value;
			}
		}
		
		public int FrameDutyCycleNumberBits
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameDutyCycleNumberBits;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameDutyCycleNumberBits = value;
			}
		}
		
		public BitClockEdgeSync BitClockEdgeSyncIns
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitClockEdgeSyncIns;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitClockEdgeSyncIns = value;
			}
		}
		
		public BitClockEdgeSync BitClockEdgeSyncOuts
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitClockEdgeSyncOuts;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitClockEdgeSyncOuts = value;
			}
		}
		
		public int DataLines
		{
			get
			{
				return ((IPsioBaseSettings)Instance).DataLines;
			}
			set
			{
				((IPsioBaseSettings)Instance).DataLines = value;
			}
		}
		
		public int ChannelsPerDataLine
		{
			get
			{
				return ((IPsioBaseSettings)Instance).ChannelsPerDataLine;
			}
			set
			{
				((IPsioBaseSettings)Instance).ChannelsPerDataLine = value;
			}
		}
		
		public bool FrameInvert
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameInvert;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameInvert = value;
			}
		}
		
		public bool MasterClockInvert
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockInvert;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockInvert = value;
			}
		}
		
		public PSIOMasterClockSource MasterClockSource
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockSource;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockSource = value;
			}
		}
		
		public BitClockAndFrameDir BitClockAndFrameDir
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitClockAndFrameDir;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitClockAndFrameDir = value;
			}
		}
		
		public int MasterClockMultiplier
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockMultiplier;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockMultiplier = value;
			}
		}
		
		public double MasterClockRate
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockRate;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockRate = value;
			}
		}
		
		public PsioVoltage Voltage
		{
			get
			{
				return ((IPsioBaseSettings)Instance).Voltage;
			}
			set
			{
				((IPsioBaseSettings)Instance).Voltage = value;
			}
		}
		
		public double CustomVoltage
		{
			get
			{
				return ((IPsioBaseSettings)Instance).CustomVoltage;
			}
			set
			{
				((IPsioBaseSettings)Instance).CustomVoltage = value;
			}
		}
		
		public bool EnableOutputs
		{
			get
			{
				return ((IPsioBaseSettings)Instance).EnableOutputs;
			}
			set
			{
				((IPsioBaseSettings)Instance).EnableOutputs = value;
			}
		}
		public bool IsPodPresent
		{
			get
			{
				return ((IPsioBaseSettings)Instance).IsPodPresent;
			}
		}
		
		public double BitRate
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitRate;
			}
		}
		
		public bool IsMsbFirst
		{
			get
			{
				return ((IPsioBaseSettings)Instance).IsMsbFirst;
			}
			set
			{
				((IPsioBaseSettings)Instance).IsMsbFirst = value;
			}
		}
		
		public PsioJustification Justification
		{
			get
			{
				return ((IPsioBaseSettings)Instance).Justification;
			}
			set
			{
				((IPsioBaseSettings)Instance).Justification = value;
			}
		}
		
		public PsioFormat Format
		{
			get
			{
				return ((IPsioBaseSettings)Instance).Format;
			}
			set
			{
				((IPsioBaseSettings)Instance).Format = value;
			}
		}
		
		public void Open(string fileName)
		{
			((IPsioBaseSettings)Instance).Open(fileName);
		}
		
		public void Save(string fileName)
		{
			((IPsioBaseSettings)Instance).Save(fileName);
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PsioTxSettings
	{
		internal readonly IPsioTxSettings Instance;
		
		internal PsioTxSettings(IPsioTxSettings instance)
		{
			Instance = instance;
		}
		
		public bool Dither
		{
			get
			{
				return Instance.Dither;
			}
			set
			{
				Instance.Dither = value;
			}
		}
		
		public double SampleRate
		{
			get
			{
				return ((IPsioBaseSettings)Instance).SampleRate;
			}
			set
			{
				((IPsioBaseSettings)Instance).SampleRate = value;
			}
		}
		
		public int WordWidth
		{
			get
			{
				return ((IPsioBaseSettings)Instance).WordWidth;
			}
			set
			{
				((IPsioBaseSettings)Instance).WordWidth = value;
			}
		}
		
		public int BitDepth
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitDepth;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitDepth = value;
			}
		}
		
		public FrameShift FrameShift
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameShift;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameShift = value;
			}
		}
		
		public int FrameDelay
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameDelay;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameDelay = value;
			}
		}
		
		public FrameDutyCycle FrameDutyCycle
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameDutyCycle;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameDutyCycle = value;
			}
		}
		
		public int FrameDutyCycleNumberBits
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameDutyCycleNumberBits;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameDutyCycleNumberBits = value;
			}
		}
		
		public BitClockEdgeSync BitClockEdgeSyncIns
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitClockEdgeSyncIns;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitClockEdgeSyncIns = value;
			}
		}
		
		public BitClockEdgeSync BitClockEdgeSyncOuts
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitClockEdgeSyncOuts;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitClockEdgeSyncOuts = value;
			}
		}
		
		public int DataLines
		{
			get
			{
				return ((IPsioBaseSettings)Instance).DataLines;
			}
			set
			{
				((IPsioBaseSettings)Instance).DataLines = value;
			}
		}
		
		public int ChannelsPerDataLine
		{
			get
			{
				return ((IPsioBaseSettings)Instance).ChannelsPerDataLine;
			}
			set
			{
				((IPsioBaseSettings)Instance).ChannelsPerDataLine = value;
			}
		}
		
		public bool FrameInvert
		{
			get
			{
				return ((IPsioBaseSettings)Instance).FrameInvert;
			}
			set
			{
				((IPsioBaseSettings)Instance).FrameInvert = value;
			}
		}
		
		public bool MasterClockInvert
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockInvert;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockInvert = value;
			}
		}
		
		public PSIOMasterClockSource MasterClockSource
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockSource;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockSource = value;
			}
		}
		
		public BitClockAndFrameDir BitClockAndFrameDir
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitClockAndFrameDir;
			}
			set
			{
				((IPsioBaseSettings)Instance).BitClockAndFrameDir = value;
			}
		}
		
		public int MasterClockMultiplier
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockMultiplier;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockMultiplier = value;
			}
		}
		
		public double MasterClockRate
		{
			get
			{
				return ((IPsioBaseSettings)Instance).MasterClockRate;
			}
			set
			{
				((IPsioBaseSettings)Instance).MasterClockRate = value;
			}
		}
		
		public PsioVoltage Voltage
		{
			get
			{
				return ((IPsioBaseSettings)Instance).Voltage;
			}
			set
			{
				((IPsioBaseSettings)Instance).Voltage = value;
			}
		}
		
		public double CustomVoltage
		{
			get
			{
				return ((IPsioBaseSettings)Instance).CustomVoltage;
			}
			set
			{
				((IPsioBaseSettings)Instance).CustomVoltage = value;
			}
		}
		
		public bool EnableOutputs
		{
			get
			{
				return ((IPsioBaseSettings)Instance).EnableOutputs;
			}
			set
			{
				((IPsioBaseSettings)Instance).EnableOutputs = value;
			}
		}
		public bool IsPodPresent
		{
			get
			{
				return ((IPsioBaseSettings)Instance).IsPodPresent;
			}
		}
		
		public double BitRate
		{
			get
			{
				return ((IPsioBaseSettings)Instance).BitRate;
			}
		}
		
		public bool IsMsbFirst
		{
			get
			{
				return ((IPsioBaseSettings)Instance).IsMsbFirst;
			}
			set
			{
				((IPsioBaseSettings)Instance).IsMsbFirst = value;
			}
		}
		
		public PsioJustification Justification
		{
			get
			{
				return ((IPsioBaseSettings)Instance).Justification;
			}
			set
			{
				((IPsioBaseSettings)Instance).Justification = value;
			}
		}
		
		public PsioFormat Format
		{
			get
			{
				return ((IPsioBaseSettings)Instance).Format;
			}
			set
			{
				((IPsioBaseSettings)Instance).Format = value;
			}
		}
		
		public void Open(string fileName)
		{
			((IPsioBaseSettings)Instance).Open(fileName);
		}
		
		public void Save(string fileName)
		{
			((IPsioBaseSettings)Instance).Save(fileName);
		}
	}
	
	[GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class PsrGenerator
	{
		internal readonly IPsrGenerator Instance;
		
		internal PsrGenerator(IPsrGenerator instance)
		{
			Instance = instance;
		}
		
		public PsrGeneratorType GeneratorType
		{
			get
			{
				return Instance.GeneratorType;
			}
			set
			{
				Instance.GeneratorType = value;
			}
		}
		
		public DoubleSetting VddLevel
		{
			get
			{
				return new DoubleSetting(Instance.VddLevel);
			}
		}
		
		public DoubleSetting AcLevel
		{
			get
			{
				return new DoubleSetting(Instance.AcLevel);
			}
		}
		
		public DoubleSetting Frequency
		{
			get
			{
				return new DoubleSetting(Instance.Frequency);
			}
		}
		
		public bool On
		{
			get
			{
				return Instance.On;
			}
			set
			{
				Instance.On = value;
			}
		}
	}
}
