/*
 * Pairs the settings of one settling reading with its settling type; both are set once in the
 * constructor and cannot change afterwards.
 */
using DalleVex.Om;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settling settings of one reading of a measurement.</summary>
    public class SettlingItem
    {
        public SettlingItem(SettlingParamsKind settler, SettlingParametersType settlingType)
        {
            Settler = settler;
            // Stored as given; nothing here compares it with the settler's own SettlingType.
            SettlingType = settlingType;
        }

        public SettlingParamsKind Settler { get; }

        public SettlingParametersType SettlingType { get; }
    }
}
