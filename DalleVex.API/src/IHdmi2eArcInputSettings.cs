namespace DalleVex.API
{
    /// <summary>
    /// Represents the properties of a HDMI 2.1 eARC digital input.
    /// </summary>
    public interface IHdmi2eArcInputSettings : ICommonDigitalInputSettings
    {       
        /// <summary>
        /// Get or set the resolution bit depth when operating in Capability Data Structure (CDS) Source mode.
        /// This property is valid in resolution "32 kHz"
        /// </summary>
        int BitDepth { get; set; }

        /// <summary>
        /// Name of the capability data structure in use; it is picked from
        /// AvailableCapabilityDataStructures.
        /// </summary>
        string SelectedCapabilityDataStructure { get; set; }
        string[] AvailableCapabilityDataStructures { get; }
        /// <summary>
        /// Loads a capability data structure from a file; replaceIfExists decides whether an
        /// existing one of the same name is overwritten.
        /// </summary>
        void LoadCapabilityDataStructure(string filename, bool replaceIfExists);
    }
}
