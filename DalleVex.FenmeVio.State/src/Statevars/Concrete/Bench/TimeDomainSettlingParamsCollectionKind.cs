using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settling of the bench mode meters of one input: whether settled readings are taken,
    /// whether every channel follows the first channel's settings, how long a reading may take
    /// to settle, and the settings of each meter, by meter type.
    /// </summary>
    public class TimeDomainSettlingParamsCollectionKind : ContainerKind, IEnumerable<TimeDomainSettlingParamsChannelCollectionKind>, ISignalPathSetupPart
    {
        private readonly TimeDomainSettlingParamsChannelCollectionKind[] _meters;

        public TimeDomainSettlingParamsCollectionKind(int inputIndex = 0)
            : base("TimeDomainSettling_" + inputIndex)
        {
            InputIndex = inputIndex;
            Enabled = Add(new BoolKind("Enabled", true));
            TrackFirst = Add(new BoolKind("TrackFirst", true));
            Timeout = Add(new DoubleKind("Timeout", Unit.Seconds, 4, null, 0));
            _meters = Enum.GetValues(typeof(SettlingMeterType)).Cast<SettlingMeterType>()
                .Select(t => Add(new TimeDomainSettlingParamsChannelCollectionKind(t, inputIndex)))
                .ToArray();
        }

        public int InputIndex { get; }

        /// <summary>Whether settled readings are taken on the input.</summary>
        public BoolKind Enabled { get; }

        /// <summary>Whether every channel takes the first channel's settings.</summary>
        public BoolKind TrackFirst { get; }

        /// <summary>How long a reading may take to settle.</summary>
        public DoubleKind Timeout { get; }

        /// <summary>The settings of a meter.</summary>
        public TimeDomainSettlingParamsChannelCollectionKind this[SettlingMeterType meterType] => _meters.First(m => m.MeterType == meterType);

        /// <summary>Whether a setting of the input differs from its default.</summary>
        public bool HasChanged => ScalarDescendants.Any(s => !s.HasValue(s.DefaultObjectValue));

        /// <summary>Sets every setting of the input back to its default, in one transaction.</summary>
        public void ResetValues()
        {
            ChangeBatch.Commit(MakeResetChanges());
        }

        /// <summary>The meters follow the number of channels of the setup's input.</summary>
        public void AttachTo(SignalPathSetupContext setup)
        {
            IntKind numTraces = setup.InputSettings[InputIndex].NumTraces;
            EventHandler follow = (s, e) => ChangeBatch.Commit(_meters.Select(m => m.MakeChannelCountChange(numTraces.Value)).ToList());
            numTraces.ValueChanged += follow;
            follow(this, EventArgs.Empty);
        }

        public IEnumerator<TimeDomainSettlingParamsChannelCollectionKind> GetEnumerator()
        {
            return ((IEnumerable<TimeDomainSettlingParamsChannelCollectionKind>)_meters).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
