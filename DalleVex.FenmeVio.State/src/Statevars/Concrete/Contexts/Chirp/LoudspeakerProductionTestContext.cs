/*
 * Declares the loudspeaker production test context on ChirpBaseMeasurementKind, passing true and
 * true to its base where ContinuousSweepContext passes nothing.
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
    /// <summary>The context of a loudspeaker production test (response, distortion and impedance).</summary>
    [MeasurementContext(MeasurementType.LoudspeakerProductionTest)]
    public class LoudspeakerProductionTestContext : ChirpBaseMeasurementKind
    {
        public LoudspeakerProductionTestContext()
            : base(true, true)
        {
        }
    }
}
