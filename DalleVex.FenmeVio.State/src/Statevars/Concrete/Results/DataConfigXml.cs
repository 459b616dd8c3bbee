using System;
using System.Linq;
using System.Xml;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// Writes the traces of derived results to the project XML: a kind holding an array of
    /// configs is an element with one child element per config, each config's fields as
    /// attributes (channel and trace selections as strings of 0 and 1).
    /// </summary>
    internal static class DataConfigXml
    {
        /// <summary>A kind holding traces of one config class, written and read by the given functions.</summary>
        public static CustomKind<T[]> ArrayKind<T>(string name, string itemElement, Action<T, XmlElement> write, Func<XmlElement, T> read)
            where T : class, IDataConfig
        {
            return new CustomKind<T[]>(name, new T[0])
            {
                Writer = (element, value) =>
                {
                    foreach (T config in value)
                    {
                        XmlElement item = element.OwnerDocument.CreateElement(itemElement);
                        item.SetAttribute("Name", config.Name);
                        write(config, item);
                        element.AppendChild(item);
                    }
                },
                Reader = element => element.SelectNodes(itemElement).OfType<XmlElement>().Select(read).ToArray(),
            };
        }

        public static string Flags(bool[] flags)
        {
            return new string((flags ?? new bool[0]).Select(f => f ? '1' : '0').ToArray());
        }

        public static bool[] ReadFlags(XmlElement element, string attribute)
        {
            return element.GetAttribute(attribute).Select(c => c == '1').ToArray();
        }

        public static void Set(XmlElement element, string attribute, int value)
        {
            element.SetAttribute(attribute, XmlConvert.ToString(value));
        }

        public static void Set(XmlElement element, string attribute, bool value)
        {
            element.SetAttribute(attribute, XmlConvert.ToString(value));
        }

        public static int ReadInt(XmlElement element, string attribute, int missing = 0)
        {
            string text = element.GetAttribute(attribute);
            return text.Length == 0 ? missing : XmlConvert.ToInt32(text);
        }

        public static bool ReadBool(XmlElement element, string attribute)
        {
            string text = element.GetAttribute(attribute);
            return text.Length > 0 && XmlConvert.ToBoolean(text.ToLowerInvariant());
        }

        public static T ReadEnum<T>(XmlElement element, string attribute, T missing)
            where T : struct
        {
            return Enum.TryParse(element.GetAttribute(attribute), out T value) ? value : missing;
        }

        /// <summary>"all channels", or the selected channels counted from 1 ("channels 1, 3").</summary>
        public static string DescribeChannels(bool allChannels, bool[] selected)
        {
            if (allChannels)
                return "all channels";
            int[] channels = Enumerable.Range(0, selected?.Length ?? 0).Where(i => selected[i]).Select(i => i + 1).ToArray();
            return channels.Length == 0 ? "no channel" : (channels.Length == 1 ? "channel " : "channels ") + string.Join(", ", channels);
        }
    }
}
