/*
 * Overrides clearing and visibility: a secondary result forwards clears to its primary, data are
 * hidden for monitor results, and clearing is allowed only when editing may switch projects, the
 * project is unlocked and data sets exist.
 */
using DalleVex.Om.Common;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public partial class AppendedGraphResultBase : ResultBase
    {
        public override void ClearMeasurementData(DataSet ds)
        {
            if (!IsSecondary)
                base.ClearData(ds);
            else
                GetPrimary().ClearMeasurementData(ds);
        }

        public override bool DataVisible
        {
            get
            {
                return !IsMonitor;
            }
        }

        public override bool CanClearData
        {
            get
            {
                // Each condition is ANDed into canClear, so any single false blocks clearing.
                var canClear = OmManager.Instance.Statebase.CanSwitchProjects.IsActive(DalleVex.Om.Common.ActiveRuleType.Edit);
                canClear &= !OmManager.Instance.Statebase.ProjectLocked.Value;

                canClear &= DataSets.Count > 0;
                return canClear;
            }
        }
    }
}
