/*
 * Tags a chirp-based measurement context with the frequency response measurement type; it adds no
 * members of its own to ChirpBaseMeasurementKind.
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
    /// <summary>The context of a frequency response measured with a chirp.</summary>
    [MeasurementContext(MeasurementType.FrequencyResponse)]
    public class FrequencyResponseContext : ChirpBaseMeasurementKind
    {
        /// <summary>
        /// The body is empty, so only the base class's parameterless constructor, which C# calls
        /// implicitly, runs here.
        /// </summary>
        public FrequencyResponseContext()
        {
        }
    }
}
