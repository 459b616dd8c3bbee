namespace DalleVex.FenmeVio.UserModel.Generators
{
    using System;
    using DalleVex.Core;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.UserModel.Properties;
    using DalleVex.Om.Common;
    using ReportLabel = DalleVex.FenmeVio.Reports.ReportLabel;

    /// <summary>
    /// The sweep parameters of a stepped level sweep (the stepped DIM and IMD level generators): the start and stop
    /// levels of the generator, whose sweep points are edited as levels against the generator's frequency.
    /// </summary>
    public class LevelSweepParameters : BasicSweepParameters
    {
        public LevelSweepParameters(LevelSweepParams sweepParams, ICustomKind_ReadOnly<ReferencedValues> unitReferences, Func<Unit> getFrequencyUnit)
            : base(sweepParams, unitReferences, getFrequencyUnit, ReportLabel.Start, ReportLabel.Stop)
        {
        }

        public override HelpContextId HelpId => HelpContextId.EditSteppedLevelSweepPoints;

        public override string SourceName => UserModelResources.ColumnHeader_Level;
    }
}
