using System;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The transducer sensitivities of an input's channels as the references grid edits them:
    /// each channel's sensitivity with its nominal value and tolerance, told when any of them
    /// changes.
    /// </summary>
    public interface ISensitivityCollectionKind
    {
        /// <summary>The sensitivity settings of a channel (0 = Ch1).</summary>
        SensitivitySettingsKind this[int channel] { get; }

        /// <summary>Raised after a channel's sensitivity, serial number, nominal value or tolerance changed.</summary>
        event EventHandler SettingsChanged;

        /// <summary>Whether a channel's tolerance differs from its default.</summary>
        bool HaveTolerancesChangedFromDefault { get; }

        /// <summary>Sets every channel's tolerance back to its default.</summary>
        void ResetTolerances();
    }
}
