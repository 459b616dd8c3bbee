/*
 * Keeps one warning text per channel and writes it to XML or reads it back. Each warning is a
 * String child of a ChannelWarnings element, in channel order.
 */
using System.Linq;
using System.Xml;

namespace DalleVex.Om.Common
{
    /// <summary>A warning text per channel of a reading (empty where a channel has none).</summary>
    public sealed class ChannelWarnings
    {
        public const string ElementName = "ChannelWarnings";

        public static readonly ChannelWarnings None = new ChannelWarnings(new string[0]);

        private readonly string[] _warnings;

        public ChannelWarnings(string[] warnings)
        {
            _warnings = warnings ?? new string[0];
        }

        public string GetChannelWarning(int channel)
        {
            // A negative or too-large channel, or a null entry, gives the empty text, so callers
            // may ask for any channel number without checking the count.
            return channel >= 0 && channel < _warnings.Length ? _warnings[channel] ?? string.Empty : string.Empty;
        }

        public void SerializeToXml(XmlElement parent)
        {
            XmlElement element = parent.OwnerDocument.CreateElement(ElementName);
            foreach (string warning in _warnings)
            {
                XmlElement child = parent.OwnerDocument.CreateElement("String");
                // A null warning is written as an empty String element, so the channel positions
                // still line up on reading.
                child.InnerText = warning ?? string.Empty;
                element.AppendChild(child);
            }
            parent.AppendChild(element);
        }

        /// <summary>Reads the warnings; a missing element gives none.</summary>
        public static ChannelWarnings DeserializeFromXml(XmlElement element)
        {
            return element == null ? None : new ChannelWarnings(element.SelectNodes("String").Cast<XmlNode>().Select(n => n.InnerText).ToArray());
        }
    }
}
