namespace TedsParser
{
    /// <summary>
    /// One decoded TEDS entry: its display name and its value as text.
    /// </summary>
    public interface ITedsKeyValue
    {
        string Name { get; }
        string Value { get; }
    }
}
