using System.Drawing;
using System.Collections;

namespace DalleVex.API
{
	/// <summary>
	/// Wrapper for <see cref="IHdmi2InputSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class Hdmi2InputSettings
	{
		internal readonly IHdmi2InputSettings Instance;
		internal Hdmi2InputSettings(IHdmi2InputSettings instance) { Instance = instance; }
		public bool DisableCECForwarding { get { return Instance.DisableCECForwarding; } set { Instance.DisableCECForwarding = value; } }
		public int BitDepth { get { return Instance.BitDepth; } set { Instance.BitDepth = value; } }
		public CecDeviceType CecLogicalAddress { get { return Instance.CecLogicalAddress; } set { Instance.CecLogicalAddress = value; } }
		public string SelectedEdid { get { return Instance.SelectedEdid; } set { Instance.SelectedEdid = value; } }
		public string[] AvailableEdids { get { return Instance.AvailableEdids; } }
		public bool UseAuxOutEdid { get { return Instance.UseAuxOutEdid; } set { Instance.UseAuxOutEdid = value; } }
		public void LoadEdid(string filename, bool replaceIfExists) { Instance.LoadEdid(filename, replaceIfExists); }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmi2OutputSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class Hdmi2OutputSettings
	{
		internal readonly IHdmi2OutputSettings Instance;
		internal Hdmi2OutputSettings(IHdmi2OutputSettings instance) { Instance = instance; }
		public HdmiAudioFormat AudioFormat { get { return Instance.AudioFormat; } set { Instance.AudioFormat = value; } }
		public HdmiFrameRate FrameRate { get { return Instance.FrameRate; } set { Instance.FrameRate = value; } }
		public HdmiVideoResolution VideoResolution { get { return Instance.VideoResolution; } set { Instance.VideoResolution = value; } }
		public bool PassThrough { get { return Instance.PassThrough; } set { Instance.PassThrough = value; } }
		public HdmiColorDepth ColorDepth { get { return Instance.ColorDepth; } set { Instance.ColorDepth = value; } }
		public CecDeviceType CecLogicalAddress { get { return Instance.CecLogicalAddress; } set { Instance.CecLogicalAddress = value; } }
		public bool EnableHdcpEncryption { get { return Instance.EnableHdcpEncryption; } set { Instance.EnableHdcpEncryption = value; } }
		public bool AutoStatusBits { get { return Instance.AutoStatusBits; } set { Instance.AutoStatusBits = value; } }
		public DigitalOutputStatusBitsSettings StatusBits { get { return new DigitalOutputStatusBitsSettings(Instance.StatusBits); } }
		public void SaveEdid(string fileName) { Instance.SaveEdid(fileName); }
		public DoubleSetting SampleRate { get { return new DoubleSetting(((IDigitalOutputSettings)Instance).SampleRate); } }
		public int BitDepth { get { return ((IDigitalOutputSettings)Instance).BitDepth; } set { ((IDigitalOutputSettings)Instance).BitDepth = value; } }
		public bool Dither { get { return ((IDigitalOutputSettings)Instance).Dither; } set { ((IDigitalOutputSettings)Instance).Dither = value; } }
		public ValidityBitType GetValidityBit(ValidityBitSide side) { return ((IDigitalOutputSettings)Instance).GetValidityBit(side); }
		public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) { ((IDigitalOutputSettings)Instance).SetValidityBit(side, txValid); }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiArcInputSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiArcInputSettings
	{
		internal readonly IHdmiArcInputSettings Instance;
		internal HdmiArcInputSettings(IHdmiArcInputSettings instance) { Instance = instance; }
		public ArcPhysicalLayerMode PhysicalLayer { get { return Instance.PhysicalLayer; } set { Instance.PhysicalLayer = value; } }
		public int BitDepth { get { return Instance.BitDepth; } set { Instance.BitDepth = value; } }
		public void SendCec(CecCommandTypeEnum command) { Instance.SendCec(command); }
		public InputFrequencyScalingType ScaleFreqBy { get { return ((ICommonDigitalInputSettings)Instance).ScaleFreqBy; } set { ((ICommonDigitalInputSettings)Instance).ScaleFreqBy = value; } }
		public double FixedInputSampleRate { get { return ((ICommonDigitalInputSettings)Instance).FixedInputSampleRate; } set { ((ICommonDigitalInputSettings)Instance).FixedInputSampleRate = value; } }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiArcOutputSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiArcOutputSettings
	{
		internal readonly IHdmiArcOutputSettings Instance;
		internal HdmiArcOutputSettings(IHdmiArcOutputSettings instance) { Instance = instance; }
		public ArcPhysicalLayerMode PhysicalLayer { get { return Instance.PhysicalLayer; } set { Instance.PhysicalLayer = value; } }
		public ArcTransmitterNegotiation TransmitterNegotiation { get { return Instance.TransmitterNegotiation; } set { Instance.TransmitterNegotiation = value; } }
		public byte[] CustomEdid { get { return Instance.CustomEdid; } set { Instance.CustomEdid = value; } }
		public void SendCec(CecCommandTypeEnum command) { Instance.SendCec(command); }
		public DoubleSetting SampleRate { get { return new DoubleSetting(((IDigitalOutputSettings)Instance).SampleRate); } }
		public int BitDepth { get { return ((IDigitalOutputSettings)Instance).BitDepth; } set { ((IDigitalOutputSettings)Instance).BitDepth = value; } }
		public bool Dither { get { return ((IDigitalOutputSettings)Instance).Dither; } set { ((IDigitalOutputSettings)Instance).Dither = value; } }
		public ValidityBitType GetValidityBit(ValidityBitSide side) { return ((IDigitalOutputSettings)Instance).GetValidityBit(side); }
		public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) { ((IDigitalOutputSettings)Instance).SetValidityBit(side, txValid); }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiAudioInfoFrameSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiAudioInfoFrameSettings
	{
		internal readonly IHdmiAudioInfoFrameSettings Instance;
		internal HdmiAudioInfoFrameSettings(IHdmiAudioInfoFrameSettings instance) { Instance = instance; }
		public bool Auto { get { return Instance.Auto; } set { Instance.Auto = value; } }
		public HdmiSpeakerAllocation SpeakerAllocation { get { return Instance.SpeakerAllocation; } set { Instance.SpeakerAllocation = value; } }
		public byte[] InfoFrameBytes { get { return Instance.InfoFrameBytes; } set { Instance.InfoFrameBytes = value; } }
		public AudioInfoFrameCodingType CodingType { get { return Instance.CodingType; } set { Instance.CodingType = value; } }
		public AudioInfoFrameChannelCount ChannelCount { get { return Instance.ChannelCount; } set { Instance.ChannelCount = value; } }
		public AudioInfoFrameSamplingFrequency SamplingFrequency { get { return Instance.SamplingFrequency; } set { Instance.SamplingFrequency = value; } }
		public AudioInfoFrameSampleSize SampleSize { get { return Instance.SampleSize; } set { Instance.SampleSize = value; } }
		public AudioInfoFrameLevelShiftValue LevelShift { get { return Instance.LevelShift; } set { Instance.LevelShift = value; } }
		public AudioInfoFrameInhibitDownmixFlag Downmix { get { return Instance.Downmix; } set { Instance.Downmix = value; } }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiAudioInfoFrameValues"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiAudioInfoFrameValues
	{
		internal readonly IHdmiAudioInfoFrameValues Instance;
		internal HdmiAudioInfoFrameValues(IHdmiAudioInfoFrameValues instance) { Instance = instance; }
		public HdmiSpeakerAllocation SpeakerAllocation { get { return Instance.SpeakerAllocation; } }
		public byte[] InfoFrameBytes { get { return Instance.InfoFrameBytes; } }
		public AudioInfoFrameCodingType CodingType { get { return Instance.CodingType; } }
		public AudioInfoFrameChannelCount ChannelCount { get { return Instance.ChannelCount; } }
		public AudioInfoFrameSamplingFrequency SamplingFrequency { get { return Instance.SamplingFrequency; } }
		public AudioInfoFrameSampleSize SampleSize { get { return Instance.SampleSize; } }
		public AudioInfoFrameLevelShiftValue LevelShift { get { return Instance.LevelShift; } }
		public AudioInfoFrameInhibitDownmixFlag Downmix { get { return Instance.Downmix; } }
		public int N { get { return Instance.N; } }
		public int CTS { get { return Instance.CTS; } }
		public bool AvMute { get { return Instance.AvMute; } }
		public bool Hbr { get { return Instance.Hbr; } }
		public string AudioLayout { get { return Instance.AudioLayout; } }
		public bool HdcpDecrypting { get { return Instance.HdcpDecrypting; } }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiInputSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiInputSettings
	{
		internal readonly IHdmiInputSettings Instance;
		internal HdmiInputSettings(IHdmiInputSettings instance) { Instance = instance; }
		public bool DisableCECForwarding { get { return Instance.DisableCECForwarding; } set { Instance.DisableCECForwarding = value; } }
		public HdmiSinkEdidType SinkEdidType { get { return Instance.SinkEdidType; } set { Instance.SinkEdidType = value; } }
		public byte[] SinkCustomEdid { get { return Instance.SinkCustomEdid; } set { Instance.SinkCustomEdid = value; } }
		public CecDeviceType CecLogicalAddress { get { return Instance.CecLogicalAddress; } set { Instance.CecLogicalAddress = value; } }
		public int BitDepth { get { return Instance.BitDepth; } set { Instance.BitDepth = value; } }
		public byte[] ReadEdidFromFile(string fileName) { return Instance.ReadEdidFromFile(fileName); }
		public byte[] ReadEdidFromAuxOut() { return Instance.ReadEdidFromAuxOut(); }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiMonitor"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiMonitor
	{
		internal readonly IHdmiMonitor Instance;
		internal HdmiMonitor(IHdmiMonitor instance) { Instance = instance; }
		public bool IsVisible { get { return ((ISignalMonitorWindow)Instance).IsVisible; } }
		public string Name { get { return ((ISignalMonitorWindow)Instance).Name; } }
		public void Show() { ((ISignalMonitorWindow)Instance).Show(); }
		public int UndockedWidth { get { return ((IDockableWindow)Instance).UndockedWidth; } set { ((IDockableWindow)Instance).UndockedWidth = value; } }
		public int UndockedHeight { get { return ((IDockableWindow)Instance).UndockedHeight; } set { ((IDockableWindow)Instance).UndockedHeight = value; } }
		public int UndockedLeft { get { return ((IDockableWindow)Instance).UndockedLeft; } set { ((IDockableWindow)Instance).UndockedLeft = value; } }
		public int UndockedTop { get { return ((IDockableWindow)Instance).UndockedTop; } set { ((IDockableWindow)Instance).UndockedTop = value; } }
		public void Minimize() { ((IDockableWindow)Instance).Minimize(); }
		public void Maximize() { ((IDockableWindow)Instance).Maximize(); }
		public void Restore() { ((IDockableWindow)Instance).Restore(); }
		public bool IsDocked { get { return ((IDockableWindowBase)Instance).IsDocked; } }
		public void Dock() { ((IDockableWindowBase)Instance).Dock(); }
		public void Undock() { ((IDockableWindowBase)Instance).Undock(); }
		public HdmiAudioInfoFrameValues AudioInfoFrameValues { get { return new HdmiAudioInfoFrameValues(Instance.AudioInfoFrameValues); } }
		public CecMessageSendFrom SendCecMessageFrom { get { return Instance.SendCecMessageFrom; } set { Instance.SendCecMessageFrom = value; } }
		public CecDeviceType CecMessageFollower { get { return Instance.CecMessageFollower; } set { Instance.CecMessageFollower = value; } }
		public CecMessageSendType CecMessageType { get { return Instance.CecMessageType; } set { Instance.CecMessageType = value; } }
		public byte CecMessageOpcode { get { return Instance.CecMessageOpcode; } set { Instance.CecMessageOpcode = value; } }
		public byte[] CecMessageOperands { get { return Instance.CecMessageOperands; } set { Instance.CecMessageOperands = value; } }
		public HdmiInputVideoResolution VideoResolution { get { return Instance.VideoResolution; } }
		public HdmiInputFrameRate VideoRefreshRate { get { return Instance.VideoRefreshRate; } }
		public CecSendResult SendCecMessage() { return Instance.SendCecMessage(); }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiOutputMetadata"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiOutputMetadata
	{
		internal readonly IHdmiOutputMetadata Instance;
		internal HdmiOutputMetadata(IHdmiOutputMetadata instance) { Instance = instance; }
		public bool AutoStatusBits { get { return Instance.AutoStatusBits; } set { Instance.AutoStatusBits = value; } }
		public DigitalOutputStatusBitsSettings StatusBits { get { return new DigitalOutputStatusBitsSettings(Instance.StatusBits); } }
		public HdmiAudioInfoFrameSettings AudioInfoFrames { get { return new HdmiAudioInfoFrameSettings(Instance.AudioInfoFrames); } }
	}


	/// <summary>
	/// Wrapper for <see cref="IHdmiOutputSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HdmiOutputSettings
	{
		internal readonly IHdmiOutputSettings Instance;
		internal HdmiOutputSettings(IHdmiOutputSettings instance) { Instance = instance; }
		public HdmiAudioFormat AudioFormat { get { return Instance.AudioFormat; } set { Instance.AudioFormat = value; } }
		public HdmiVideoFormat VideoFormat { get { return Instance.VideoFormat; } set { Instance.VideoFormat = value; } }
		public bool PassThrough { get { return Instance.PassThrough; } set { Instance.PassThrough = value; } }
		public Color VideoColor { get { return Instance.VideoColor; } set { Instance.VideoColor = value; } }
		public HdmiColorDepth ColorDepth { get { return Instance.ColorDepth; } set { Instance.ColorDepth = value; } }
		public bool EnableHdcpEncryption { get { return Instance.EnableHdcpEncryption; } set { Instance.EnableHdcpEncryption = value; } }
		public HdmiOutputMetadata Metadata { get { return new HdmiOutputMetadata(Instance.Metadata); } }
		public bool OverrideNCts { get { return Instance.OverrideNCts; } set { Instance.OverrideNCts = value; } }
		public int OverrideNValue { get { return Instance.OverrideNValue; } set { Instance.OverrideNValue = value; } }
		public int OverrideCtsValue { get { return Instance.OverrideCtsValue; } set { Instance.OverrideCtsValue = value; } }
		public byte[] SinkEdid { get { return Instance.SinkEdid; } }
		public bool IsSinkEdidValid { get { return Instance.IsSinkEdidValid; } }
		public CecDeviceType CecLogicalAddress { get { return Instance.CecLogicalAddress; } set { Instance.CecLogicalAddress = value; } }
		public bool VerifyDdcInSequence { get { return Instance.VerifyDdcInSequence; } set { Instance.VerifyDdcInSequence = value; } }
		public DoubleSetting SampleRate { get { return new DoubleSetting(((IDigitalOutputSettings)Instance).SampleRate); } }
		public int BitDepth { get { return ((IDigitalOutputSettings)Instance).BitDepth; } set { ((IDigitalOutputSettings)Instance).BitDepth = value; } }
		public bool Dither { get { return ((IDigitalOutputSettings)Instance).Dither; } set { ((IDigitalOutputSettings)Instance).Dither = value; } }
		public ValidityBitType GetValidityBit(ValidityBitSide side) { return ((IDigitalOutputSettings)Instance).GetValidityBit(side); }
		public void SetValidityBit(ValidityBitSide side, ValidityBitType txValid) { ((IDigitalOutputSettings)Instance).SetValidityBit(side, txValid); }
	}


	/// <summary>
	/// Wrapper for <see cref="IHeadphoneAmplifierSettings"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HeadphoneAmplifierSettings
	{
		internal readonly IHeadphoneAmplifierSettings Instance;
		internal HeadphoneAmplifierSettings(IHeadphoneAmplifierSettings instance) { Instance = instance; }
		public HeadphoneAmplifierOutput Output { get { return Instance.Output; } set { Instance.Output = value; } }
		public AmplifierSenseChannel SenseChannel { get { return Instance.SenseChannel; } set { Instance.SenseChannel = value; } }
		public HeadphoneFaultStatus GetHpFaultStatus { get { return Instance.GetHpFaultStatus; } }
	}


	/// <summary>
	/// Wrapper for <see cref="IHfpAudioGatewayATCommandStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpAudioGatewayATCommandStep
	{
		internal readonly IHfpAudioGatewayATCommandStep Instance;
		internal HfpAudioGatewayATCommandStep(IHfpAudioGatewayATCommandStep instance) { Instance = instance; }
		public bool Enabled { get { return ((IATCommandStep)Instance).Enabled; } set { ((IATCommandStep)Instance).Enabled = value; } }
		public string ATCommand { get { return ((IATCommandStep)Instance).ATCommand; } set { ((IATCommandStep)Instance).ATCommand = value; } }
		public double Delay { get { return ((IATCommandStep)Instance).Delay; } set { ((IATCommandStep)Instance).Delay = value; } }
		public BluetoothAtCommandWait Wait { get { return ((IATCommandStep)Instance).Wait; } set { ((IATCommandStep)Instance).Wait = value; } }
		public string Name { get { return ((ISequenceStep)Instance).Name; } set { ((ISequenceStep)Instance).Name = value; } }
		public SequenceStepType StepType { get { return ((ISequenceStep)Instance).StepType; } }
		public bool CanDelete { get { return ((ISequenceStep)Instance).CanDelete; } }
		public int StepIndex { get { return ((ISequenceStep)Instance).StepIndex; } }
		public void Delete() { ((ISequenceStep)Instance).Delete(); }
		public bool CopyToClipboard() { return ((ISequenceStep)Instance).CopyToClipboard(); }
		public void MoveTo(int index) { ((ISequenceStep)Instance).MoveTo(index); }
	}


	/// <summary>
	/// ReadOnly collection of <see cref="HfpAudioGatewayATCommandStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpAudioGatewayATCommandStepCollection : IEnumerable
	{
		internal readonly IHfpAudioGatewayATCommandStepCollection Instance;
		internal HfpAudioGatewayATCommandStepCollection(IHfpAudioGatewayATCommandStepCollection instance) { Instance = instance; }
		public int Count { get { return Instance.Count; } }
		public HfpAudioGatewayATCommandStep this[int index] { get { return new HfpAudioGatewayATCommandStep(Instance[index]); } }
		public HfpAudioGatewayATCommandStep Add() { return new HfpAudioGatewayATCommandStep(Instance.Add()); }
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}


	/// <summary>
	/// Wrapper for <see cref="IHfpAudioGatewayStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpAudioGatewayStep
	{
		internal readonly IHfpAudioGatewayStep Instance;
		internal HfpAudioGatewayStep(IHfpAudioGatewayStep instance) { Instance = instance; }
		public bool Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
		public BluetoothHfpAgCommand Command { get { return Instance.Command; } set { Instance.Command = value; } }
		public string Name { get { return ((ISequenceStep)Instance).Name; } set { ((ISequenceStep)Instance).Name = value; } }
		public SequenceStepType StepType { get { return ((ISequenceStep)Instance).StepType; } }
		public bool CanDelete { get { return ((ISequenceStep)Instance).CanDelete; } }
		public int StepIndex { get { return ((ISequenceStep)Instance).StepIndex; } }
		public void Delete() { ((ISequenceStep)Instance).Delete(); }
		public bool CopyToClipboard() { return ((ISequenceStep)Instance).CopyToClipboard(); }
		public void MoveTo(int index) { ((ISequenceStep)Instance).MoveTo(index); }
	}


	/// <summary>
	/// ReadOnly collection of <see cref="HfpAudioGatewayStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpAudioGatewayStepCollection : IEnumerable
	{
		internal readonly IHfpAudioGatewayStepCollection Instance;
		internal HfpAudioGatewayStepCollection(IHfpAudioGatewayStepCollection instance) { Instance = instance; }
		public int Count { get { return Instance.Count; } }
		public HfpAudioGatewayStep this[int index] { get { return new HfpAudioGatewayStep(Instance[index]); } }
		public HfpAudioGatewayStep Add() { return new HfpAudioGatewayStep(Instance.Add()); }
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}


	/// <summary>
	/// Wrapper for <see cref="IHfpHandsFreeCommandStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpHandsFreeCommandStep
	{
		internal readonly IHfpHandsFreeCommandStep Instance;
		internal HfpHandsFreeCommandStep(IHfpHandsFreeCommandStep instance) { Instance = instance; }
		public bool Enabled { get { return Instance.Enabled; } set { Instance.Enabled = value; } }
		public BluetoothHfpHfCommand Command { get { return Instance.Command; } set { Instance.Command = value; } }
		public string Name { get { return ((ISequenceStep)Instance).Name; } set { ((ISequenceStep)Instance).Name = value; } }
		public SequenceStepType StepType { get { return ((ISequenceStep)Instance).StepType; } }
		public bool CanDelete { get { return ((ISequenceStep)Instance).CanDelete; } }
		public int StepIndex { get { return ((ISequenceStep)Instance).StepIndex; } }
		public void Delete() { ((ISequenceStep)Instance).Delete(); }
		public bool CopyToClipboard() { return ((ISequenceStep)Instance).CopyToClipboard(); }
		public void MoveTo(int index) { ((ISequenceStep)Instance).MoveTo(index); }
	}


	/// <summary>
	/// ReadOnly collection of <see cref="HfpHandsFreeCommandStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpHandsFreeCommandStepCollection : IEnumerable
	{
		internal readonly IHfpHandsFreeCommandStepCollection Instance;
		internal HfpHandsFreeCommandStepCollection(IHfpHandsFreeCommandStepCollection instance) { Instance = instance; }
		public int Count { get { return Instance.Count; } }
		public HfpHandsFreeCommandStep this[int index] { get { return new HfpHandsFreeCommandStep(Instance[index]); } }
		public HfpHandsFreeCommandStep Add() { return new HfpHandsFreeCommandStep(Instance.Add()); }
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}


	/// <summary>
	/// Wrapper for <see cref="IHfpHandsFreeStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpHandsFreeStep
	{
		internal readonly IHfpHandsFreeStep Instance;
		internal HfpHandsFreeStep(IHfpHandsFreeStep instance) { Instance = instance; }
		public bool Enabled { get { return ((IATCommandStep)Instance).Enabled; } set { ((IATCommandStep)Instance).Enabled = value; } }
		public string ATCommand { get { return ((IATCommandStep)Instance).ATCommand; } set { ((IATCommandStep)Instance).ATCommand = value; } }
		public double Delay { get { return ((IATCommandStep)Instance).Delay; } set { ((IATCommandStep)Instance).Delay = value; } }
		public BluetoothAtCommandWait Wait { get { return ((IATCommandStep)Instance).Wait; } set { ((IATCommandStep)Instance).Wait = value; } }
		public string Name { get { return ((ISequenceStep)Instance).Name; } set { ((ISequenceStep)Instance).Name = value; } }
		public SequenceStepType StepType { get { return ((ISequenceStep)Instance).StepType; } }
		public bool CanDelete { get { return ((ISequenceStep)Instance).CanDelete; } }
		public int StepIndex { get { return ((ISequenceStep)Instance).StepIndex; } }
		public void Delete() { ((ISequenceStep)Instance).Delete(); }
		public bool CopyToClipboard() { return ((ISequenceStep)Instance).CopyToClipboard(); }
		public void MoveTo(int index) { ((ISequenceStep)Instance).MoveTo(index); }
	}


	/// <summary>
	/// ReadOnly collection of <see cref="HfpHandsFreeStep"/>
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
	public sealed class HfpHandsFreeStepCollection : IEnumerable
	{
		internal readonly IHfpHandsFreeStepCollection Instance;
		internal HfpHandsFreeStepCollection(IHfpHandsFreeStepCollection instance) { Instance = instance; }
		public int Count { get { return Instance.Count; } }
		public HfpHandsFreeStep this[int index] { get { return new HfpHandsFreeStep(Instance[index]); } }
		public HfpHandsFreeStep Add() { return new HfpHandsFreeStep(Instance.Add()); }
		public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
	}

}
