namespace DalleVex.Common.Asio.Delegates
{
    /// <summary>
    /// Input samples collected over numBuffers buffer switches: one array a mapped input, as fractions
    /// of full scale (-1 to 1), the sample rate, and the device channel of each array.
    /// </summary>
    public delegate void HandleInputSamplesDelegate(double[][] samples, double sampleRate, int[] channels, int numBuffers, int bufferSize);

    /// <summary>A generator trigger (GEN_TRIG); the position is in samples, or in seconds from the host.</summary>
    public delegate void HandleGenTrigDelegate(double trigPos);

    /// <summary>The driver asks the host to close and reopen the device.</summary>
    public delegate void HandleResetRequestDelegate();

    public delegate void HandleSampleRateChangedDelegate(double sampleRate);

    /// <summary>The device started (with its buffer size in samples) or stopped.</summary>
    public delegate void HandleOnStartChangedDelegate(bool started, int bufferSize);

    public delegate void HandleOnStateChangedDelegate(DalleVex.Common.AsioState state);
}
