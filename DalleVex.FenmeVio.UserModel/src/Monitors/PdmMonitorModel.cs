/*
 * Adapts a PDM monitor's state to the public monitor interface. VDD and bit clock settings are
 * wrapped as in the 16-channel model. The model also owns two control-code helpers:
 * PdmMonitorControlCodes built on the whole monitor, and PdmOutputControlCodes built on its
 * OutputControlCodes child. SendCodes and MonitorCode are interface-typed views of those same two
 * objects, not copies. The constructor creates every wrapper and helper. Dispose releases each in
 * the same order and nulls it before calling the base class, so nothing here is usable after
 * disposal.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class PdmMonitorModel : SignalMonitorModelBase, IPdmMonitor
    {
        private DoubleSetting _vddLevel;
        private DoubleSetting _rxBitClkRate;

        private readonly PdmMonitorKind _monitor;

        private const string MonitorGuid = "{EEF52FBB-2814-4C7B-A4D3-7C258388D0D1}";

        /// <summary>
        /// Yields one fixed identifier string for this monitor.
        /// </summary>
        protected override IEnumerable<string> Guids
        {
            get
            {
                yield return MonitorGuid;
            }
        }

        public BoolSetting VddOnSetting { get; private set; }

        public bool VddOn
        {
            get => VddOnSetting.Value;
            set => VddOnSetting.Value = value;
        }

        /// <summary>
        /// Subscribes to the state variable directly rather than through VddOnSetting, so handlers
        /// outlive disposal of the wrapper.
        /// </summary>
        public event EventHandler VddOnChanged
        {
            add => _monitor.VddOn.ValueChanged += value;
            remove => _monitor.VddOn.ValueChanged -= value;
        }

        public IDoubleSetting VddLevel => _vddLevel;

        public BoolSetting RxBitClkOnSetting { get; private set; }

        public bool ReceiverBitClockOn
        {
            get => RxBitClkOnSetting.Value;
            set => RxBitClkOnSetting.Value = value;
        }

        public event EventHandler ReceiverBitClockOnChanged
        {
            add => _monitor.RxBitClkOn.ValueChanged += value;
            remove => _monitor.RxBitClkOn.ValueChanged -= value;
        }

        public IDoubleSetting BitClockFrequency => _rxBitClkRate;

        public PdmMonitorControlCodes MonitorCodes { get; private set; }

        public PdmOutputControlCodes OutputControlCodes { get; private set; }

        /// <summary>
        /// Same instance as OutputControlCodes, typed to the interface for API callers.
        /// </summary>
        public IPdmOutputControlCodes SendCodes => OutputControlCodes;

        /// <summary>
        /// Same instance as MonitorCodes; disposing the model disposes what this returns.
        /// </summary>
        public IPdmMonitorControlCodes MonitorCode => MonitorCodes;

        internal PdmMonitorModel(PdmMonitorKind monitor, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
            : base(UserModelResources.SignalMonitor_Pdm, PreferencesType.Production)
        {
            _monitor = monitor;

            VddOnSetting = new BoolSetting(monitor.VddOn);
            _vddLevel = new DoubleSetting(monitor.VddLevel, unitReferences);

            RxBitClkOnSetting = new BoolSetting(monitor.RxBitClkOn);
            _rxBitClkRate = new DoubleSetting(monitor.RxBitClkRate, unitReferences);

            // The control-code helper reads several state variables off the monitor, so it takes
            // the whole kind rather than one child.
            MonitorCodes = new PdmMonitorControlCodes(monitor);

            OutputControlCodes = new PdmOutputControlCodes(monitor.OutputControlCodes);
        }

        /// <summary>
        /// MonitorCodes and OutputControlCodes are owned here and disposed with the model;
        /// references handed out earlier become unusable.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            VddOnSetting.Dispose();
            VddOnSetting = null;

            _vddLevel.Dispose();
            _vddLevel = null;

            RxBitClkOnSetting.Dispose();
            RxBitClkOnSetting = null;

            _rxBitClkRate.Dispose();
            _rxBitClkRate = null;

            MonitorCodes.Dispose();
            MonitorCodes = null;

            OutputControlCodes.Dispose();
            OutputControlCodes = null;

            base.Dispose(disposing);
        }
    }
}
