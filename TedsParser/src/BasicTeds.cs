/*
 * Decodes the fixed header fields of a basic TEDS block from raw bytes and stores them as ordered
 * name/value text pairs. The constructor reads each field from a BitStream in sequence, so the
 * field order and widths decide which bits each value gets. The pairs can then be read as a
 * two-column table, as a list of key/value objects, or looked up by name.
 */
using System.Collections.Generic;
using System.Linq;
using TedsParser.Properties;

namespace TedsParser
{
    public class BasicTeds
    {
        /// <summary>
        /// These lists run in parallel: entry i of _names pairs with entry i of _values, and every
        /// accessor relies on that.
        /// </summary>
        private readonly List<string> _names;
        private readonly List<string> _values;

        public BasicTeds(byte[] data, bool is1Dot0 = true)
        {
            var bits = new BitStream(data);

            _names = new List<string>();
            _values = new List<string>();

            // The widths depend on is1Dot0: the manufacturer id is 14 or 12 bits and the model
            // number 15 or 16 bits. The later fields have fixed widths and start wherever the
            // previous field ended.
            var manId = bits.GetBitField(is1Dot0 ? 14 : 12);
            Add(Resources.TedsManfId, manId);
            Add(Resources.TedsManfName, ManId.LookupManName(manId));
            Add(Resources.TedsModelNumber, bits.GetBitField(is1Dot0 ? 15 : 16));
            Add(Resources.TedsVersionLetter, bits.GetBitField(5));
            Add(Resources.TedsVersionNumber, bits.GetBitField(6));
            Add(Resources.TedsSerialNumber, bits.GetBitField(24));
           
        }

        public object[,] GetTabularData()
        {
            var retVal = new object[_names.Count, 2];
            for (var i = 0; i < _names.Count; i++)
            {
                retVal[i, 0] = _names[i];
                retVal[i, 1] = _values[i];
            }
            return retVal;
        }

        /// <summary>
        /// Builds a new list on each read, pairing each name with the value at the same index.
        /// </summary>
        public List<ITedsKeyValue> KeyValues => _names.Select((t, index) => new TedsKeyValue(t, _values[index])).Cast<ITedsKeyValue>().ToList();

        public void Add(object name, object value)
        {
            Add (name.ToString(), value.ToString());
        }

        public void Add(string name, int value)
        {
            Add(name, value.ToString());
        }

        public void Add(string name, string value)
        {
            _names.Add(name);
            _values.Add(value);
        }

        /// <summary>
        /// Returns the value of the first name that matches exactly (ordinal, so case-sensitive),
        /// or an empty string when none matches.
        /// </summary>
        public string LookupVariable(string name)
        {
            for (var i = 0; i < _names.Count; i++)
            {
                if (string.CompareOrdinal(_names[i], name) == 0)
                {
                    return _values[i];
                }
            }
            return string.Empty;
        }
    }
}
