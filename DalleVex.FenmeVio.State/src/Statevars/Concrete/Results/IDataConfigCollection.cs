using System;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The traces of a derived result, as the trace list of its properties edits them.</summary>
    public interface IDataConfigCollection
    {
        /// <summary>The traces as they stand now.</summary>
        IDataConfig[] GetConfigArray();

        /// <summary>Replaces the traces; each must be of the kind the result takes.</summary>
        void SetConfigArray(IDataConfig[] configs);

        /// <summary>Raised when the traces changed.</summary>
        event EventHandler ConfigArrayChanged;

        /// <summary>A new trace with the defaults, under a name no trace has yet; it is not added.</summary>
        IDataConfig CreateNewConfig();
    }
}
