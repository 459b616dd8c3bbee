/*
 * Checks how UnitServices formats and parses text, converts units through ReferencedValues, raises
 * errors for bad input, and saves custom units into project XML and restores them. The invariant
 * culture keeps decimal points from depending on the machine. Refs builds a ReferencedValues from
 * (id, value, unit) triples.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using DalleVex.Core;
using Xunit;

namespace DalleVex.Core.Tests
{
    public class UnitServicesTests
    {
        public UnitServicesTests()
        {
            // xUnit makes a new instance for each test, so every test starts under the invariant
            // culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        }

        private static ReferencedValues Refs(params (ReferenceID id, double value, Unit unit)[] refs)
        {
            var dictionary = new Dictionary<ReferenceID, Tuple<double, Unit>>();
            foreach (var r in refs)
            {
                // A repeated id throws from Dictionary.Add.
                dictionary.Add(r.id, Tuple.Create(r.value, r.unit));
            }
            return new ReferencedValues(dictionary);
        }

        [Fact]
        public void FormattedValuesReadBackInTheirUnit()
        {
            // Values get an engineering prefix and three decimals: 1500 Hz becomes 1.500 kHz, and
            // 0.5 V becomes 20·log10(0.5) = -6.021 dBV.
            Assert.Equal("1.500 kHz", UnitServices.GetString(ReferencedValues.Empty, 1500, Unit.Hz, Unit.Hz));
            Assert.Equal("-6.021 dBV", UnitServices.GetString(null, 0.5, Unit.Volts, Unit.dBV));
            Assert.Equal("----", UnitServices.GetString(ReferencedValues.Empty, double.NaN));

            Unit display = Unit.Hz;
            Assert.Equal(1500, UnitServices.GetDouble(ReferencedValues.Empty, "1.500 kHz", Unit.Hz, double.NaN, ref display), 9);
            // The unit found in the text is written back to display through ref.
            Assert.Equal(Unit.Hz, display);

            display = Unit.Volts;
            Assert.Equal(0.5, UnitServices.GetDouble(null, "-6.0206 dBV", Unit.Volts, double.NaN, ref display), 4);
            Assert.Equal(Unit.dBV, display);
        }

        [Fact]
        public void TextWithoutUnitIsReadInTheDisplayUnitAndUnitOnlyTextKeepsTheValue()
        {
            Unit display = Unit.mV;
            // The text has no unit, so "2" is read as 2 mV, which is 0.002 V, and display is kept.
            Assert.Equal(0.002, UnitServices.GetDouble(null, "2", Unit.Volts, double.NaN, ref display), 12);
            Assert.Equal(Unit.mV, display);

            display = Unit.Volts;
            // A bare prefix scales the value, so 2m = 0.002, without changing display.
            Assert.Equal(0.002, UnitServices.GetDouble(null, "2m", Unit.Volts, double.NaN, ref display), 12);
            Assert.Equal(Unit.Volts, display);

            Assert.Equal(0.3, UnitServices.GetDouble(null, "dBu", Unit.Volts, 0.3, ref display));
            Assert.Equal(Unit.dBu, display);

            // Time text reads as seconds: 1·3600 + 2·60 + 3.5 = 3723.5.
            Assert.Equal(3723.5, UnitServices.GetDouble(ReferencedValues.Empty, "01:02:03.5", Unit.Hh, 0, out Unit used), 9);
        }

        [Fact]
        public void BadTextAndIncompatibleUnitsThrow()
        {
            Unit display = Unit.Volts;
            Assert.Equal(CoreError.InvalidUnit, Assert.Throws<CoreException>(() => UnitServices.GetDouble(null, "3 foo", Unit.Volts, 0, ref display)).ErrorCode);
            // With NaN as the value to keep, text holding only a unit is an InvalidFormat error,
            // unlike the 0.3 case above.
            Assert.Equal(CoreError.InvalidFormat, Assert.Throws<CoreException>(() => UnitServices.GetDouble(null, "dBV", Unit.Volts, double.NaN, ref display)).ErrorCode);
            Assert.Equal(CoreError.UnitsAreIncompatible, Assert.Throws<CoreException>(() => UnitServices.ConvertTo(null, 1.0, Unit.Hz, Unit.Volts)).ErrorCode);
            Assert.Equal(CoreError.InvalidUnitName, Assert.Throws<CoreException>(() => UnitServices.GetUnitFromStringExact("foo", Unit.Volts, true)).ErrorCode);
            // Without the throw flag, an unknown name falls back to the given unit.
            Assert.Equal(Unit.Volts, UnitServices.GetUnitFromStringExact("foo", Unit.Volts));
        }

        [Fact]
        public void RelativeUnitsFollowTheirReferences()
        {
            var refs = Refs((ReferenceID.AnalInRefA, 500, Unit.mV), (ReferenceID.AnalInOffsetOfRefA, 1, Unit.dBr),
                            (ReferenceID.AnalInLevelMax, 600, Unit.Ohms), (ReferenceID.SpdifInRefA, 0.05, Unit.FS));

            // 1 V against the 500 mV reference is 20·log10(2) ≈ 6.021 dB, and adding the 1 dBr
            // offset gives 7.021 dBrA.
            Assert.Equal(20 * Math.Log10(2) + 1, refs.ConvertTo(1.0, Unit.Volts, Unit.dBrA), 9);
            Assert.Equal(1.0, refs.ConvertTo(20 * Math.Log10(2) + 1, Unit.dBrA, Unit.Volts), 9);
            // dBm uses the 600 Ω reference: 1 V across it gives 1/600 W, taken against 1 mW.
            Assert.Equal(10 * Math.Log10(1.0 / 600 / 1e-3), refs.ConvertTo(1.0, Unit.Volts, Unit.dBm), 9);
            // 0.05 V from a 50 mV/Pa microphone is 1 Pa: 94 dBSPL.
            Assert.Equal(20 * Math.Log10(1 / 20e-6), refs.ConvertTo(0.05, Unit.Volts, Unit.dBSpl_A), 9);
            Assert.Equal("7.021 dBrA (re 500.000 mV)", refs.GetStringWithRefInfoIfAny(1.0, Unit.Volts, Unit.dBrA));

            // With no dBrB reference, the conversion gives NaN instead of throwing.
            Assert.True(double.IsNaN(ReferencedValues.Empty.ConvertTo(1.0, Unit.Volts, Unit.dBrB)));
        }

        [Fact]
        public void CustomUnitsRoundTripThroughTheProjectXml()
        {
            Unit custom = UnitServices.AddCustomEntry("furlongs");
            // Adding the same name twice returns the same unit.
            Assert.Equal(custom, UnitServices.AddCustomEntry("furlongs"));
            Assert.Equal(Unit.Unknown, UnitServices.LookupUnit("parsecs", "Input"));

            var doc = new XmlDocument();
            XmlElement envelope = doc.CreateElement("CustomDataEnvelope");
            UnitServices.SerializeToXml(envelope, new XmlProtectedDocument(doc));
            // Deserializing null clears the custom units, so furlongs no longer resolves.
            UnitServices.DeserializeFromXml(null);
            Assert.Equal(Unit.Unknown, UnitServices.LookupUnit("furlongs", "Input"));

            // Restoring the envelope brings back the same Unit value for the name.
            UnitServices.DeserializeFromXml(envelope);
            Assert.Equal(custom, UnitServices.LookupUnit("furlongs", "Output"));
            Assert.Equal("furlongs", custom.GetUnitString());
        }
    }
}
