namespace DalleVex.SbServices
{
    /// <summary>
    /// The bit depths the analyzer's recorder writes a saved acquisition in. The values follow the
    /// API's bit depth types (16 bit is 0, 24 bit 1), so a depth is cast from one to the other.
    /// </summary>
    public enum MeasurementRecorderBitDepth
    {
        Depth16,
        Depth24,
        Depth32,
    }
}
