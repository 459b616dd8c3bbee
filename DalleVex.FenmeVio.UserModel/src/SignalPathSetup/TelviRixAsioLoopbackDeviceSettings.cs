/*
 * Exposes the loopback simulation mode and the soft clipping gain as two settings built from the
 * context's ASIO state. The plain properties read and write through those setting objects, and
 * Dispose releases both of them.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;


namespace DalleVex.FenmeVio.UserModel.SignalPathSetup
{
    public class TelviRixAsioLoopbackDeviceSettings : MarshalByRefObject, IAPxLoopbackAsioDevice, IDisposable
    {
        public EnumSetting<AsioLoopbackDeviceSimulation> SimulationSetting { get; private set; }

        public DoubleSetting SoftClippingGainSetting { get; private set; }

        internal TelviRixAsioLoopbackDeviceSettings(SignalPathSetupContext context)
        {
            var ctx = context.AsioSettings;
            SimulationSetting = new EnumSetting<AsioLoopbackDeviceSimulation>(ctx.LoopbackEffect, null);
            // Only the gain setting is bound to the context's unit references.
            SoftClippingGainSetting = new DoubleSetting(ctx.TanGainDb, context.UnitReferences, null);
        }

        public AsioLoopbackDeviceSimulation Simulation
        {
            get => SimulationSetting.Value;
            set => SimulationSetting.Value = value;
        }


        public double SoftClippingGain
        {
            get => SoftClippingGainSetting.Value;
            set => SoftClippingGainSetting.Value = value;
        }

        public void Dispose()
        {
            SoftClippingGainSetting?.Dispose();
            // Nulling each setting after disposal makes a repeated Dispose a no-op through the
            // null-conditional calls, though the properties then throw.
            SoftClippingGainSetting = null;
            SimulationSetting?.Dispose();
            SimulationSetting = null;
        }
    }
}
