namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Whether the Windows audio device of a connector is in use, gone, failed, or not one the analyzer can stand for.</summary>
    public enum WindowsAudioConnectionStatus
    {
        Connected,
        Disconnected,
        Error,
        AnalyzerNotRepresented
    }

    /// <summary>A Windows audio endpoint: its id and its name. Two devices are equal when their ids are.</summary>
    public class WindowsAudioDevice
    {
        public string Id { get; set; } = string.Empty;

        public string Name { get; set; } = string.Empty;

        public override bool Equals(object obj)
        {
            return obj is WindowsAudioDevice other && other.Id == Id;
        }

        public override int GetHashCode()
        {
            return (Id ?? string.Empty).GetHashCode();
        }
    }

    /// <summary>
    /// A sample format of a Windows audio device: rate, channels, the bits that carry the sample
    /// and the bits each sample takes. Two formats are equal when every field is.
    /// </summary>
    public class WindowsAudioFormat
    {
        public uint SampleRate { get; set; }

        public uint NumberOfChannels { get; set; }

        public uint BitDepth { get; set; }

        public uint WordWidth { get; set; }

        /// <summary>Whether the format can be played or recorded: each field set, and the sample's bits fitting its word.</summary>
        public bool IsValid => SampleRate > 0 && NumberOfChannels > 0 && BitDepth > 0 && BitDepth <= WordWidth && WordWidth % 8 == 0;

        public override bool Equals(object obj)
        {
            return obj is WindowsAudioFormat other && other.SampleRate == SampleRate && other.NumberOfChannels == NumberOfChannels
                && other.BitDepth == BitDepth && other.WordWidth == WordWidth;
        }

        public override int GetHashCode()
        {
            return (int)(SampleRate ^ (NumberOfChannels << 24) ^ (BitDepth << 16) ^ (WordWidth << 8));
        }
    }

    /// <summary>What a Windows audio connector's settings give the code that maps its channels: the channels mapped (empty for none) and the channels of the format.</summary>
    public interface IWindowsAudioConnectorKind
    {
        (byte[] chmapping, uint chCount) GetChannelMapping();
    }

    /// <summary>
    /// What the Windows audio host (the program's DalleVex.WindowsCoreAudio) tells the state: the
    /// render or capture devices present, and the formats a device takes. The program hands it in
    /// (OmManager.WindowsAudioHost).
    /// </summary>
    public interface IWindowsAudioHost
    {
        WindowsAudioDevice[] GetDevices(bool capture);

        WindowsAudioFormat[] GetFormats(WindowsAudioDevice device, bool capture);
    }
}
