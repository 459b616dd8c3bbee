using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The limits of one output connector as the project settings dialog proposes them: the level
    /// limit, and for the transducer interface the positive and negative offset limits, each with
    /// whether it applies.
    /// </summary>
    public sealed class VMaxLimits
    {
        public VMaxLimits(VmaxConnectorType connector, bool enabled, double vmax)
            : this(connector, enabled, vmax, false, 0, false, 0)
        {
        }

        public VMaxLimits(VmaxConnectorType connector, bool enabled, double vmax,
            bool positiveOffsetEnabled, double positiveOffset, bool negativeOffsetEnabled, double negativeOffset)
        {
            Connector = connector;
            Enabled = enabled;
            Vmax = vmax;
            PositiveOffsetEnabled = positiveOffsetEnabled;
            PositiveOffset = positiveOffset;
            NegativeOffsetEnabled = negativeOffsetEnabled;
            NegativeOffset = negativeOffset;
        }

        public VmaxConnectorType Connector { get; }

        public bool Enabled { get; }

        /// <summary>The level limit, in volts.</summary>
        public double Vmax { get; }

        public bool PositiveOffsetEnabled { get; }

        /// <summary>The highest DC offset, in volts.</summary>
        public double PositiveOffset { get; }

        public bool NegativeOffsetEnabled { get; }

        /// <summary>The lowest DC offset, in volts.</summary>
        public double NegativeOffset { get; }
    }
}
