using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// An export data specification being edited: which x values XY data is exported at (all the
    /// data's points, a range from <see cref="From"/> to <see cref="To"/>, or the custom points of
    /// <see cref="SweepParams"/>), in the unit of the result's x axis. <see cref="ToObject"/> gives
    /// the specification the editing stands for.
    /// </summary>
    public class ExportXyDataSpecKind : ContainerKind
    {
        public ExportXyDataSpecKind(string name = "ExportXySpecForEditing")
            : base(name)
        {
            XUnit = Add(new EnumKind<Unit>("XUnit", Unit.Hertz));
            RangeType = Add(new EnumKind<XyDataRange>("RangeType", XyDataRange.All));
            From = Add(new DoubleKind("From", Unit.None));
            To = Add(new DoubleKind("To", Unit.None));
            SweepParams = Add(new ValueSweepParams("SweepParams", Unit.None, 0, 0, 10, SweepStepType.Log));
        }

        /// <summary>The unit of the x values (the base unit of the result's x axis).</summary>
        public EnumKind<Unit> XUnit { get; }

        public EnumKind<XyDataRange> RangeType { get; }

        /// <summary>The first x value of the range, in <see cref="XUnit"/>.</summary>
        public DoubleKind From { get; }

        /// <summary>The last x value of the range, in <see cref="XUnit"/>.</summary>
        public DoubleKind To { get; }

        /// <summary>How the range is stepped (step type, points) and the custom points.</summary>
        public ValueSweepParams SweepParams { get; }

        /// <summary>Starts a new specification over <paramref name="min"/> to <paramref name="max"/> (in the base unit of <paramref name="xUnit"/>): all points.</summary>
        public void Reset(double min, double max, Unit xUnit, IReferencedValues unitRefs)
        {
            var changes = new List<StatebaseChange>(SweepParams.MakeResetChanges())
            {
                new ScalarChange(XUnit, xUnit.GetBaseUnit()),
                new ScalarChange(RangeType, XyDataRange.All),
                new ScalarChange(From, min),
                new ScalarChange(To, max),
                new ScalarChange(SweepParams.From, min),
                new ScalarChange(SweepParams.To, max),
            };
            ChangeBatch.Commit(changes);
        }

        /// <summary>Takes the values of the specification a blob of the project holds.</summary>
        public void SetFrom(BlobHandle handle)
        {
            SetFrom(ExportXyDataSpec.FromBlobHandle(handle));
        }

        /// <summary>Takes the values of a specification.</summary>
        public void SetFrom(ExportXyDataSpec spec)
        {
            ChangeBatch.Commit(
                new ScalarChange(XUnit, spec.XUnit),
                new ScalarChange(RangeType, spec.RangeType),
                new ScalarChange(From, spec.MinX),
                new ScalarChange(To, spec.MaxX),
                new ScalarChange(SweepParams.StepType, spec.StepType),
                new ScalarChange(SweepParams.Points, spec.PointCount > 0 ? spec.PointCount : SweepParams.Points.Value),
                new ScalarChange(SweepParams.SourceValues, spec.SweepPoints));
        }

        /// <summary>The specification the editing stands for.</summary>
        public ExportXyDataSpec ToObject()
        {
            bool allPoints = RangeType.Value == XyDataRange.All || RangeType.Value == XyDataRange.AllPointsInRange;
            return new ExportXyDataSpec(XUnit.Value, RangeType.Value, From.Value, To.Value, SweepParams.StepType.Value,
                SweepParams.SourceValues.Value, allPoints ? NumberOfGraphPoints.GraphPointsAllPoints : NumberOfGraphPoints.NumberOfPoints, SweepParams.Points.Value);
        }
    }
}
