using System.Xml.Serialization;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One control code sent to a PDM microphone: the byte sent and how many times in a row. A
    /// list of them is written as ArrayOfPdmControlCode, each code with Value and Count attributes.
    /// </summary>
    public struct PdmControlCode
    {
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
