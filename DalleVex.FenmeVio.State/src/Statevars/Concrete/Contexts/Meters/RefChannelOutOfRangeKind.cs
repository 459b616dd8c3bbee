using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Whether a meter's reference channel lies beyond the channels its signal path's input
    /// measures (running state): it follows the reference channel and, once its measurement
    /// belongs to a signal path, that path's channel count.
    /// </summary>
    public class RefChannelOutOfRangeKind : BoolKind
    {
        private readonly IntKind _refChannel;
        private SignalPathSetupContext _setup;

        public RefChannelOutOfRangeKind(IntKind refChannel)
            : base("IsRefChannelOutOfRange")
        {
            _refChannel = refChannel;
            refChannel.ValueChanged += (s, e) => Update();
        }

        /// <summary>Follows the signal path of <paramref name="settings"/>' measurement (when it has one) and brings the value up to date.</summary>
        internal RefChannelOutOfRangeKind Follow(MeasurementSettingsKind settings)
        {
            SignalPathSetupContext setup = settings.Context?.SetupContext;
            if (setup != null && setup != _setup)
            {
                _setup = setup;
                setup.InputSettings[0].NumTraces.ValueChanged += (s, e) => Update();
            }
            Update();
            return this;
        }

        private void Update()
        {
            bool outOfRange = _setup != null && _refChannel.Value >= _setup.InputSettings[0].NumTraces.Value;
            if (outOfRange != Value)
                ChangeBatch.Commit(new ScalarChange(this, outOfRange));
        }
    }
}
