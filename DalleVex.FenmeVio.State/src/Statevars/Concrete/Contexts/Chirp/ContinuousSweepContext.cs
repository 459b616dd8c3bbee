/*
 * Declares the continuous sweep context; all of its children come from ChirpBaseMeasurementKind's
 * parameterless constructor.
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
    /// <summary>The context of a continuous (chirp) sweep.</summary>
    [MeasurementContext(MeasurementType.ContinuousSweep)]
    public class ContinuousSweepContext : ChirpBaseMeasurementKind
    {
        public ContinuousSweepContext()
        {
        }
    }
}
