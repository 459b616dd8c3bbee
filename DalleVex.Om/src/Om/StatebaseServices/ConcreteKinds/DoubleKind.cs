using System;
using System.Xml;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.Statebase.General;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>
    /// A number stored in a fixed unit, optionally bounded. Its display unit is a kind of its own
    /// (a sibling in the same collection), so that the unit shown is state too.
    /// </summary>
    public class DoubleKind : ScalarKind<double>, IDoubleKind_ReadWrite
    {
        public DoubleKind(string name, Unit unit, double defaultValue = 0, IEnumKind_ReadWrite<Unit> displayUnit = null, double? min = null, double? max = null)
            : base(name, defaultValue)
        {
            Unit = unit;
            DisplayUnit = displayUnit;
            Min = min;
            Max = max;
        }

        public Unit Unit { get; }

        public IEnumKind_ReadWrite<Unit> DisplayUnit { get; }

        public double? Min { get; }

        public double? Max { get; }

        protected override double Validate(double value)
        {
            if ((Min.HasValue && value < Min.Value) || (Max.HasValue && value > Max.Value))
                throw StatebasePublic.MakeException(Name + " must lie between " + (Min?.ToString() ?? "-inf") + " and " + (Max?.ToString() ?? "inf") + " " + Unit.GetUnitString() + ".", APError.ValueOutOfRange);
            return value;
        }

        protected internal override string ToXmlText()
        {
            return XmlConvert.ToString(Value);
        }

        protected internal override object FromXmlText(string text)
        {
            return XmlConvert.ToDouble(text.Trim());
        }
    }
}
