/*
 * An integer kind with optional inclusive bounds. Validate refuses a value below Min or above Max
 * with a ValueOutOfRange error, and a missing bound leaves that side open.
 */
using System;
using System.Xml;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.Statebase.General;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    /// <summary>An integer kind, optionally bounded by Min and Max; a value outside them is refused.</summary>
    public class IntKind : ScalarKind<int>, IIntKind_ReadWrite
    {
        public IntKind(string name, int defaultValue = 0, int? min = null, int? max = null, string fieldType = null)
            : base(name, defaultValue)
        {
            Min = min;
            Max = max;
            FieldType = fieldType ?? string.Empty;
        }

        public int? Min { get; }

        public int? Max { get; }

        public string FieldType { get; }

        protected override int Validate(int value)
        {
            // For example, with Min 1 and no Max, 0 is refused with the message "... must lie
            // between 1 and inf." and 1 is accepted.
            if ((Min.HasValue && value < Min.Value) || (Max.HasValue && value > Max.Value))
                throw StatebasePublic.MakeException(Name + " must lie between " + (Min?.ToString() ?? "-inf") + " and " + (Max?.ToString() ?? "inf") + ".", APError.ValueOutOfRange);
            return value;
        }

        protected internal override string ToXmlText()
        {
            return XmlConvert.ToString(Value);
        }

        protected internal override object FromXmlText(string text)
        {
            // XmlConvert parses in the invariant format, without thousands separators, after
            // surrounding spaces are trimmed.
            return XmlConvert.ToInt32(text.Trim());
        }
    }
}
