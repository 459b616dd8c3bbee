/*
 * Adapts a BlobHandleSelector to the ISignalSelector interface. The selected name, the handle and
 * the change event all pass straight through to the wrapped selector. Subclasses supply the
 * compatible blob names and the file loading. The offered names start with the None entry. Editing
 * is allowed only once the wrapped selector holds a handle, and creating signals is off unless a
 * subclass overrides it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.Properties;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Controls
{
    internal abstract class BlobHandleSignalSelector : ISignalSelector
    {
        private readonly BlobHandleSelector _handleSelector;

        protected readonly ICustomKind_ReadOnly<ReferencedValues> UnitRefs;
        protected readonly Control ParentControl;

        protected abstract IEnumerable<string> GetCompatibleBlobNames();
        public abstract void LoadSignalFile(string fileName, bool selectIntoGenerator, bool replaceFile);

        protected BlobHandleSignalSelector(BlobHandleSelector handleSelector, 
            Control parentControl, 
            ICustomKind_ReadOnly<ReferencedValues> unitReferences)
        {
            _handleSelector = handleSelector;
            ParentControl = parentControl;
            UnitRefs = unitReferences;
        }

        public string[] SignalNames
        {
            get
            {
                // None goes first, so the first entry stands for no signal. The subclass names
                // follow in enumeration order, and the list is rebuilt on every read.
                var names = new List<string> { Resources.None };
                names.AddRange(GetCompatibleBlobNames());
                return names.ToArray();
            }
        }

        public string SelectedSignal
        {
            get { return _handleSelector.SelectedItem; }
            set { _handleSelector.SelectedItem = value; }
        }

        public BlobHandle SelectedBlobHandle
        {
            get { return _handleSelector.Handle; }
        }

        public virtual bool CanCreateNewSignals
        {
            get { return false; }
        }

        public bool CanEditSelectedSignal
        {
            get { return _handleSelector.Handle != null; }
        }

        /// <summary>
        /// Handlers attach to the wrapped selector's event, so they fire whenever its selected item
        /// changes, whatever causes the change.
        /// </summary>
        public event EventHandler SignalDefinitionChanged
        {
            add { _handleSelector.SelectedItemChanged += value; }
            remove { _handleSelector.SelectedItemChanged -= value; }
        }

        public virtual void SelectSignalHandle(BlobHandle signalHandle, bool selectIntoGenerator = false)
        {
            // A null handle selects the empty string, not the None entry, and the wrapped selector
            // decides what that means.
            _handleSelector.SelectedItem = signalHandle != null ? signalHandle.Name : string.Empty;
        }

        /// <summary>
        /// Does nothing by default, in line with CanCreateNewSignals returning false.
        /// </summary>
        public virtual void CreateNewSignalDefinition(bool selectIntoGenerator)
        {
        }
    }
}
