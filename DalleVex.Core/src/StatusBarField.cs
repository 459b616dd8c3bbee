namespace DalleVex.Core
{
    /// <summary>The fields of the status bar that show the analyzer's input state.</summary>
    public enum StatusBarField
    {
        InputConnector,
        /// <summary>The input connector of a numbered input.</summary>
        InputConnectorIndexed,
        CurrentInput,
        Fs,
        AudioMode,
        Audiomode = AudioMode,
        Hdmisr,
        Armed,
        Crest,
        Quantity,
        DigitalInputStreamType,
        DigitalInputMetadataFormat
    }
}
