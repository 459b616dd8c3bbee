/*
 * Exposes the PDM control-code monitoring state variables as typed properties. These are enable,
 * bit order, expected code value, code count and receive edge. Each state variable gets one
 * setting wrapper, created in the constructor and released in Dispose. The observed flag is read
 * straight from the monitor state inside InvokeServices.DoInvoke rather than through a wrapper.
 * The events hook the state variables' ValueChanged directly.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    public class PdmMonitorControlCodes : MarshalByRefObject, IPdmMonitorControlCodes, IDisposable
    {
        private readonly PdmMonitorKind _monitor;

        public BoolSetting OnSetting { get; private set; }

        public bool On
        {
            get => OnSetting.Value;
            set => OnSetting.Value = value;
        }

        /// <summary>
        /// Hooks the same MonitorControlCode state variable that OnSetting wraps, so it fires for
        /// changes to On.
        /// </summary>
        public event EventHandler OnChanged
        {
            add => _monitor.MonitorControlCode.ValueChanged += value;
            remove => _monitor.MonitorControlCode.ValueChanged -= value;
        }

        public BoolSetting MsbFirstSetting { get; private set; }

        public bool MsbFirst
        {
            get => MsbFirstSetting.Value;
            set => MsbFirstSetting.Value = value;
        }

        public IntSetting ControlCodeValueSetting { get; private set; }

        /// <summary>
        /// The getter narrows the stored int; in an unchecked context 300 becomes 44, keeping only
        /// the low 8 bits. The setter widens the byte back to int.
        /// </summary>
        public byte ControlCodeValue
        {
            get => (byte)ControlCodeValueSetting.Value;
            set => ControlCodeValueSetting.Value = value;
        }

        public IntSetting ControlCodeCountSetting { get; private set; }

        /// <summary>
        /// The getter narrows to short; in an unchecked context a stored 70000 reads back as 4464.
        /// </summary>
        public short ControlCodeCount
        {
            get => (short)ControlCodeCountSetting.Value;
            set => ControlCodeCountSetting.Value = value;
        }

        public EnumSetting<PdmControlCodeEdge> ControlCodeEdgeSetting { get; private set; }

        public PdmControlCodeEdge ReceiveEdge
        {
            get => ControlCodeEdgeSetting.Value;
            set => ControlCodeEdgeSetting.Value = value;
        }

        /// <summary>
        /// Unlike the wrapped settings, this is read-only and goes to the state variable on every
        /// access.
        /// </summary>
        public bool Observed => InvokeServices.DoInvoke(() => _monitor.ControlCodeObserved.Value);

        public event EventHandler ObservedChanged
        {
            add => _monitor.ControlCodeObserved.ValueChanged += value;
            remove => _monitor.ControlCodeObserved.ValueChanged -= value;
        }

        /// <summary>
        /// Internal, so instances come from PdmMonitorModel, which passes it the whole monitor
        /// kind.
        /// </summary>
        internal PdmMonitorControlCodes(PdmMonitorKind monitor)
        {
            _monitor = monitor;

            OnSetting = new BoolSetting(monitor.MonitorControlCode);
            MsbFirstSetting = new BoolSetting(monitor.ControlCodeMsbFirst);
            ControlCodeValueSetting = new IntSetting(monitor.ControlCodeValue, true, 2);
            ControlCodeCountSetting = new IntSetting(monitor.ControlCodeCount);
            ControlCodeEdgeSetting = new EnumSetting<PdmControlCodeEdge>(monitor.ControlCodeReceiveEdge);
        }

        /// <summary>
        /// Not repeatable: the second call would hit the nulled properties.
        /// </summary>
        public void Dispose()
        {
            OnSetting.Dispose();
            OnSetting = null;

            MsbFirstSetting.Dispose();
            MsbFirstSetting = null;

            ControlCodeValueSetting.Dispose();
            ControlCodeValueSetting = null;

            ControlCodeCountSetting.Dispose();
            ControlCodeCountSetting = null;

            ControlCodeEdgeSetting.Dispose();
            ControlCodeEdgeSetting = null;
        }
    }
}
