/*
 * A true/false kind written to XML as true or false and read back after trimming and lowering the
 * text, so " True " and 1 both give true.
 */
using System.Xml;
using DalleVex.Om.Common;

namespace DalleVex.Om.StatebaseServices.ConcreteKinds
{
    public class BoolKind : ScalarKind<bool>, IBoolKind_ReadWrite
    {
        public BoolKind(string name, bool defaultValue = false)
            : base(name, defaultValue)
        {
        }

        protected internal override string ToXmlText()
        {
            return XmlConvert.ToString(Value);
        }

        protected internal override object FromXmlText(string text)
        {
            return XmlConvert.ToBoolean(text.Trim().ToLowerInvariant());
        }
    }
}
