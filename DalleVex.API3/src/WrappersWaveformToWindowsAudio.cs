/*
 * Exposes audio-related objects from the DalleVex.API namespace to COM clients by wrapping each
 * inner interface in a sealed, COM-visible class that forwards every read, write and call straight
 * through. Each wrapper keeps its inner object in a get-only Instance property set once by an
 * internal constructor, so only code in this assembly can create wrappers. Enum values cross
 * between same-named enum types in the two namespaces by numeric casts. Members that return
 * another inner object wrap it in a new wrapper on each call, while a few array members hand out
 * the inner interface objects unwrapped. APColor follows the same pattern around
 * System.Drawing.Color and adds named colors and a constructor from APColorEnum.
 */
namespace DalleVex.API3
{
    using System;
    using System.Linq.Expressions;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComVisible(true) with AutoDual gives COM clients a generated dual class interface holding
    /// the public members, for both early and late binding. Internal members such as Instance and
    /// the constructor stay hidden. With AutoDual, adding, removing or reordering public members
    /// changes the generated interface layout that early-bound clients depend on, so edit these
    /// classes with care.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WaveformFileSettings
    {

        /// <summary>
        /// The wrapped inner object that every member below forwards to. It is assigned only in the
        /// constructor, and the wrapper keeps no state of its own, so all values live in the inner
        /// object.
        /// </summary>
        internal DalleVex.API.IWaveformFileSettings Instance { get; }

        /// <summary>
        /// The constructor does not check instance. If it is given null, construction succeeds and
        /// the first member used throws a NullReferenceException.
        /// </summary>
        internal WaveformFileSettings(DalleVex.API.IWaveformFileSettings instance)
        {
            this.Instance = instance;
        }

        // Properties
        public bool IsEncoded
        {
            // Read-only here: the getter forwards, and the wrapper offers no setter.
            get => Instance.IsEncoded;
        }

        public string FileName
        {
            get => Instance.FileName;
        }

        public string Description
        {
            get => Instance.Description;
        }

        public bool HasTooManySamples
        {
            // Read-only flag forwarded as is. The wrapper computes nothing; the inner object
            // decides the value.
            get => Instance.HasTooManySamples;
        }

        public bool BitExactDigitalOutput
        {
            get => Instance.BitExactDigitalOutput;
            // Writes go straight to the inner object with no validation or change in this wrapper.
            set => Instance.BitExactDigitalOutput = value;
        }

        public int StartOffsetInSamples
        {
            // The sample-based and second-based offsets forward to two separate inner members. Any
            // conversion or syncing between them happens in the inner object, not here.
            get => Instance.StartOffsetInSamples;
            set => Instance.StartOffsetInSamples = value;
        }

        public double StartOffsetInSeconds
        {
            // A write here does not touch StartOffsetInSamples in this wrapper. Whether the inner
            // object updates the other form is decided there.
            get => Instance.StartOffsetInSeconds;
            set => Instance.StartOffsetInSeconds = value;
        }

        public DtsTransmitRate DtsTransmitRate
        {
            // The enum is cast by number between the two namespaces, so the values must match. A
            // number with no named member in the target enum still passes through without an
            // exception; for example, an inner value of 7 comes back as (DtsTransmitRate)7.
            get => (DtsTransmitRate)Instance.DtsTransmitRate;
            set => Instance.DtsTransmitRate = (DalleVex.API.DtsTransmitRate)value;
        }

        public DtsXPackMode DtsXTransmitMode
        {
            // The same numeric cast as above, between DtsXPackMode types, even though the property
            // is named DtsXTransmitMode.
            get => (DtsXPackMode)Instance.DtsXTransmitMode;
            set => Instance.DtsXTransmitMode = (DalleVex.API.DtsXPackMode)value;
        }

        public int DurationInSamples
        {
            // The duration in samples and the duration in seconds are separate forwards. This
            // wrapper does not derive one from the other.
            get => Instance.DurationInSamples;
        }

        public double DurationInSeconds
        {
            get => Instance.DurationInSeconds;
        }

        public bool ShowDurationInSeconds
        {
            get => Instance.ShowDurationInSeconds;
            // Only stored on the inner object; the wrapper never reads this flag itself, and
            // DurationInSeconds and DurationInSamples stay separate getters either way.
            set => Instance.ShowDurationInSeconds = value;
        }

        /// <summary>
        /// The channel index is cast into the inner enum before the call, and the result is cast
        /// back, so both directions depend on matching enum numbers.
        /// </summary>
        public WaveMultiChannelAssignment GetMultiWaveChannelAssignment(OutputChannelIndex ch)
        {
            return (WaveMultiChannelAssignment)Instance.GetMultiWaveChannelAssignment((DalleVex.API.OutputChannelIndex)ch);
        }

        /// <summary>
        /// Forwards a per-channel assignment. Both values are cast by number, and nothing here
        /// checks that the channel or assignment is valid.
        /// </summary>
        public void SetMultiWaveChannelAssignment(OutputChannelIndex ch, WaveMultiChannelAssignment assignment)
        {
            Instance.SetMultiWaveChannelAssignment((DalleVex.API.OutputChannelIndex)ch, (DalleVex.API.WaveMultiChannelAssignment)assignment);
        }

        /// <summary>
        /// Forwards a bulk reset. The cast setting tells the inner object which assignment scheme
        /// to apply; individual assignments made earlier are left to the inner object to replace.
        /// </summary>
        public void ResetChannelAssignments(WaveformChannelAssignments setting)
        {
            Instance.ResetChannelAssignments((DalleVex.API.WaveformChannelAssignments)setting);
        }
    }

