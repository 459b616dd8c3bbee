/*
 * Reports whether the selected interface type maps to the internal microphone scan module, and
 * raises one caller-supplied handler when either the interface type setting or the setup's input
 * connector changes.
 */
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.API;
using DalleVex.Om.RealTimeComm;
using DalleVex.TEDS;

// ReSharper disable once CheckNamespace
namespace DalleVex.FenmeVio.Dialogs
{
    internal class TedsInterfaceIntMicChannelBinding : IDelegateBinding
    {
        private readonly SignalPathSetupContext _setup;
        private readonly EnumSetting<TedsInterfaceType> _interfaceTypeSetting;

        public TedsInterfaceIntMicChannelBinding(EnumSetting<TedsInterfaceType> interfaceTypeSetting, SignalPathSetupContext setup)
        {
            _setup = setup;
            _interfaceTypeSetting = interfaceTypeSetting;
        }

        /// <summary>
        /// Recomputed from the current setting on every read, so callers re-query it after a change
        /// notification.
        /// </summary>
        public bool Active => TedsManager.GetModuleFromInterfaceType(_interfaceTypeSetting.Value) == TedsScanModule.InternalMic;

        public void Subscribe(System.EventHandler changed)
        {
            _interfaceTypeSetting.ValueChanged += changed;
            _setup.InputConnectorChanged += changed;
        }

        /// <summary>
        /// Pass the same handler instance given to Subscribe, or both removals leave it attached.
        /// </summary>
        public void Unsubscribe(System.EventHandler changed)
        {
            _interfaceTypeSetting.ValueChanged -= changed;
            _setup.InputConnectorChanged -= changed;
        }
    }
}
