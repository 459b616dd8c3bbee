/*
 * Holds, as an immutable value, the two zero-based channels a sensitivity meter reads, plus a
 * name. Each change method returns a new instance, and Equals and GetHashCode compare by value.
 * WriteTo and ReadFrom move the two channels through XML attributes, while the name is only read
 * back.
 */
using System.Xml;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A reading of a sensitivity meter: the reference channel of the source and the channel of the target result it is held against.</summary>
    public sealed class SensitivityMeterDataConfig : IDataConfig
    {
        /// <summary>
        /// Channels are stored without any range check. Only a null name is replaced, by the empty
        /// string, so Name.GetHashCode never meets null.
        /// </summary>
        public SensitivityMeterDataConfig(string name, int refChannel, int targetChannel)
        {
            Name = name ?? string.Empty;
            RefChannel = refChannel;
            TargetChannel = targetChannel;
        }

        public string Name { get; }

        public int RefChannel { get; }

        public int TargetChannel { get; }

        public DataConfigType ConfigType
        {
            get { return DataConfigType.SensitivityMeter; }
        }

        public IDataConfig CloneWithNewName(string name)
        {
            return new SensitivityMeterDataConfig(name, RefChannel, TargetChannel);
        }

        public SensitivityMeterDataConfig ChangeRefChannel(int refChannel)
        {
            return new SensitivityMeterDataConfig(Name, refChannel, TargetChannel);
        }

        public SensitivityMeterDataConfig ChangeTargetChannel(int targetChannel)
        {
            return new SensitivityMeterDataConfig(Name, RefChannel, targetChannel);
        }

        public override string ToString()
        {
            // Channels are stored from 0 and shown from 1: reference 0 with target 1 reads
            // "reference channel 1, target channel 2".
            return "reference channel " + (RefChannel + 1) + ", target channel " + (TargetChannel + 1);
        }

        public override bool Equals(object obj)
        {
            return obj is SensitivityMeterDataConfig other && other.Name == Name && other.RefChannel == RefChannel && other.TargetChannel == TargetChannel;
        }

        public override int GetHashCode()
        {
            // Shifting the target by 8 keeps swapped pairs apart: reference 1 with target 2 gives
            // 1 ^ 512 = 513, while reference 2 with target 1 gives 2 ^ 256 = 258. Each is then
            // XORed with the name's hash.
            return Name.GetHashCode() ^ RefChannel ^ (TargetChannel << 8);
        }

        internal void WriteTo(XmlElement element)
        {
            DataConfigXml.Set(element, "RefChannel", RefChannel);
            DataConfigXml.Set(element, "TargetChannel", TargetChannel);
        }

        internal static SensitivityMeterDataConfig ReadFrom(XmlElement element)
        {
            return new SensitivityMeterDataConfig(element.GetAttribute("Name"), DataConfigXml.ReadInt(element, "RefChannel"), DataConfigXml.ReadInt(element, "TargetChannel"));
        }
    }
}