    /// <summary>
    /// Wraps a waveform generator whose selection is a plain string, with the list of names read
    /// separately.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WaveformGenerator
    {

        /// <summary>
        /// The inner generator that both properties forward to.
        /// </summary>
        internal DalleVex.API.IWaveformGenerator Instance { get; }

        internal WaveformGenerator(DalleVex.API.IWaveformGenerator instance)
        {
            this.Instance = instance;
        }

        // Properties
        public string Waveform
        {
            get => Instance.Waveform;
            // The string is passed through unchanged. This wrapper does not check it against
            // WaveformNames, so any check or rejection happens in the inner object.
            set => Instance.Waveform = value;
        }

        public string[] WaveformNames
        {
            // Returns the inner object's array reference as is, so changes a .NET caller makes to
            // its elements are not separated from whatever the inner object holds.
            get => Instance.WaveformNames;
        }
    }

    /// <summary>
    /// Wraps one audio device: its identity, two flags, its channel list, and the mapping between
    /// device channels and numbered program channels.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WindowsAudioDevice
    {

        /// <summary>
        /// The inner device object. Each call to GetSelectedDevice on a settings wrapper builds a
        /// new WindowsAudioDevice around the inner object it returns.
        /// </summary>
        internal DalleVex.API.IWindowsAudioDevice Instance { get; }

        internal WindowsAudioDevice(DalleVex.API.IWindowsAudioDevice instance)
        {
            this.Instance = instance;
        }

        // Properties
        public string Id
        {
            get => Instance.Id;
        }

        public string Name
        {
            get => Instance.Name;
        }

        public bool VolumeTrackCh1
        {
            get => Instance.VolumeTrackCh1;
            // Forwarded flag. The wrapper applies no rule tying it to other properties.
            set => Instance.VolumeTrackCh1 = value;
        }

        public bool AutoMap
        {
            get => Instance.AutoMap;
            set => Instance.AutoMap = value;
        }

        public DalleVex.API.IWindowsAudioDeviceChannelInfo[] Channels
        {
            // Unlike GetChannelAssignment, this returns the inner IWindowsAudioDeviceChannelInfo
            // objects directly rather than WindowsAudioDeviceChannelInfo wrappers, so callers see
            // the inner interface's members.
            get => Instance.Channels;
        }

        public int BufferLength
        {
            // Read-only. The buffer length comes from the inner object, and no unit is set here.
            get => Instance.BufferLength;
        }

        /// <summary>
        /// Both channel numbers pass through unchanged. Range checks, and what happens when a
        /// device channel is already assigned, are left to the inner object.
        /// </summary>
        public void AssignChannel(int deviceChannel, int telvirixChannel)
        {
            Instance.AssignChannel(deviceChannel, telvirixChannel);
        }

        public void RemoveChannel(int deviceChannel)
        {
            // Removes by device channel number, the first parameter of AssignChannel, not by the
            // program channel number that GetChannelAssignment takes.
            Instance.RemoveChannel(deviceChannel);
        }

        public WindowsAudioDeviceChannelInfo GetChannelAssignment(int telvirixChannel)
        {
            // A new wrapper is created on every call, so two calls for the same channel give
            // different wrapper objects. Compare their properties, not the references. If the
            // inner call returns null, the wrapper is still built, and its members throw when
            // used.
            return new WindowsAudioDeviceChannelInfo(Instance.GetChannelAssignment(telvirixChannel));
        }
    }

