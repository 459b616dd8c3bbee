namespace DalleVex.Core
{
    /// <summary>
    /// The references that relative units are computed from (see ReferencedValues).
    /// </summary>
    public enum ReferenceID
    {
        /// <summary>Impedance that dBm is computed into (analog input).</summary>
        AnalInLevelMax,
        /// <summary>Voltage that dBrA is relative to.</summary>
        AnalInRefA,
        AnalInRefB,
        /// <summary>dB added to dBrA readings.</summary>
        AnalInOffsetOfRefA,
        AnalInOffsetOfRefB,
        /// <summary>Impedance that watts are computed into (analog input).</summary>
        AnalInResistance,
        /// <summary>Microphone sensitivity (V/Pa) that dBSPL A is computed through.</summary>
        SpdifInRefA,
        SpdifInRefB,
        /// <summary>dB added to dBSPL A readings.</summary>
        SpdifInOffsetOfRefA,
        SpdifInOffsetOfRefB,
        /// <summary>Impedance that dBm is computed into (analog output).</summary>
        AnalOutLevelMax,
        /// <summary>Gain of the analog output path.</summary>
        AnalOutGainRatio,
        /// <summary>Impedance that watts are computed into (analog output).</summary>
        AnalOutResistance,
        /// <summary>Level (FS) that digital dBr A is relative to.</summary>
        DigInRefOfRefA,
        DigInRefOfRefB,
        DigInOffsetOfRefA,
        DigInOffsetOfRefB,
        /// <summary>Digital sensitivity (FS/Pa) that digital dBSPL A is computed through.</summary>
        DigInSplOfRefA,
        DigInSplOfRefB,
        DigInSplOfOffsetA,
        DigInSplOfOffsetB,
        /// <summary>Gain of the digital output path.</summary>
        DigOutRatio,
        /// <summary>Reference frequency.</summary>
        Frequency
    }
}
