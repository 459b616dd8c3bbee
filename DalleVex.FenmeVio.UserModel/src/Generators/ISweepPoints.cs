/*
 * Describes a sweep as an array of points together with the units they are held and shown in. It
 * also gives default from and to bounds, a point count, a step type, unit references and a help
 * id.
 */
namespace DalleVex.FenmeVio.UserModel.Generators
{
    using DalleVex.API;
    using DalleVex.Core;

    public interface ISweepPoints
    {
        double[] SweepPoints { get; set; }

        Unit FromToBaseUnit { get; }

        Unit FromToDisplayUnit { get; set; }

        Unit FixedAxisUnit { get; }

        double DefaultFrom { get; }

        double DefaultTo { get; }

        int NumberOfPoints { get; }

        IReferencedValues UnitReferences { get; }

        SweepStepType StepType { get; set; }

        HelpContextId HelpId { get; }

        string SourceName { get; } // for diagnostic use
    }
}
