/*
 * Reads a transducer's TEDS data when the TEDS table result is asked for; every other result falls
 * back to the base context.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;
using DalleVex.TEDS;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a TEDS data reading.</summary>
    [MeasurementContext(MeasurementType.TedsData)]
    public class TedsContext : MeasurementContextKind<TedsSettingsKind>
    {
        public TedsContext()
            : base(new TedsSettingsKind())
        {
        }

        /// <summary>The TEDS table: read from the transducer on the interface and channel set, as TedsParser parses it.</summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            // Only the TedsDataTable result triggers a read; every other result goes to the base.
            if (!result.ResultType.Equals(MeasurementResultType.TedsDataTable))
                return base.ComputeOwnResult(result, input, held, index);
            TransducerTedsChannel source = Settings.TedsSourceChannel.Value;
            // Each call reads the transducer again: the module is looked up from the interface,
            // source and mic channel, then acquired for the same source.
            TedsAcquireResult teds = TedsManager.Acquire(TedsManager.GetModule(Settings.TedsInterface.Value, source, Settings.TedsMicChannel.Value), source);
            return new OmTableData(teds.GetTabularData(), null);
        }
    }
}