    /// <summary>
    /// Read-only view of one channel entry, made by WindowsAudioDevice.GetChannelAssignment.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WindowsAudioDeviceChannelInfo
    {

        internal DalleVex.API.IWindowsAudioDeviceChannelInfo Instance { get; }

        internal WindowsAudioDeviceChannelInfo(DalleVex.API.IWindowsAudioDeviceChannelInfo instance)
        {
            this.Instance = instance;
        }

        // Properties
        public string Name
        {
            get => Instance.Name;
        }

        public int Channel
        {
            get => Instance.Channel;
        }

        public DoubleSetting Volume
        {
            // Each read wraps the inner Volume in a new DoubleSetting, so separate reads give
            // separate wrapper objects over whatever the inner property returns.
            get => new DoubleSetting(Instance.Volume);
        }
    }

    /// <summary>
    /// Read-only description of one audio format by four integers. It is made by GetSelectedFormat
    /// and accepted back by the SetSelectedFormat overload that takes a format object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WindowsAudioFormat
    {

        internal DalleVex.API.IWindowsAudioFormat Instance { get; }

        internal WindowsAudioFormat(DalleVex.API.IWindowsAudioFormat instance)
        {
            this.Instance = instance;
        }

        // Properties
        public int SampleRate
        {
            get => Instance.SampleRate;
        }

        public int NumberOfChannels
        {
            get => Instance.NumberOfChannels;
        }

        public int BitDepth
        {
            get => Instance.BitDepth;
        }

        public int WordWidth
        {
            // WordWidth and BitDepth are forwarded on their own; the wrapper does not relate or
            // check them.
            get => Instance.WordWidth;
        }
    }

    /// <summary>
    /// Device and format selection for input. The same member set appears in the output and general
    /// settings wrappers below, each forwarding to its own inner interface type.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WindowsAudioInputSettings
    {

        internal DalleVex.API.IWindowsAudioInputSettings Instance { get; }

        internal WindowsAudioInputSettings(DalleVex.API.IWindowsAudioInputSettings instance)
        {
            this.Instance = instance;
        }

        // Properties
        public string[] Devices
        {
            // The inner array is returned as is.
            get => Instance.Devices;
        }

        public WindowsAudioStatus Status
        {
            // The status enum is cast by number, so an unnamed inner value still passes through
            // without an exception.
            get => (WindowsAudioStatus)Instance.Status;
        }

        public DalleVex.API.IWindowsAudioFormat[] AvailableAudioFormats
        {
            // As with WindowsAudioDevice.Channels, the inner format objects come back unwrapped,
            // while GetSelectedFormat returns a wrapped WindowsAudioFormat.
            get => Instance.AvailableAudioFormats;
        }

        public WindowsAudioDevice GetSelectedDevice()
        {
            // Builds a new WindowsAudioDevice around whatever the inner object returns. Changes
            // made through it reach that inner device object directly.
            return new WindowsAudioDevice(Instance.GetSelectedDevice());
        }

        public void SetSelectedDevice(string deviceName)
        {
            // The name is passed unchanged. Matching it against Devices, and any error for an
            // unknown name, is left to the inner object.
            Instance.SetSelectedDevice(deviceName);
        }

        public WindowsAudioFormat GetSelectedFormat()
        {
            // A new wrapper is made on each call, so a format object read before a later
            // SetSelectedFormat call is not refreshed by this wrapper.
            return new WindowsAudioFormat(Instance.GetSelectedFormat());
        }

        public void SetSelectedFormat(int sampleRate, int numberOfChannels, int bitDepth, int wordWidth)
        {
            // The four values go through as separate integers with no check here that they form
            // one of the AvailableAudioFormats entries.
            Instance.SetSelectedFormat(sampleRate, numberOfChannels, bitDepth, wordWidth);
        }

        public void SetSelectedFormat(WindowsAudioFormat format)
        {
            // This overload unwraps format.Instance, so it takes only wrappers made in this
            // assembly. A null format throws a NullReferenceException before the inner object is
            // called.
            Instance.SetSelectedFormat(format.Instance);
        }
    }

