/*
 * Holds one name and value pair, both fixed at construction.
 */
namespace TedsParser
{
    public class TedsKeyValue : ITedsKeyValue
    {
        public TedsKeyValue(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }
}
