/*
 * Gives COM access to the aux control output settings that a wrapped
 * ISequenceEndAuxControlSettings keeps for three ends of a sequence: all measurements passed, any
 * measurement failed, or cancelled. Each property has no setter and returns a new AuxControl
 * wrapper on every read.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceEndAuxControlSettings"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceEndAuxControlSettings
    {
        internal ISequenceEndAuxControlSettings Instance { get; }

        internal SequenceEndAuxControlSettings(ISequenceEndAuxControlSettings instance)
        {
            Instance = instance;
        }

        public AuxControl AuxControlOutSettingsForAllMeasurementsPassed => new AuxControl(Instance.AuxControlOutSettingsForAllMeasurementsPassed);
        public AuxControl AuxControlOutSettingsForAnyMeasurementFailed => new AuxControl(Instance.AuxControlOutSettingsForAnyMeasurementFailed);
        public AuxControl AuxControlOutSettingsForSequenceCancelled => new AuxControl(Instance.AuxControlOutSettingsForSequenceCancelled);
    }
}
