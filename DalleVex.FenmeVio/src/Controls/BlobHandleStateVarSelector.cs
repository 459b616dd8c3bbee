/*
 * Keeps a blob handle selection in a read-write state variable instead of in the control. Reads
 * come straight from that variable, and writes go through OmManager.SelectBlobHandle. Change
 * notifications are the variable's own ValueChanged event, so any change to the variable raises
 * SelectedItemChanged.
 */
using System.Collections.Generic;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal class BlobHandleStateVarSelector : BlobHandleSelector
    {
        private readonly ICustomKind_ReadWrite<BlobHandle> _stateVar;

        public BlobHandleStateVarSelector(ICustomKind_ReadWrite<BlobHandle> stateVar, IEnumerable<BlobType> blobTypes) : base(blobTypes)
        {
            _stateVar = stateVar;
        }

        public override BlobHandle Handle => _stateVar.Value;
        public override string SelectedItem
        {
            get
            {
                var handle = _stateVar.Value;
                // A null handle is shown as the None entry.
                return handle == null ? Resources.None : handle.Name;
            }
            set
            {
                // OmManager turns the name into a handle. It is given Data and Elements as the
                // blob types here, not the blobTypes passed to the constructor.
                OmManager.SelectBlobHandle(_stateVar, value, BlobType.Data, BlobType.Elements);
            }
        }

        public override event System.EventHandler SelectedItemChanged
        {
            add { _stateVar.ValueChanged += value; }
            remove { _stateVar.ValueChanged -= value; }
        }
    }
}
