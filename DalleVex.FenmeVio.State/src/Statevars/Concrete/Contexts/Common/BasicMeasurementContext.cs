namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the contexts of the acquiring measurements share.</summary>
    public static class BasicMeasurementContext
    {
        /// <summary>The bandwidth acquired data is analysed with: one of the analyzer's, or the setup's (TrackSetup).</summary>
        public enum AcquiredDataAnalogInputBandwidth
        {
            Bw3k,
            Bw3p5k,
            Bw5k,
            Bw7k,
            Bw10k,
            Bw20k44kHz,
            Bw20k,
            Bw40k88kHz,
            Bw40k,
            Bw80k176kHz,
            Bw80k,
            Bw250k,
            Bw500k,
            Bw1M,
            TrackSetup,
        }
    }
}
