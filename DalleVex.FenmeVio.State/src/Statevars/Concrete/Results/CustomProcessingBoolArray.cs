using System;
using System.Linq;
using System.Xml;
using DalleVex.CustomProcessing;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The value of a custom processing property that is a row of flags (channels to process, ...):
    /// what the flags stand for (<see cref="ArrayType"/>), their labels and their values. A value
    /// does not change; a changed row is a new one.
    /// </summary>
    public sealed class CustomProcessingBoolArray : IEquatable<CustomProcessingBoolArray>
    {
        public CustomProcessingBoolArray(string arrayType, string[] labels, bool[] values)
        {
            ArrayType = arrayType ?? string.Empty;
            Labels = labels ?? new string[0];
            Values = (bool[])(values ?? new bool[0]).Clone();
        }

        /// <summary>What the flags stand for: input channels, output channels, or the plug-in's own items.</summary>
        public string ArrayType { get; }

        public string[] Labels { get; }

        public bool[] Values { get; }

        public int Count
        {
            get { return Values.Length; }
        }

        public bool IsInputChannels
        {
            get { return ArrayType == TelviRixCustomProcessingLibrary.PropertyTypeInputChannel; }
        }

        public bool IsOutputChannels
        {
            get { return ArrayType == TelviRixCustomProcessingLibrary.PropertyTypeOutputChannel; }
        }

        /// <summary>The label of a flag; <paramref name="unnamed"/> names a flag that has none.</summary>
        public string GetLabel(int index, Func<int, string> unnamed)
        {
            return index < Labels.Length && !string.IsNullOrEmpty(Labels[index]) ? Labels[index] : unnamed(index);
        }

        public CustomProcessingBoolArray SetBoolValue(int index, bool value)
        {
            bool[] values = (bool[])Values.Clone();
            values[index] = value;
            return new CustomProcessingBoolArray(ArrayType, Labels, values);
        }

        /// <summary>The row with other values (as many as there are).</summary>
        public CustomProcessingBoolArray Update(bool[] values)
        {
            return new CustomProcessingBoolArray(ArrayType, Labels, values);
        }

        public bool Equals(CustomProcessingBoolArray other)
        {
            return other != null && other.ArrayType == ArrayType && other.Labels.SequenceEqual(Labels) && other.Values.SequenceEqual(Values);
        }

        public override bool Equals(object obj) => Equals(obj as CustomProcessingBoolArray);

        public override int GetHashCode() => ArrayType.GetHashCode() ^ Values.Length;

        internal void WriteTo(XmlElement element)
        {
            element.SetAttribute("ArrayType", ArrayType);
            element.SetAttribute("Values", DataConfigXml.Flags(Values));
            foreach (string label in Labels)
            {
                XmlElement child = element.OwnerDocument.CreateElement("Label");
                child.InnerText = label ?? string.Empty;
                element.AppendChild(child);
            }
        }

        internal static CustomProcessingBoolArray ReadFrom(XmlElement element, CustomProcessingBoolArray missing)
        {
            if (!element.HasAttribute("Values"))
                return missing;
            return new CustomProcessingBoolArray(element.GetAttribute("ArrayType"),
                element.SelectNodes("Label").Cast<XmlNode>().Select(n => n.InnerText).ToArray(),
                DataConfigXml.ReadFlags(element, "Values"));
        }
    }
}
