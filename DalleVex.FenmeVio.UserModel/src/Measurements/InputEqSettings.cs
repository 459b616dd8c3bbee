/*
 * Exposes input-side equalizer settings on top of IoEqSettings, forwarding the constructor's
 * inputs to the base with a fixed false and null. It listens to the equalizer handle's
 * ValueChanged event and re-raises it as a PropertyChanged notification named "Eq". Dispose
 * detaches that listener.
 */
using System;
using System.Runtime.CompilerServices;

using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class InputEqSettings : IoEqSettings, IInputEqSettings
    {
        /// <summary>
        /// Kept only so Dispose can detach the handler attached in the constructor.
        /// </summary>
        private ICustomKind_ReadOnly<BlobHandle> _eqHandle;

        internal InputEqSettings(ICustomKind_ReadOnly<BlobHandle> eqHandle,
                        ICustomKind_ReadOnly<OmDataArray> eqTable,
                        ICustomKind_ReadOnly<ReferencedValues> unitRefs,
                        EqGraphKind eqGraph,
                        IBoolKind_ReadOnly editEnabled,
                        Action<BlobHandle> selectEqTable,
                        Action<String, bool, bool, bool, bool> loadEqFile,
                        ReportLabel reportLabel)
            : base(false,
            eqHandle,
            eqTable,
            null,
            unitRefs,
            eqGraph,
            editEnabled,
            selectEqTable,
            loadEqFile,
            reportLabel)
        {
            _eqHandle = eqHandle;
            // Attached here and removed in Dispose; without removal the handle keeps this object
            // reachable and keeps calling it.
            _eqHandle.ValueChanged += EqHandleOnValueChanged;
        }

        private void EqHandleOnValueChanged(object sender, EventArgs eventArgs)
        {
            // The name is passed explicitly, since CallerMemberName would otherwise supply this
            // handler's own name.
            OnPropertyChanged("Eq");
        }

        /// <summary>
        /// With the error flag set, any compiled use fails to build, so the throwing body is not
        /// reached from compiled callers.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public bool[] EnabledOnChannels
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        [Obsolete("This property is obsolete", true)]
        public void EnableOnChannel(int ch, bool value)
        {
            throw new System.NotImplementedException();
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Nulling the field makes a repeated Dispose skip the unsubscription, while
            // base.Dispose still runs each time.
            if (_eqHandle != null)
            {
                _eqHandle.ValueChanged -= EqHandleOnValueChanged;
                _eqHandle = null;
            }
        }
    }
}
