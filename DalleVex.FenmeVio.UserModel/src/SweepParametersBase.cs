using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel
{
    /// <summary>
    /// Base of the sweep parameters of a generator or measurement: the points of the sweep (its
    /// ends, step type and size, or a table imported from a file and exported to one), in the units
    /// a sweep table editor shows; the settings it registers go to the report.
    /// </summary>
    public abstract class SweepParametersBase : UserModelSettingsContainer, ISweepParameters
    {
        public abstract int NumberOfPoints { get; set; }

        public abstract SweepStepType StepType { get; set; }

        public abstract IDoubleSetting StepSize { get; }

        /// <summary>The points of the sweep, in <see cref="FromToDisplayUnit"/>.</summary>
        public abstract double[] SweepPoints { get; set; }

        public abstract void ExportSweepPoints(string fileName);

        public abstract void ImportSweepPoints(string fileName);

        /// <summary>The unit the ends and points are shown in.</summary>
        public abstract Unit FromToDisplayUnit { get; set; }

        /// <summary>The unit the ends and points are kept in.</summary>
        public abstract Unit FromToBaseUnit { get; }

        /// <summary>The unit of the axis the sweep is read against.</summary>
        public abstract Unit FixedAxisUnit { get; }

        public abstract double DefaultFrom { get; }

        public abstract double DefaultTo { get; }

        public abstract IReferencedValues UnitReferences { get; }

        /// <summary>The help topic of the sweep table editor.</summary>
        public abstract HelpContextId HelpId { get; }

        /// <summary>What the sweep steps (a column title of the sweep table).</summary>
        public abstract string SourceName { get; }
    }
}
