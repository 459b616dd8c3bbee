/*
 * Describes a comparison trace as a name plus two immutable side descriptions. It provides value
 * equality, a readable label, and XML reading and writing that hand each side its own prefixed
 * attributes.
 */
using System.Xml;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>A trace of a comparison result: the trace on the left compared with the trace on the right.</summary>
    public sealed class CompareTraceConfig : IDataConfig
    {
        public CompareTraceConfig(string name, CompareTraceConfigSide left, CompareTraceConfigSide right)
        {
            // A null name becomes empty so Equals and GetHashCode can use it without a null check.
            Name = name ?? string.Empty;
            Left = left;
            Right = right;
        }

        public string Name { get; }

        public CompareTraceConfigSide Left { get; }

        public CompareTraceConfigSide Right { get; }

        public DataConfigType ConfigType
        {
            get { return DataConfigType.Compare; }
        }

        public IDataConfig CloneWithNewName(string name)
        {
            // The sides are shared with the clone rather than copied; both sides expose only
            // read-only properties.
            return new CompareTraceConfig(name, Left, Right);
        }

        public override string ToString()
        {
            return Left + " / " + Right;
        }

        public override bool Equals(object obj)
        {
            // The static Equals is used for the sides so that a null side compares without
            // throwing.
            return obj is CompareTraceConfig other && other.Name == Name && Equals(other.Left, Left) && Equals(other.Right, Right);
        }

        public override int GetHashCode()
        {
            // Right is shifted so that swapping the two sides changes the hash, which a plain XOR
            // of both would not.
            return Name.GetHashCode() ^ Left.GetHashCode() ^ (Right.GetHashCode() << 1);
        }

        internal void WriteTo(XmlElement element)
        {
            Left.WriteTo(element, "Left");
            Right.WriteTo(element, "Right");
        }

        internal static CompareTraceConfig ReadFrom(XmlElement element)
        {
            // Both sides read their attributes from the same element, each under its own prefix,
            // "Left" or "Right".
            return new CompareTraceConfig(element.GetAttribute("Name"), CompareTraceConfigSide.ReadFrom(element, "Left"), CompareTraceConfigSide.ReadFrom(element, "Right"));
        }
    }
}
