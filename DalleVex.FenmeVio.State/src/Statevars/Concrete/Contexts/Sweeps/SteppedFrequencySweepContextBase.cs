/*
 * Gives every stepped frequency sweep context its generator and sweep settings through the base
 * constructor, then adds the frequency sweep parameters as a further child.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What the stepped frequency sweeps share: their generator, sweep points and signal settings.</summary>
    public abstract class SteppedFrequencySweepContextBase : MeasurementContextKind<SteppedFrequencyGeneratorKind, SteppedFrequencySweepSettingsKind>
    {
        protected SteppedFrequencySweepContextBase()
            : base(new SteppedFrequencyGeneratorKind(), new SteppedFrequencySweepSettingsKind())
        {
            // The property has no setter, so each context keeps this one instance.
            SweepParams = Add(new FrequencySweepParams());
        }

        public FrequencySweepParams SweepParams { get; }
    }
}
