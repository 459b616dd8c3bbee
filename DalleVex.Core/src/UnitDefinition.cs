/*
 * Builds a static table of units, each with a pair of functions that map a value in the unit to
 * the linear value of its quantity and back. Two units convert by going through that linear value,
 * e.g. 500 mV gives 0.5 linear, and that reads as 0.5 V or about -6.02 dBV. Relative units read
 * their reference levels, sensitivities and offsets from an IReferencedValues at conversion time,
 * so one definition serves any reference set. The static constructor fills All and ByUnit and only
 * then derives Families, so units added later are found by ByUnit but are listed in no family.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.Core
{
    /// <summary>
    /// What UnitServices knows of one unit: its text, the family it is listed in (named by the
    /// family's base unit), the quantity it measures and how a value in it maps to and from the
    /// plain linear value of that quantity (volts, FS, ratio, Hz, s, ...).
    /// </summary>
    internal sealed class UnitDefinition
    {
        /// <summary>
        /// Both functions take the reference set as their first argument; absolute units ignore it.
        /// </summary>
        private readonly Func<IReferencedValues, double, double> _toLinear;
        private readonly Func<IReferencedValues, double, double> _fromLinear;

        internal UnitDefinition(Unit unit, string text, Unit baseUnit, string quantity, string formatText,
            Func<IReferencedValues, double, double> toLinear, Func<IReferencedValues, double, double> fromLinear)
        {
            Unit = unit;
            Text = text;
            BaseUnit = baseUnit;
            Quantity = quantity;
            FormatText = formatText;
            _toLinear = toLinear;
            _fromLinear = fromLinear;
        }

        public Unit Unit { get; }
        public string Text { get; }
        public Unit BaseUnit { get; }
        /// <summary>Units of one quantity convert to each other.</summary>
        public string Quantity { get; }
        public string FormatText { get; }
        /// <summary>
        /// IsDb, NegativeAllowed, LogAllowed and CursorsAllowed are plain flags that the table sets
        /// after construction; of these, only CursorsAllowed starts true.
        /// </summary>
        public bool IsDb { get; set; }
        public bool NegativeAllowed { get; set; }
        public bool LogAllowed { get; set; }
        public bool CursorsAllowed { get; set; } = true;
        /// <summary>The reference the unit is relative to; null for an absolute unit.</summary>
        public ReferenceID? Reference { get; set; }
        /// <summary>The unit the reference is shown in.</summary>
        public Unit ReferenceUnit { get; set; }
        /// <summary>Relative to a reference of the analyzer's inputs.</summary>
        public bool IsInputReferenced { get; set; }
        /// <summary>A plain number with no quantity: it passes through conversions unchanged.</summary>
        public bool IsPlain => Quantity == null;

        /// <summary>
        /// A missing reference shows as NaN in the result, since Ref returns NaN and it carries
        /// through the arithmetic.
        /// </summary>
        public double ToLinear(IReferencedValues refs, double value) => _toLinear(refs, value);
        public double FromLinear(IReferencedValues refs, double linear) => _fromLinear(refs, linear);
    }

    /// <summary>The table of units and their families.</summary>
    internal static class UnitTable
    {
        /// <summary>
        /// The pressure in pascals that is 0 dB SPL.
        /// </summary>
        internal const double SplReferencePascal = 20e-6;
        internal const double DbuReferenceVolts = 0.77459666924148338;

        /// <summary>
        /// All keeps insertion order, which sets the order within each family; ByUnit keeps the
        /// last definition added for a unit.
        /// </summary>
        internal static readonly List<UnitDefinition> All = new List<UnitDefinition>();
        internal static readonly Dictionary<Unit, UnitDefinition> ByUnit = new Dictionary<Unit, UnitDefinition>();
        /// <summary>The units listed for each family base, in list order.</summary>
        internal static readonly Dictionary<Unit, Unit[]> Families = new Dictionary<Unit, Unit[]>();

        static UnitTable()
        {
            // Plain units have no quantity and convert by identity.
            Plain(Unit.None, string.Empty);
            Plain(Unit.Unknown, string.Empty);
            Plain(Unit.Reserved, string.Empty);
            Plain(Unit.Auto, string.Empty);
            Plain(Unit.NA, string.Empty);

            // Analog level: linear value in volts rms.
            Linear(Unit.Volts, "V", Unit.Volts, "Voltage", 1, "S3").LogAllowed = true;
            Linear(Unit.mV, "mV", Unit.Volts, "Voltage", 1e-3, "F3").LogAllowed = true;
            Decibel(Unit.dBV, "dBV", Unit.Volts, "Voltage", 1);
            Decibel(Unit.dBu, "dBu", Unit.Volts, "Voltage", DbuReferenceVolts);
            // dBm is power in milliwatts into the AnalInLevelMax reference, read in ohms: V =
            // sqrt(1e-3 * R * 10^(dBm/10)). With R = 600, 0 dBm gives about 0.775 V, and 10 *
            // log10(0.775² / 600 / 1e-3) brings it back to 0.
            Add(new UnitDefinition(Unit.dBm, "dBm", Unit.Volts, "Voltage", "F3",
                (r, v) => Math.Sqrt(1e-3 * Ref(r, ReferenceID.AnalInLevelMax, Unit.Ohms) * Math.Pow(10, v / 10)),
                (r, l) => 10 * Math.Log10(l * l / Ref(r, ReferenceID.AnalInLevelMax, Unit.Ohms) / 1e-3))
            { IsDb = true, NegativeAllowed = true, Reference = ReferenceID.AnalInLevelMax, ReferenceUnit = Unit.Ohms, IsInputReferenced = true });
            // Watts turn into volts through the AnalInResistance reference as V = sqrt(P * R),
            // e.g. 1 W into 8 ohms gives about 2.83 V.
            Add(new UnitDefinition(Unit.W, "W", Unit.Volts, "Voltage", "S3",
                (r, v) => Math.Sqrt(v * Ref(r, ReferenceID.AnalInResistance, Unit.Ohms)),
                (r, l) => l * l / Ref(r, ReferenceID.AnalInResistance, Unit.Ohms))
            { LogAllowed = true, Reference = ReferenceID.AnalInResistance, ReferenceUnit = Unit.Ohms, IsInputReferenced = true });
            // The relative levels take analog reference A or B in volts, plus that reference's
            // offset.
            Relative(Unit.dBrA, "dBrA", Unit.Volts, "Voltage", ReferenceID.AnalInRefA, ReferenceID.AnalInOffsetOfRefA, Unit.Volts);
            Relative(Unit.dBrB, "dBrB", Unit.Volts, "Voltage", ReferenceID.AnalInRefB, ReferenceID.AnalInOffsetOfRefB, Unit.Volts);
            SoundPressure(Unit.dBSpl_A, "dBSPL1", Unit.Volts, "Voltage", ReferenceID.SpdifInRefA, ReferenceID.SpdifInOffsetOfRefA);
            SoundPressure(Unit.dBSpl_B, "dBSPL2", Unit.Volts, "Voltage", ReferenceID.SpdifInRefB, ReferenceID.SpdifInOffsetOfRefB);
            Linear(Unit.VoltsPeakMagnitude, "Vp", Unit.VoltsPeakMagnitude, "PeakVoltage", 1, "S3").LogAllowed = true;
            Linear(Unit.VoltDc, "VDC", Unit.VoltDc, "DcVoltage", 1, "S3").NegativeAllowed = true;
            // Each of these units is its own base and its own quantity, with its enum name as both
            // text and quantity.
            foreach (Unit level in new[] { Unit.Opwr, Unit.Apwr, Unit.Lip, Unit.Lbr, Unit.Lv, Unit.Lo, Unit.Fixed })
            {
                Linear(level, level.ToString(), level, level.ToString(), 1, "S3");
            }

            // Digital level: linear value in fractions of full scale.
            Linear(Unit.FS, "FS", Unit.FS, "Digital", 1, "S3").LogAllowed = true;
            Decibel(Unit.dBFS, "dBFS", Unit.FS, "Digital", 1);
            // %FS is scaled by 0.01, so 50 %FS is 0.5 FS, or about -6.02 dBFS.
            Linear(Unit.PercentFullScale, "%FS", Unit.FS, "Digital", 0.01, "F3").LogAllowed = true;
            Relative(Unit.DBFS_Peak_A, "dBrA", Unit.FS, "Digital", ReferenceID.DigInRefOfRefA, ReferenceID.DigInOffsetOfRefA, Unit.FS);
            Relative(Unit.DBFS_Peak_B, "dBrB", Unit.FS, "Digital", ReferenceID.DigInRefOfRefB, ReferenceID.DigInOffsetOfRefB, Unit.FS);
            SoundPressure(Unit.DBFS_RMS_A, "dBSPL1", Unit.FS, "Digital", ReferenceID.DigInSplOfRefA, ReferenceID.DigInSplOfOffsetA);
            SoundPressure(Unit.DBFS_RMS_B, "dBSPL2", Unit.FS, "Digital", ReferenceID.DigInSplOfRefB, ReferenceID.DigInSplOfOffsetB);
            Linear(Unit.Bits, "LSB", Unit.Bits, "Bits", 1, "F0");
            Linear(Unit.Dpp, "Dpp", Unit.Dpp, "Dpp", 1, "S3");
            Linear(Unit.DigitalDc, "FS DC", Unit.DigitalDc, "DigitalDc", 1, "S3").NegativeAllowed = true;

            // Ratios: linear value as a plain factor.
            Linear(Unit.Ratio, "X", Unit.Ratio, "Ratio", 1, "S3").LogAllowed = true;
            Decibel(Unit.dB, "dB", Unit.Ratio, "Ratio", 1);
            Linear(Unit.PercentRatio, "%", Unit.Ratio, "Ratio", 0.01, "F3").LogAllowed = true;
            Linear(Unit.VoltPerVolt, "V/V", Unit.Ratio, "Ratio", 1, "S3").LogAllowed = true;
            Linear(Unit.MilliVoltPerVolt, "mV/V", Unit.Ratio, "Ratio", 1e-3, "F3").LogAllowed = true;
            Linear(Unit.Percent, "%", Unit.Percent, "Ratio", 0.01, "F3").LogAllowed = true;
            Linear(Unit.Ppm, "ppm", Unit.Ppm, "Ratio", 1e-6, "F3").NegativeAllowed = true;
            Linear(Unit.Fraction, "frac", Unit.Fraction, "Ratio", 1, "F6");
            Linear(Unit.Dc, "DC", Unit.Dc, "Dc", 1, "S3").NegativeAllowed = true;

            Linear(Unit.Hertz, "Hz", Unit.Hertz, "Frequency", 1, "S3").LogAllowed = true;
            Linear(Unit.KiloHertz, "kHz", Unit.Hertz, "Frequency", 1e3, "F3").LogAllowed = true;
            Linear(Unit.SamplesPerSecond, "S/s", Unit.SamplesPerSecond, "Frequency", 1, "S3").LogAllowed = true;
            Linear(Unit.Harmonic, "H", Unit.Harmonic, "Harmonic", 1, "F0").CursorsAllowed = false;

            Linear(Unit.Seconds, "s", Unit.Seconds, "Time", 1, "S3").LogAllowed = true;
            Linear(Unit.Milliseconds, "ms", Unit.Seconds, "Time", 1e-3, "F3").LogAllowed = true;
            Linear(Unit.Hh, "hh:mm:ss", Unit.Seconds, "Time", 1, @"Thh\:mm\:ss\.fff");
            // Minutes keep their own base but share the Time quantity with seconds, scaled by 60:
            // 2 min is 120 s.
            Linear(Unit.Minutes, "min", Unit.Minutes, "Time", 60, "F3");
            Linear(Unit.Sample, "samples", Unit.Sample, "Samples", 1, "F0").NegativeAllowed = true;
            // JitterSeconds shares the text s with Seconds but is a base of its own; unit texts
            // such as %, dBrA and s are not unique keys.
            Linear(Unit.JitterSeconds, "s", Unit.JitterSeconds, "Time", 1, "S3").LogAllowed = true;
            Linear(Unit.Ui, "UI", Unit.Ui, "UnitInterval", 1, "S3").LogAllowed = true;
            Decibel(Unit.CustomDecibelUI, "dBUI", Unit.Ui, "UnitInterval", 1);

            Linear(Unit.Degrees, "deg", Unit.Degrees, "Angle", 1, "F3").NegativeAllowed = true;
            Linear(Unit.Ohms, "Ω", Unit.Ohms, "Resistance", 1, "S3").LogAllowed = true;
            Linear(Unit.Temperature, "°C", Unit.Temperature, "Temperature", 1, "F1").NegativeAllowed = true;
            // dB SPL is 20 * log10(p / 20e-6), so 1 Pa is about 94 dB SPL, and 94 reads back as
            // about 1.0 Pa.
            Decibel(Unit.Spl, "dBSPL", Unit.Spl, "Pressure", SplReferencePascal);
            Linear(Unit.Pa, "Pa", Unit.Spl, "Pressure", 1, "S3").LogAllowed = true;
            Linear(Unit.Bps, "bps", Unit.Bps, "BitRate", 1, "S3").LogAllowed = true;
            Linear(Unit.BpsCount, "bits", Unit.BpsCount, "BitCount", 1, "F0");
            Linear(Unit.Absolute, "#", Unit.Absolute, "Absolute", 1, "F0").NegativeAllowed = true;
            Linear(Unit.Count, "counts", Unit.Count, "Count", 1, "F0").LogAllowed = true;
            Linear(Unit.InvStrain, "1/strain", Unit.InvStrain, "InvStrain", 1, "E3").LogAllowed = true;

            // GroupBy keeps the order in which bases first appear and the order of units within
            // each group.
            foreach (var group in All.GroupBy(d => d.BaseUnit))
            {
                Families[group.Key] = group.Select(d => d.Unit).ToArray();
            }
            // A percent or ppm setting may also be shown in the other ratio units its users read.
            Families[Unit.Percent] = new[] { Unit.Percent, Unit.dB };
            // As with Percent above, each entry replaces the family the grouping built for that
            // base; Ppm and Minutes were bases of one unit each.
            Families[Unit.Ppm] = new[] { Unit.Ppm, Unit.Percent };
            Families[Unit.Minutes] = new[] { Unit.Minutes, Unit.Seconds };
        }

        /// <summary>
        /// A reference value in the given unit; NaN when it is not set. A reference held in a unit
        /// of another quantity is taken as it is.
        /// </summary>
        internal static double Ref(IReferencedValues refs, ReferenceID id, Unit unit)
        {
            double value;
            Unit heldIn;
            if (refs == null || !refs.TryGetReference(id, out value, out heldIn))
            {
                return double.NaN;
            }
            UnitDefinition held, wanted;
            // Converts only between absolute units of one quantity, by way of the linear value,
            // e.g. a reference held as 500 mV and asked for in volts gives 0.5. A held relative
            // unit, an unknown unit, a plain unit or another quantity returns the raw number.
            if (heldIn != unit && ByUnit.TryGetValue(heldIn, out held) && ByUnit.TryGetValue(unit, out wanted)
                && held.Quantity != null && held.Quantity == wanted.Quantity && held.Reference == null)
            {
                // The held unit is absolute, so it needs no reference set.
                return wanted.FromLinear(null, held.ToLinear(null, value));
            }
            return value;
        }

        /// <summary>An offset in dB; an offset that is not set is 0.</summary>
        private static double Offset(IReferencedValues refs, ReferenceID id)
        {
            double value;
            Unit unit;
            // A NaN or missing offset counts as 0, and the unit it is held in is ignored.
            return refs != null && refs.TryGetReference(id, out value, out unit) && !double.IsNaN(value) ? value : 0;
        }

        internal static void Add(UnitDefinition definition)
        {
            // Adding a unit twice keeps both in All while ByUnit points to the second.
            All.Add(definition);
            ByUnit[definition.Unit] = definition;
        }

        private static void Plain(Unit unit, string text)
        {
            Add(new UnitDefinition(unit, text, unit, null, "S3", (r, v) => v, (r, l) => l) { NegativeAllowed = true, LogAllowed = true });
        }

        internal static UnitDefinition Linear(Unit unit, string text, Unit baseUnit, string quantity, double scale, string formatText)
        {
            // scale is linear units per unit: mV uses 1e-3, so 250 mV maps to 0.25 V and 0.25 V
            // maps back to 250.
            var definition = new UnitDefinition(unit, text, baseUnit, quantity, formatText, (r, v) => v * scale, (r, l) => l / scale);
            Add(definition);
            return definition;
        }

        private static void Decibel(Unit unit, string text, Unit baseUnit, string quantity, double reference)
        {
            // Amplitude decibels against a fixed reference; with the dBu reference, 0 dBu is about
            // 0.775 V, and a linear value of 0 gives -Infinity while a negative one gives NaN.
            Add(new UnitDefinition(unit, text, baseUnit, quantity, "F3",
                (r, v) => reference * Math.Pow(10, v / 20), (r, l) => 20 * Math.Log10(l / reference))
            { IsDb = true, NegativeAllowed = true });
        }

        /// <summary>dB relative to a reference level, plus the reference's offset.</summary>
        private static void Relative(Unit unit, string text, Unit baseUnit, string quantity, ReferenceID reference, ReferenceID offset, Unit referenceUnit)
        {
            // With reference A at 0.5 V and offset 0, 6.02 dBrA gives 0.5 * 10^(6.02/20), about 1
            // V; an offset of 3 shifts that same voltage to 9.02 dBrA.
            Add(new UnitDefinition(unit, text, baseUnit, quantity, "F3",
                (r, v) => Ref(r, reference, referenceUnit) * Math.Pow(10, (v - Offset(r, offset)) / 20),
                (r, l) => 20 * Math.Log10(l / Ref(r, reference, referenceUnit)) + Offset(r, offset))
            { IsDb = true, NegativeAllowed = true, Reference = reference, ReferenceUnit = referenceUnit, IsInputReferenced = true });
        }

        /// <summary>
        /// Sound pressure level in dB re 20 µPa, from a level through a sensitivity (level per
        /// pascal), plus the reference's offset.
        /// </summary>
        private static void SoundPressure(Unit unit, string text, Unit baseUnit, string quantity, ReferenceID sensitivity, ReferenceID offset)
        {
            // The sensitivity is read with Unit.None, which has no quantity, so Ref returns it as
            // held; e.g. 0.05 V/Pa at 94 dB SPL gives 0.05 * 20e-6 * 10^(94/20), about 0.05 V.
            Add(new UnitDefinition(unit, text, baseUnit, quantity, "F3",
                (r, v) => Ref(r, sensitivity, Unit.None) * SplReferencePascal * Math.Pow(10, (v - Offset(r, offset)) / 20),
                (r, l) => 20 * Math.Log10(l / Ref(r, sensitivity, Unit.None) / SplReferencePascal) + Offset(r, offset))
            { IsDb = true, NegativeAllowed = true, Reference = sensitivity, IsInputReferenced = true });
        }
    }
}
