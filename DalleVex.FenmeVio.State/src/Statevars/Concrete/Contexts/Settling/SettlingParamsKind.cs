using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How a reading is judged settled: after a delay, the readings within a tolerance (percent,
    /// or degrees for a phase) over a time or a number of cycles, flat or averaged.
    /// </summary>
    public class SettlingParamsKind : ContainerKind
    {
        public SettlingParamsKind(SettlingParametersType type)
            : base(type.ToString())
        {
            SettlingType = type;
            Enabled = Add(new BoolKind("Enabled", true));
            Algorithm = Add(new EnumKind<SettlingAlgorithm>("Algorithm", SettlingAlgorithm.Flat));
            DelayTime = Add(new DoubleKind("DelayTime", Unit.Seconds, 0.02, null, 0));
            DelayCycles = Add(new DoubleKind("DelayCycles", Unit.Count, 3, null, 0));
            SettlingTime = Add(new DoubleKind("SettlingTime", Unit.Seconds, 0.06, null, 0));
            SettlingCycles = Add(new DoubleKind("SettlingCycles", Unit.Count, 3, null, 0));
            PercentTolerance = Add(new DoubleKind("PercentTolerance", Unit.Percent, 1, null, 0));
            DegreesTolerance = Add(new DoubleKind("DegreesTolerance", Unit.Degrees, 0.2, null, 0));
            AveragingTime = Add(new DoubleKind("AveragingTime", Unit.Seconds, 0.2, null, 0));
            Active = AddTransient(new BoolKind("Active", true));
        }

        public SettlingParametersType SettlingType { get; }

        public BoolKind Enabled { get; }

        public EnumKind<SettlingAlgorithm> Algorithm { get; }

        public DoubleKind DelayTime { get; }

        public DoubleKind DelayCycles { get; }

        public DoubleKind SettlingTime { get; }

        public DoubleKind SettlingCycles { get; }

        public DoubleKind PercentTolerance { get; }

        public DoubleKind DegreesTolerance { get; }

        public DoubleKind AveragingTime { get; }

        /// <summary>Whether the measurement settles this reading with its present settings; its owner keeps it.</summary>
        public BoolKind Active { get; }

        /// <summary>What part of the reading is checked: the phase (degrees), the DC part, or the AC part.</summary>
        public SettlingMode Mode
        {
            get
            {
                switch (SettlingType)
                {
                    case SettlingParametersType.Phase:
                    case SettlingParametersType.InterchannelPhase:
                        return SettlingMode.Degrees;
                    case SettlingParametersType.RmsLevelAcPlusDc:
                        return SettlingMode.DC;
                    default:
                        return SettlingMode.AC;
                }
            }
        }

        /// <summary>Sets every setting back to its default.</summary>
        public void Reset()
        {
            ChangeBatch.Commit(MakeResetChanges());
        }
    }
}