    /// <summary>
    /// Output-side counterpart of the input settings, adding scaling mode, analog scaling factor
    /// and dither to the same device and format members.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WindowsAudioOutputSettings
    {

        internal DalleVex.API.IWindowsAudioOutputSettings Instance { get; }

        internal WindowsAudioOutputSettings(DalleVex.API.IWindowsAudioOutputSettings instance)
        {
            this.Instance = instance;
        }

        // Properties
        public WindowsAudioScalingMode OutputScalingMode
        {
            get => (WindowsAudioScalingMode)Instance.OutputScalingMode;
            // The enum is cast by number in both directions, with the same matching-values rule as
            // the other enum properties.
            set => Instance.OutputScalingMode = (DalleVex.API.WindowsAudioScalingMode)value;
        }

        public DoubleSetting AnalogOutputScalingFactor
        {
            // Each read builds a new DoubleSetting around the inner factor object.
            get => new DoubleSetting(Instance.AnalogOutputScalingFactor);
        }

        public bool Dither
        {
            get => Instance.Dither;
            // Forwarded flag. The wrapper applies no condition based on format or scaling mode.
            set => Instance.Dither = value;
        }

        public string[] Devices
        {
            get => Instance.Devices;
        }

        public WindowsAudioStatus Status
        {
            get => (WindowsAudioStatus)Instance.Status;
        }

        public DalleVex.API.IWindowsAudioFormat[] AvailableAudioFormats
        {
            get => Instance.AvailableAudioFormats;
        }

        /// <summary>
        /// Like the input side, each call returns a fresh wrapper around the inner selected device.
        /// </summary>
        public WindowsAudioDevice GetSelectedDevice()
        {
            return new WindowsAudioDevice(Instance.GetSelectedDevice());
        }

        public void SetSelectedDevice(string deviceName)
        {
            // The device name is passed through unchanged for the inner object to resolve.
            Instance.SetSelectedDevice(deviceName);
        }

        public WindowsAudioFormat GetSelectedFormat()
        {
            return new WindowsAudioFormat(Instance.GetSelectedFormat());
        }

        /// <summary>
        /// Raw-values overload: no check against the available formats in this wrapper.
        /// </summary>
        public void SetSelectedFormat(int sampleRate, int numberOfChannels, int bitDepth, int wordWidth)
        {
            Instance.SetSelectedFormat(sampleRate, numberOfChannels, bitDepth, wordWidth);
        }

        public void SetSelectedFormat(WindowsAudioFormat format)
        {
            // A null format fails here on format.Instance, before the inner call is made.
            Instance.SetSelectedFormat(format.Instance);
        }
    }

    /// <summary>
    /// The third wrapper with the device and format selection set, without the input- or
    /// output-only members.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class WindowsAudioSettings
    {

        internal DalleVex.API.IWindowsAudioSettings Instance { get; }

        internal WindowsAudioSettings(DalleVex.API.IWindowsAudioSettings instance)
        {
            this.Instance = instance;
        }

        // Properties
        public string[] Devices
        {
            get => Instance.Devices;
        }

        public WindowsAudioStatus Status
        {
            // The status is cast by number into the public enum.
            get => (WindowsAudioStatus)Instance.Status;
        }

        public DalleVex.API.IWindowsAudioFormat[] AvailableAudioFormats
        {
            get => Instance.AvailableAudioFormats;
        }

        public WindowsAudioDevice GetSelectedDevice()
        {
            // A new WindowsAudioDevice wrapper is made per call.
            return new WindowsAudioDevice(Instance.GetSelectedDevice());
        }

        public void SetSelectedDevice(string deviceName)
        {
            Instance.SetSelectedDevice(deviceName);
        }

        public WindowsAudioFormat GetSelectedFormat()
        {
            return new WindowsAudioFormat(Instance.GetSelectedFormat());
        }

        public void SetSelectedFormat(int sampleRate, int numberOfChannels, int bitDepth, int wordWidth)
        {
            // The four integers are passed unchanged.
            Instance.SetSelectedFormat(sampleRate, numberOfChannels, bitDepth, wordWidth);
        }

        public void SetSelectedFormat(WindowsAudioFormat format)
        {
            // Takes a WindowsAudioFormat wrapper, usually one from GetSelectedFormat, and passes
            // its inner object on.
            Instance.SetSelectedFormat(format.Instance);
        }
    }

