using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The points a sweep steps through: from, to, how many and how spaced (log, linear, ISO R
    /// series), or a table of values (Custom). <see cref="FromClipped"/> and
    /// <see cref="ToClipped"/> are the ends held to the range the source can give; writing them
    /// asks for that value.
    /// </summary>
    public abstract class SweepParamsBase : ContainerKind
    {
        private readonly SweepStepType[] _stepTypes;

        protected SweepParamsBase(string name, Unit unit, double from, double to, int points, SweepStepType stepType, double clipMin, double clipMax, params SweepStepType[] stepTypes)
            : base(name)
        {
            defaultFrom = from;
            defaultTo = to;
            ClipMin = clipMin;
            ClipMax = clipMax;
            _stepTypes = stepTypes.Length > 0 ? stepTypes : new[] { SweepStepType.Log, SweepStepType.Lin, SweepStepType.Custom };
            FromToDisplayUnit = Add(new EnumKind<Unit>("FromToDisplayUnit", unit));
            From = Add(new DoubleKind("From", unit, from, FromToDisplayUnit));
            To = Add(new DoubleKind("To", unit, to, FromToDisplayUnit));
            Points = Add(new IntKind("Points", points, 1));
            StepType = Add(new EnumKind<SweepStepType>("StepType", stepType));
            Increment = Add(new DoubleKind("SweepIncrement", unit, points > 1 ? (to - from) / (points - 1) : 0, FromToDisplayUnit));
            IsoRSpacing = Add(new EnumKind<IsoRSpacingType>("IsoRSpacing", IsoRSpacingType.R10));
            SourceValues = Add(new CustomKind<double[]>("SourceValues", NumTable(from, to, points)));
            FromClipped = AddTransient(new DoubleKind("FromClipped", unit, Clip(from), FromToDisplayUnit));
            ToClipped = AddTransient(new DoubleKind("ToClipped", unit, Clip(to), FromToDisplayUnit));
            Active = AddTransient(new BoolKind("Active", true));
            DoubleClippedKind.Link(From, FromClipped, Clip);
            DoubleClippedKind.Link(To, ToClipped, Clip);
        }

        /// <summary>The first point of a new sweep.</summary>
        public readonly double defaultFrom;

        /// <summary>The last point of a new sweep.</summary>
        public readonly double defaultTo;

        public double ClipMin { get; }

        public double ClipMax { get; }

        public EnumKind<Unit> FromToDisplayUnit { get; }

        public DoubleKind From { get; }

        public DoubleKind To { get; }

        public DoubleKind FromClipped { get; }

        public DoubleKind ToClipped { get; }

        public IntKind Points { get; }

        public EnumKind<SweepStepType> StepType { get; }

        /// <summary>The step of a linear sweep given by its step size.</summary>
        public DoubleKind Increment { get; }

        public EnumKind<IsoRSpacingType> IsoRSpacing { get; }

        /// <summary>The points of a Custom sweep, in the unit of <see cref="From"/>.</summary>
        public CustomKind<double[]> SourceValues { get; }

        /// <summary>Whether the sweep is used; its owner keeps it.</summary>
        public BoolKind Active { get; }

        /// <summary>Whether the sweep can step as <paramref name="stepType"/>.</summary>
        public bool IncludeStepType(SweepStepType stepType)
        {
            return _stepTypes.Contains(stepType);
        }

        public double Clip(double value)
        {
            return Math.Max(ClipMin, Math.Min(ClipMax, value));
        }

        /// <summary><paramref name="points"/> values evenly spaced from <paramref name="from"/> to <paramref name="to"/>.</summary>
        protected static double[] NumTable(double from, double to, int points)
        {
            if (points < 2)
                return new[] { from };
            return Enumerable.Range(0, points).Select(i => from + (to - from) * i / (points - 1)).ToArray();
        }
    }
}
