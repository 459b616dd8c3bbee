namespace DalleVex.Core
{
    /// <summary>
    /// The units that values are stored, shown and typed in. Members that share a value are other
    /// names of one unit. UnitServices holds what each unit is: its text, its family (the units it
    /// converts to and from), its format and the reference a relative unit is computed from.
    /// Units added at run time for imported data (UnitServices.AddCustomEntry) take values from
    /// 1000 up.
    /// </summary>
    public enum Unit
    {
        /// <summary>No unit: a plain number.</summary>
        None = 0,
        NoUnit = None,
        Undefined = None,
        _Undefined = None,
        /// <summary>A unit text that is not known.</summary>
        Unknown = 1,
        /// <summary>Marks "no unit was given" where None is a valid answer.</summary>
        Reserved = 2,
        /// <summary>The unit is chosen from the data.</summary>
        Auto = 3,
        /// <summary>Not applicable: the caller's own default unit is used.</summary>
        NA = 4,

        // Analog level; the base is volts (rms).
        Volts = 10,
        V = Volts,
        Volt = Volts,
        Voltage = Volts,
        Vrms = Volts,
        Analog = Volts,
        mV = 11,
        dBV = 12,
        Dbv = dBV,
        dBu = 13,
        Dbu = dBu,
        /// <summary>Power in dB re 1 mW into the dBm reference impedance.</summary>
        dBm = 14,
        /// <summary>Power into the watts reference impedance.</summary>
        W = 15,
        /// <summary>dB relative to the analog input's reference A.</summary>
        dBrA = 16,
        dBr = dBrA,
        dBrB = 17,
        /// <summary>Sound pressure level through the microphone sensitivity of reference A.</summary>
        dBSpl_A = 18,
        dBSpl = dBSpl_A,
        dBSpl_B = 19,
        VoltsPeakMagnitude = 20,
        VoltDc = 21,
        Opwr = 22,
        Apwr = 23,
        Lip = 24,
        Lbr = 25,
        Lv = 26,
        Lo = 27,
        Fixed = 28,

        // Digital level; the base is the fraction of full scale.
        FS = 30,
        Fs = FS,
        Digital = FS,
        dBFS = 31,
        PercentFullScale = 32,
        /// <summary>dB relative to the digital input's reference A.</summary>
        DBFS_Peak_A = 33,
        DBFS_Peak_B = 34,
        /// <summary>Sound pressure level through the digital sensitivity of reference A.</summary>
        DBFS_RMS_A = 35,
        DBFS_RMS_B = 36,
        Bits = 37,
        Dpp = 38,
        DigitalDc = 39,

        // Ratios.
        Ratio = 40,
        Unitless = Ratio,
        Linear = Ratio,
        x = Ratio,
        dB = 41,
        Db = dB,
        Decibel = dB,
        CrestFactorDecibels = dB,
        PercentRatio = 42,
        VoltPerVolt = 43,
        MilliVoltPerVolt = 44,
        Percent = 50,
        Percentage = Percent,
        percent = Percent,
        p_ = Percent,
        EuPercent = Percent,
        Ppm = 51,
        Fraction = 52,
        Dc = 53,

        // Frequency.
        Hertz = 60,
        Hz = Hertz,
        HZ = Hertz,
        Hertz_Hz = Hertz,
        HzFrequency = Hertz,
        FrequencyHertz = Hertz,
        F = Hertz,
        KiloHertz = 61,
        SamplesPerSecond = 62,
        Harmonic = 63,

        // Time.
        Seconds = 70,
        Second = Seconds,
        S = Seconds,
        s = Seconds,
        Time = Seconds,
        time_s = Seconds,
        Milliseconds = 71,
        Millisecond = Milliseconds,
        MilliSeconds = Milliseconds,
        /// <summary>Seconds shown and typed as a time of day, hh:mm:ss.</summary>
        Hh = 72,
        Minutes = 73,
        Sample = 74,

        Degrees = 80,
        deg = Degrees,
        Deg = Degrees,
        DegPhase = Degrees,

        Ohms = 90,
        Ohm = Ohms,

        Temperature = 100,
        degC = Temperature,

        /// <summary>Sound pressure level, dB re 20 µPa.</summary>
        Spl = 110,
        Pa = 111,

        Bps = 120,
        BitsPerSecond = Bps,
        BpsCount = 121,
        Absolute = 122,
        Count = 123,
        InvStrain = 124,

        // Jitter.
        JitterSeconds = 130,
        Ui = 131,
        CustomUI = Ui,
        CustomDecibelUI = 132,
    }
}
