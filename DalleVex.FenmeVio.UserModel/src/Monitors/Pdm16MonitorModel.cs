/*
 * Adapts a 16-channel PDM monitor's state variables to the public monitor interface. It covers VDD
 * on and level and receiver bit clock on and rate. Each state variable is wrapped once in a
 * setting object in the constructor, and the bool properties read and write through those
 * wrappers. The change events subscribe directly to the underlying state variable's ValueChanged
 * and skip the wrapper. Dispose releases and nulls each wrapper before the base class, so the
 * settings-backed members must not be used afterwards.
 */
using System;
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class Pdm16MonitorModel : SignalMonitorModelBase, IPdm16Monitor
    {
        private DoubleSetting _vddLevel;
        private DoubleSetting _rxBitClkRate;

        private readonly Pdm16MonitorKind _monitor;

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

        internal BoolSetting VddOnSetting { get; private set; }

        public bool VddOn
        {
            get => VddOnSetting.Value;
            set => VddOnSetting.Value = value;
        }

        /// <summary>
        /// Handlers attach to the state variable itself, so they stay subscribed through Dispose of
        /// the setting wrappers; callers must remove them.
        /// </summary>
        public event EventHandler VddOnChanged
        {
            add => _monitor.VddOn.ValueChanged += value;
            remove => _monitor.VddOn.ValueChanged -= value;
        }

        public IDoubleSetting VddLevel => _vddLevel;

        internal BoolSetting RxBitClkOnSetting { get; private set; }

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

        /// <summary>
        /// Both DoubleSettings share the same unitReferences source for unit conversion.
        /// </summary>
        public Pdm16MonitorModel(Pdm16MonitorKind monitor, ICustomKind_ReadOnly<ReferencedValues> unitReferences)
            : base(UserModelResources.SignalMonitor_Pdm, PreferencesType.Production)
        {
            _monitor = monitor;

            VddOnSetting = new BoolSetting(monitor.VddOn);
            _vddLevel = new DoubleSetting(monitor.VddLevel, unitReferences);

            RxBitClkOnSetting = new BoolSetting(monitor.RxBitClkOn);
            _rxBitClkRate = new DoubleSetting(monitor.RxBitClkRate, unitReferences);
        }

        /// <summary>
        /// Each wrapper is disposed and then set to null, so a second call would fail on the null;
        /// call it once.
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

            base.Dispose(disposing);
        }
    }
}
