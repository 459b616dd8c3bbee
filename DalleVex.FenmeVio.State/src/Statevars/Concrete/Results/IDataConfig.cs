namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>What a derived result's trace (or reading) is taken from; the editor that edits it follows its <see cref="ConfigType"/>.</summary>
    public enum DataConfigType
    {
        Invalid,
        Meter,
        Trace,
        Compare,
        EqXy,
        SensitivityMeter,
    }

    /// <summary>
    /// One trace (or reading) of a derived result: from which data of its source it is taken.
    /// A config does not change; a changed config is a new one. ToString describes it for lists.
    /// </summary>
    public interface IDataConfig
    {
        string Name { get; }

        DataConfigType ConfigType { get; }

        /// <summary>The same config under another name.</summary>
        IDataConfig CloneWithNewName(string name);
    }
}
