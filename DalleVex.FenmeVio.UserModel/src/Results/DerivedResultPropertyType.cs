/*
 * Lists the six kinds of derived result property, with fixed numeric values from 0 to 5 that code
 * can store or compare by number.
 */
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public enum DerivedResultPropertyType
    {
        XyDerived = 0,
        MeterDerivedFromMeter = 1,
        MeterDerivedFromXy = 2,
        DiscreteHarmonicDistortion = 3,
        SpecifyDataPointsXy = 4,
        FloatingLimitsXy = 5,
    }
}
