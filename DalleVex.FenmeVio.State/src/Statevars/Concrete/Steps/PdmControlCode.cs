using System.Xml.Serialization;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One control code sent to a PDM microphone: the byte sent and how many times in a row. A
    /// list of them is written as ArrayOfPdmControlCode, each code with Value and Count attributes.
    /// A class: an array of codes may hold empty entries, and the user model copies each code by Clone.
    /// </summary>
    public class PdmControlCode
    {
        /// <summary>A copy of this code, sharing nothing with it.</summary>
        public PdmControlCode Clone()
        {
            return (PdmControlCode)MemberwiseClone();
        }

        [XmlAttribute]
        public byte Value { get; set; }

        [XmlAttribute]
        public short Count { get; set; }

        public override string ToString()
        {
            return Value + " x " + Count;
        }
    }
}
