using System;
using System.Linq;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The EQ a generator plays its levels through (a sine generator's AmplEq): none, a table of
    /// levels relative to the set level (dB), or a table of absolute levels by frequency.
    /// </summary>
    [KindTag("GenEQSettings")]
    public class GenEqSettingsKind : ContainerKind
    {
        public GenEqSettingsKind(Unit absoluteUnit = Unit.Volts, double level = 0.1, string name = "GenEQSettings")
            : base(name)
        {
            EqType = Add(new EnumKind<EQType>("EqType", API.EQType.None));
            XUnit = Add(new EnumKind<Unit>("XUnit", Unit.Hertz));
            YUnit = Add(new EnumKind<Unit>("YUnit", absoluteUnit));
            YUnitAbsolute = Add(new EnumKind<Unit>("YUnitAbsolute", absoluteUnit));
            YUnitRelative = Add(new EnumKind<Unit>("YUnitRelative", Unit.dB));
            Table = Add(new CustomKind<OmDataArray>("Table", new OmDataArray(new[] { 20.0, 20000.0 }, new[] { level, level }))
            {
                Writer = (element, table) => table?.SerializeToXml(element),
                Reader = element => element[OmDataArray.ElementName] is XmlElement segment ? OmDataArray.DeserializeFromXml(segment) : null,
            });
            EnableTable = AddTransient(new BoolKind("EnableTable"));
            EqGraph = AddTransient(new EqGraphKind());
            EqType.ValueChanged += (s, e) =>
            {
                EnableTable.Value = EqType.Value != API.EQType.None;
                YUnit.Value = UnitFor(EqType.Value);
                OnValuesChanged();
            };
            XUnit.ValueChanged += (s, e) => OnValuesChanged();
            YUnit.ValueChanged += (s, e) => OnValuesChanged();
            Table.ValueChanged += (s, e) => OnValuesChanged();
        }

        public EnumKind<EQType> EqType { get; }

        /// <summary>The unit of the table's frequencies.</summary>
        public EnumKind<Unit> XUnit { get; }

        /// <summary>The unit of the table's levels.</summary>
        public EnumKind<Unit> YUnit { get; }

        /// <summary>The unit of absolute levels (the generator's level unit).</summary>
        public EnumKind<Unit> YUnitAbsolute { get; }

        /// <summary>The unit of relative levels.</summary>
        public EnumKind<Unit> YUnitRelative { get; }

        /// <summary>The levels by frequency.</summary>
        public CustomKind<OmDataArray> Table { get; }

        /// <summary>Whether the table can be edited: an EQ is played.</summary>
        public BoolKind EnableTable { get; }

        /// <summary>The graph the table is edited on.</summary>
        public EqGraphKind EqGraph { get; }

        /// <summary>The unit family absolute levels are read in.</summary>
        public Unit BaseUnitAbsolute
        {
            get { return YUnitAbsolute.Value; }
        }

        /// <summary>Whether this is the EQ of the signal path setup's generator.</summary>
        public bool IsSignalPathSetupActive
        {
            get { return this.FindAncestorOf<SignalPathSetupContext>() != null; }
        }

        /// <summary>The table, its units or the type of EQ changed.</summary>
        public event EventHandler ValuesChanged;

        /// <summary>The types of EQ a generator can play (not the names that stand for them).</summary>
        public bool IncludeEqType(EQType type)
        {
            return type == API.EQType.None || type == API.EQType.Relative || type == API.EQType.Absolute;
        }

        /// <summary>
        /// The unit a table of <paramref name="type"/> holds its levels in: the table's own where
        /// it is of that type's unit family, else that type's (Relative: <see cref="YUnitRelative"/>,
        /// Absolute: <see cref="YUnitAbsolute"/>); the table's own for None.
        /// </summary>
        public Unit UnitFor(EQType type)
        {
            Unit unit = type == API.EQType.Relative ? YUnitRelative.Value : type == API.EQType.Absolute ? YUnitAbsolute.Value : YUnit.Value;
            return YUnit.Value.IsInSameFamily(unit) ? YUnit.Value : unit;
        }

        /// <summary>
        /// The level (in the base unit of <see cref="YUnitAbsolute"/>, V rms) the generator plays
        /// over frequency (Hz) for its set <paramref name="level"/> through this EQ: a relative
        /// table's gain times the set level, or an absolute table's level, between the table's
        /// points as <see cref="EqCurveFiles.Over"/> reads a curve. The table's unit tells which it
        /// holds (a relative unit such as dB: gains), as an imported table's unit sets its type.
        /// Null where no EQ is played (EqType None, or no table).
        /// </summary>
        public Func<double, double> LevelOver(double level, IReferencedValues unitRefs)
        {
            OmDataArray table = Table.Value;
            if (EqType.Value == API.EQType.None || table == null || table.Length == 0)
                return null;
            bool relative = YUnit.Value.IsInSameFamily(Unit.Ratio);
            double[] hz = UnitServices.ConvertTo(unitRefs, table.XValues.ToArray(), XUnit.Value, Unit.Hertz);
            double[] levels = UnitServices.ConvertTo(unitRefs, table.YValues.ToArray(), YUnit.Value, relative ? Unit.Ratio : YUnitAbsolute.Value.GetBaseUnit());
            Func<double, double> curve = EqCurveFiles.Over(hz, levels);
            return frequency => (relative ? level : 1) * curve(frequency);
        }

        /// <summary>
        /// Refuses x values that do not increase (a value twice, or a smaller one after a larger).
        /// For an EQ (<paramref name="isEq"/>) the values are frequencies above 0, and with
        /// <paramref name="lowestMaxFreq"/> the table must reach at least that frequency (Hz).
        /// </summary>
        public static void CheckXValues(double[] xValues, IReferencedValues unitRefs, Unit xUnit, bool isEq = false, double? lowestMaxFreq = null)
        {
            if (isEq)
            {
                EqCurveFiles.CheckXValues(xValues, unitRefs, xUnit);
                if (lowestMaxFreq != null && xValues.Length > 0 && UnitServices.ConvertTo(unitRefs, xValues.Last(), xUnit, Unit.Hertz) < lowestMaxFreq.Value)
                    throw ApiExtensions.MakeException(APError.MaximumEqFrequency);
                return;
            }
            for (int i = 1; i < xValues.Length; i++)
            {
                if (xValues[i] == xValues[i - 1])
                    throw ApiExtensions.MakeException(APError.GenEquXyFileCannotUseDuplicateXValues);
                if (xValues[i] < xValues[i - 1])
                    throw ApiExtensions.MakeException(APError.EqTableXValuesMustBeMonotonicallyIncreasing);
            }
        }

        private void OnValuesChanged()
        {
            ValuesChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
