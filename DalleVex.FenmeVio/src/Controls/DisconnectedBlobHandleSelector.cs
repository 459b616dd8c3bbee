/*
 * Keeps one blob handle, set at construction, and shows its name as the current selection.
 * Assigning SelectedItem hands the requested name to OmManager.SelectBlobHandle, limited to
 * Workspace and Files types, with SelectHandle as the callback that may replace the stored handle.
 */
using System;
using System.Collections.Generic;
using DalleVex.Core;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.Controls
{
    class DisconnectedBlobHandleSelector : BlobHandleSelector
    {
        private BlobHandle _blobHandle;

        public DisconnectedBlobHandleSelector(BlobHandle handle, IEnumerable<BlobType> blobTypes)
            :base(blobTypes)
        {
            _blobHandle = handle;
        }

        public override BlobHandle Handle
        {
            get
            {
                return _blobHandle;
            }
        }

        #region BlobHandleSelector implementation

        public override event EventHandler SelectedItemChanged;

        public override string SelectedItem
        {
            get
            {
                if (_blobHandle != null)
                {
                    return _blobHandle.Name;
                }
                else
                {
                    // A null handle shows the resource text for none instead of failing.
                    return Properties.Resources.None;
                }
            }
            set
            {
                // Captures the handle held before the call, so the check below can see whether the
                // callback replaced it.
                var before = _blobHandle;
                OmManager.SelectBlobHandle(SelectHandle, value, BlobType.Workspace, BlobType.Files);
                // The event fires only when the handle differs afterwards and a subscriber is
                // attached.
                if(before != _blobHandle && SelectedItemChanged != null)
                {
                    SelectedItemChanged(this,EventArgs.Empty);
                }
            }
        }

        private void SelectHandle(BlobHandle bh)
        {
            _blobHandle = bh;
        }

        #endregion

    }
}
