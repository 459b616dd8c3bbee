/*
 * Gates an import command on the same lock and project-switching checks as ClearDataBinding. It
 * then requires a non-empty result collection that reports CanImportData. Subscribe hooks the
 * lock, switching-rule and collection-change events.
 */
using System;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class ImportDataBinding : IDelegateBinding
    {
        private readonly ResultCollection _results;

        public ImportDataBinding( ResultCollection results )
        {
            _results = results;
        }

        public Boolean Active
        {
            get
            {
                if( OmManager.Instance.Statebase.ProjectLocked.Value ) {
                    return false;
                }

                if( !OmManager.Instance.Statebase.CanSwitchProjects.IsActive( ActiveRuleType.Normal )) {
                    return false;
                }

                // An empty collection returns false before CanImportData is read, so Count 0 gives
                // false even when CanImportData is true.
                if( _results.Count == 0 ) {
                    return false;
                }

                return _results.CanImportData;
            }
        }

        /// <summary>
        /// Each subscribed event matches one condition in Active, and Unsubscribe removes the same
        /// three, so the handler must be the same delegate.
        /// </summary>
        public void Subscribe(EventHandler changed)
        {
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged += changed;
            OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged += changed;
            _results.CollectionChanged += changed;
        }

        public void Unsubscribe(EventHandler changed)
        {
            OmManager.Instance.Statebase.ProjectLocked.ValueChanged -= changed;
            OmManager.Instance.Statebase.CanSwitchProjects.ActiveChanged -= changed;
            _results.CollectionChanged -= changed;
        }
    }
}