    /// <summary>
    /// Wraps a System.Drawing.Color for COM clients. It exposes the HSB and ARGB readers and builds
    /// named colors for code in this assembly.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class APColor
    {

        /// <summary>
        /// System.Drawing.Color is a struct, so the wrapper holds its own copy, and changes to any
        /// other Color value do not affect it. Both constructors assign it.
        /// </summary>
        internal System.Drawing.Color Instance { get; }

        internal APColor(System.Drawing.Color instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// Returns a copy of the held struct for .NET code in this assembly. It is internal, so COM
        /// clients cannot call it.
        /// </summary>
        internal System.Drawing.Color ToColor()
        { 
            return this.Instance; 
        }

        // Methods
        public Single GetBrightness()
        {
            // System.Drawing.Color computes brightness as (max + min) / 2 of the red, green and
            // blue values scaled to 0–1. For Red (255, 0, 0) that is (1 + 0) / 2 = 0.5.
            return Instance.GetBrightness();
        }

        public Single GetHue()
        {
            // Hue in degrees from 0 up to 360, computed from the RGB values. Red gives 0, and a
            // gray with equal components also gives 0.
            return Instance.GetHue();
        }

        public Single GetSaturation()
        {
            // Saturation in the range 0–1. For Red, max 1 and min 0 at brightness 0.5 give (1 − 0)
            // / (1 + 0) = 1, while any gray gives 0.
            return Instance.GetSaturation();
        }

        public Int32 ToArgb()
        {
            // Packs alpha, red, green and blue into one Int32 with alpha in the top byte, so
            // opaque colors come out negative. For example, Red is 0xFFFF0000, which is −65536.
            return Instance.ToArgb();
        }

        /// <summary>
        /// The named colors are internal and static, so COM clients cannot reach them. Each read
        /// builds a new APColor around the matching System.Drawing.Color value rather than caching
        /// one.
        /// </summary>
        internal static APColor Transparent { get => new APColor(System.Drawing.Color.Transparent); }
        internal static APColor AliceBlue { get => new APColor(System.Drawing.Color.AliceBlue); }
        internal static APColor AntiqueWhite { get => new APColor(System.Drawing.Color.AntiqueWhite); }
        internal static APColor Aqua { get => new APColor(System.Drawing.Color.Aqua); }
        internal static APColor Aquamarine { get => new APColor(System.Drawing.Color.Aquamarine); }
        internal static APColor Azure { get => new APColor(System.Drawing.Color.Azure); }
        internal static APColor Beige { get => new APColor(System.Drawing.Color.Beige); }
        internal static APColor Bisque { get => new APColor(System.Drawing.Color.Bisque); }
        internal static APColor Black { get => new APColor(System.Drawing.Color.Black); }
        internal static APColor BlanchedAlmond { get => new APColor(System.Drawing.Color.BlanchedAlmond); }
        internal static APColor Blue { get => new APColor(System.Drawing.Color.Blue); }
        internal static APColor BlueViolet { get => new APColor(System.Drawing.Color.BlueViolet); }
        internal static APColor Brown { get => new APColor(System.Drawing.Color.Brown); }
        internal static APColor BurlyWood { get => new APColor(System.Drawing.Color.BurlyWood); }
        internal static APColor CadetBlue { get => new APColor(System.Drawing.Color.CadetBlue); }
        internal static APColor Chartreuse { get => new APColor(System.Drawing.Color.Chartreuse); }
        internal static APColor Chocolate { get => new APColor(System.Drawing.Color.Chocolate); }
        internal static APColor Coral { get => new APColor(System.Drawing.Color.Coral); }
        internal static APColor CornflowerBlue { get => new APColor(System.Drawing.Color.CornflowerBlue); }
        internal static APColor Cornsilk { get => new APColor(System.Drawing.Color.Cornsilk); }
        internal static APColor Crimson { get => new APColor(System.Drawing.Color.Crimson); }
        internal static APColor Cyan { get => new APColor(System.Drawing.Color.Cyan); }
        internal static APColor DarkBlue { get => new APColor(System.Drawing.Color.DarkBlue); }
        internal static APColor DarkCyan { get => new APColor(System.Drawing.Color.DarkCyan); }
        internal static APColor DarkGoldenrod { get => new APColor(System.Drawing.Color.DarkGoldenrod); }
        internal static APColor DarkGray { get => new APColor(System.Drawing.Color.DarkGray); }
        internal static APColor DarkGreen { get => new APColor(System.Drawing.Color.DarkGreen); }
        internal static APColor DarkKhaki { get => new APColor(System.Drawing.Color.DarkKhaki); }
        internal static APColor DarkMagenta { get => new APColor(System.Drawing.Color.DarkMagenta); }
        internal static APColor DarkOliveGreen { get => new APColor(System.Drawing.Color.DarkOliveGreen); }
        internal static APColor DarkOrange { get => new APColor(System.Drawing.Color.DarkOrange); }
        internal static APColor DarkOrchid { get => new APColor(System.Drawing.Color.DarkOrchid); }
        internal static APColor DarkRed { get => new APColor(System.Drawing.Color.DarkRed); }
        internal static APColor DarkSalmon { get => new APColor(System.Drawing.Color.DarkSalmon); }
        internal static APColor DarkSeaGreen { get => new APColor(System.Drawing.Color.DarkSeaGreen); }
        internal static APColor DarkSlateBlue { get => new APColor(System.Drawing.Color.DarkSlateBlue); }
        internal static APColor DarkSlateGray { get => new APColor(System.Drawing.Color.DarkSlateGray); }
        internal static APColor DarkTurquoise { get => new APColor(System.Drawing.Color.DarkTurquoise); }
        internal static APColor DarkViolet { get => new APColor(System.Drawing.Color.DarkViolet); }
        internal static APColor DeepPink { get => new APColor(System.Drawing.Color.DeepPink); }
        internal static APColor DeepSkyBlue { get => new APColor(System.Drawing.Color.DeepSkyBlue); }
        internal static APColor DimGray { get => new APColor(System.Drawing.Color.DimGray); }
        internal static APColor DodgerBlue { get => new APColor(System.Drawing.Color.DodgerBlue); }
        internal static APColor Firebrick { get => new APColor(System.Drawing.Color.Firebrick); }
        internal static APColor FloralWhite { get => new APColor(System.Drawing.Color.FloralWhite); }
        internal static APColor ForestGreen { get => new APColor(System.Drawing.Color.ForestGreen); }
        internal static APColor Fuchsia { get => new APColor(System.Drawing.Color.Fuchsia); }
        internal static APColor Gainsboro { get => new APColor(System.Drawing.Color.Gainsboro); }
        internal static APColor GhostWhite { get => new APColor(System.Drawing.Color.GhostWhite); }
        internal static APColor Gold { get => new APColor(System.Drawing.Color.Gold); }
        internal static APColor Goldenrod { get => new APColor(System.Drawing.Color.Goldenrod); }
        internal static APColor Gray { get => new APColor(System.Drawing.Color.Gray); }
        internal static APColor Green { get => new APColor(System.Drawing.Color.Green); }
        internal static APColor GreenYellow { get => new APColor(System.Drawing.Color.GreenYellow); }
        internal static APColor Honeydew { get => new APColor(System.Drawing.Color.Honeydew); }
        internal static APColor HotPink { get => new APColor(System.Drawing.Color.HotPink); }
        internal static APColor IndianRed { get => new APColor(System.Drawing.Color.IndianRed); }
        internal static APColor Indigo { get => new APColor(System.Drawing.Color.Indigo); }
        internal static APColor Ivory { get => new APColor(System.Drawing.Color.Ivory); }
        internal static APColor Khaki { get => new APColor(System.Drawing.Color.Khaki); }
        internal static APColor Lavender { get => new APColor(System.Drawing.Color.Lavender); }
        internal static APColor LavenderBlush { get => new APColor(System.Drawing.Color.LavenderBlush); }
        internal static APColor LawnGreen { get => new APColor(System.Drawing.Color.LawnGreen); }
        internal static APColor LemonChiffon { get => new APColor(System.Drawing.Color.LemonChiffon); }
        internal static APColor LightBlue { get => new APColor(System.Drawing.Color.LightBlue); }
        internal static APColor LightCoral { get => new APColor(System.Drawing.Color.LightCoral); }
        internal static APColor LightCyan { get => new APColor(System.Drawing.Color.LightCyan); }
        internal static APColor LightGoldenrodYellow { get => new APColor(System.Drawing.Color.LightGoldenrodYellow); }
        internal static APColor LightGreen { get => new APColor(System.Drawing.Color.LightGreen); }
        internal static APColor LightGray { get => new APColor(System.Drawing.Color.LightGray); }
        internal static APColor LightPink { get => new APColor(System.Drawing.Color.LightPink); }
        internal static APColor LightSalmon { get => new APColor(System.Drawing.Color.LightSalmon); }
        internal static APColor LightSeaGreen { get => new APColor(System.Drawing.Color.LightSeaGreen); }
        internal static APColor LightSkyBlue { get => new APColor(System.Drawing.Color.LightSkyBlue); }
        internal static APColor LightSlateGray { get => new APColor(System.Drawing.Color.LightSlateGray); }
        internal static APColor LightSteelBlue { get => new APColor(System.Drawing.Color.LightSteelBlue); }
        internal static APColor LightYellow { get => new APColor(System.Drawing.Color.LightYellow); }
        internal static APColor Lime { get => new APColor(System.Drawing.Color.Lime); }
        internal static APColor LimeGreen { get => new APColor(System.Drawing.Color.LimeGreen); }
        internal static APColor Linen { get => new APColor(System.Drawing.Color.Linen); }
        internal static APColor Magenta { get => new APColor(System.Drawing.Color.Magenta); }
        internal static APColor Maroon { get => new APColor(System.Drawing.Color.Maroon); }
        internal static APColor MediumAquamarine { get => new APColor(System.Drawing.Color.MediumAquamarine); }
        internal static APColor MediumBlue { get => new APColor(System.Drawing.Color.MediumBlue); }
        internal static APColor MediumOrchid { get => new APColor(System.Drawing.Color.MediumOrchid); }
        internal static APColor MediumPurple { get => new APColor(System.Drawing.Color.MediumPurple); }
        internal static APColor MediumSeaGreen { get => new APColor(System.Drawing.Color.MediumSeaGreen); }
        internal static APColor MediumSlateBlue { get => new APColor(System.Drawing.Color.MediumSlateBlue); }
        internal static APColor MediumSpringGreen { get => new APColor(System.Drawing.Color.MediumSpringGreen); }
        internal static APColor MediumTurquoise { get => new APColor(System.Drawing.Color.MediumTurquoise); }
        internal static APColor MediumVioletRed { get => new APColor(System.Drawing.Color.MediumVioletRed); }
        internal static APColor MidnightBlue { get => new APColor(System.Drawing.Color.MidnightBlue); }
        internal static APColor MintCream { get => new APColor(System.Drawing.Color.MintCream); }
        internal static APColor MistyRose { get => new APColor(System.Drawing.Color.MistyRose); }
        internal static APColor Moccasin { get => new APColor(System.Drawing.Color.Moccasin); }
        internal static APColor NavajoWhite { get => new APColor(System.Drawing.Color.NavajoWhite); }
        internal static APColor Navy { get => new APColor(System.Drawing.Color.Navy); }
        internal static APColor OldLace { get => new APColor(System.Drawing.Color.OldLace); }
        internal static APColor Olive { get => new APColor(System.Drawing.Color.Olive); }
        internal static APColor OliveDrab { get => new APColor(System.Drawing.Color.OliveDrab); }
        internal static APColor Orange { get => new APColor(System.Drawing.Color.Orange); }
        internal static APColor OrangeRed { get => new APColor(System.Drawing.Color.OrangeRed); }
        internal static APColor Orchid { get => new APColor(System.Drawing.Color.Orchid); }
        internal static APColor PaleGoldenrod { get => new APColor(System.Drawing.Color.PaleGoldenrod); }
        internal static APColor PaleGreen { get => new APColor(System.Drawing.Color.PaleGreen); }
        internal static APColor PaleTurquoise { get => new APColor(System.Drawing.Color.PaleTurquoise); }
        internal static APColor PaleVioletRed { get => new APColor(System.Drawing.Color.PaleVioletRed); }
        internal static APColor PapayaWhip { get => new APColor(System.Drawing.Color.PapayaWhip); }
        internal static APColor PeachPuff { get => new APColor(System.Drawing.Color.PeachPuff); }
        internal static APColor Peru { get => new APColor(System.Drawing.Color.Peru); }
        internal static APColor Pink { get => new APColor(System.Drawing.Color.Pink); }
        internal static APColor Plum { get => new APColor(System.Drawing.Color.Plum); }
        internal static APColor PowderBlue { get => new APColor(System.Drawing.Color.PowderBlue); }
        internal static APColor Purple { get => new APColor(System.Drawing.Color.Purple); }
        internal static APColor Red { get => new APColor(System.Drawing.Color.Red); }
        internal static APColor RosyBrown { get => new APColor(System.Drawing.Color.RosyBrown); }
        internal static APColor RoyalBlue { get => new APColor(System.Drawing.Color.RoyalBlue); }
        internal static APColor SaddleBrown { get => new APColor(System.Drawing.Color.SaddleBrown); }
        internal static APColor Salmon { get => new APColor(System.Drawing.Color.Salmon); }
        internal static APColor SandyBrown { get => new APColor(System.Drawing.Color.SandyBrown); }
        internal static APColor SeaGreen { get => new APColor(System.Drawing.Color.SeaGreen); }
        internal static APColor SeaShell { get => new APColor(System.Drawing.Color.SeaShell); }
        internal static APColor Sienna { get => new APColor(System.Drawing.Color.Sienna); }
        internal static APColor Silver { get => new APColor(System.Drawing.Color.Silver); }
        internal static APColor SkyBlue { get => new APColor(System.Drawing.Color.SkyBlue); }
        internal static APColor SlateBlue { get => new APColor(System.Drawing.Color.SlateBlue); }
        internal static APColor SlateGray { get => new APColor(System.Drawing.Color.SlateGray); }
        internal static APColor Snow { get => new APColor(System.Drawing.Color.Snow); }
        internal static APColor SpringGreen { get => new APColor(System.Drawing.Color.SpringGreen); }
        internal static APColor SteelBlue { get => new APColor(System.Drawing.Color.SteelBlue); }
        internal static APColor Tan { get => new APColor(System.Drawing.Color.Tan); }
        internal static APColor Teal { get => new APColor(System.Drawing.Color.Teal); }
        internal static APColor Thistle { get => new APColor(System.Drawing.Color.Thistle); }
        internal static APColor Tomato { get => new APColor(System.Drawing.Color.Tomato); }
        internal static APColor Turquoise { get => new APColor(System.Drawing.Color.Turquoise); }
        internal static APColor Violet { get => new APColor(System.Drawing.Color.Violet); }
        internal static APColor Wheat { get => new APColor(System.Drawing.Color.Wheat); }
        internal static APColor White { get => new APColor(System.Drawing.Color.White); }
        internal static APColor WhiteSmoke { get => new APColor(System.Drawing.Color.WhiteSmoke); }
        internal static APColor Yellow { get => new APColor(System.Drawing.Color.Yellow); }
        internal static APColor YellowGreen { get => new APColor(System.Drawing.Color.YellowGreen); }

        /// <summary>
        /// The only public constructor. It maps an APColorEnum value to a Color through
        /// APColorExtensions.ToColor and keeps the result in Instance, just as the internal
        /// constructor does with a Color passed in.
        /// </summary>
        public APColor(APColorEnum val)
        {
            Instance = APColorExtensions.ToColor(val);
        }
    }
}
