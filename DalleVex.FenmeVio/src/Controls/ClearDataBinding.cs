/*
 * Gates a command on three conditions: the project must be unlocked, project switching must be
 * allowed under the normal rule, and the result collection must hold at least one data set.
 * Subscribe hooks one change event per condition.
 */
using System;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class ClearDataBinding : IDelegateBinding
    {
        private readonly ResultCollection _results;

        public ClearDataBinding( ResultCollection results )
        {
            _results = results;
        }

        public Boolean Active
        {
            get
            {
                // Checks stop at the first failure, so a locked project is inactive whatever the
                // results hold.
                if( OmManager.Instance.Statebase.ProjectLocked.Value ) {
                    return false;
                }

                if( !OmManager.Instance.Statebase.CanSwitchProjects.IsActive( ActiveRuleType.Normal )) {
                    return false;
                }

                // DataSetCount is used, not Count, so results with no data sets stay inactive;
                // DataSetsChanged is the matching event.
                if( _results.DataSetCount == 0 ) {
                    return false;
                }

                return true;
            }
        }

        public void Subscribe(EventHandler changed)
        {
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += changed;
            OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged += changed;
            _results.DataSetsChanged += changed;
        }

        /// <summary>
        /// The same three events must be removed, because the shared OmManager state otherwise
        /// keeps referencing the handler.
        /// </summary>
        public void Unsubscribe(EventHandler changed)
        {
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= changed;
            OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged -= changed;
            _results.DataSetsChanged -= changed;
        }
    }
}
