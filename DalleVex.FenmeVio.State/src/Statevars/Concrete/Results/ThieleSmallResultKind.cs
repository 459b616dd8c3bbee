using System.Linq;
using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The Thiele-Small parameters of a loudspeaker's drivers (the ThieleSmallResult element):
    /// what the impedance analysis found for each driver, and the lower and upper limit of each
    /// parameter, which every driver is held against.
    /// </summary>
    public class ThieleSmallResultKind : DataResultConfigKind
    {
        public ThieleSmallResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Limits = Add(new ThieleSmallLimitCollectionKind());
            DriverData = AddTransient(new CustomKind<ThieleSmallMetaData[]>("DriverData", new ThieleSmallMetaData[0]));
        }

        /// <summary>The limits, one for each parameter.</summary>
        public ThieleSmallLimitCollectionKind Limits { get; }

        /// <summary>The parameters the analysis found, one entry for each driver; empty until it ran.</summary>
        public CustomKind<ThieleSmallMetaData[]> DriverData { get; }

        /// <summary>Fails when a value of a driver lies outside the limits of its parameter.</summary>
        public override LimitStatus CheckPassedLimits(ResultKindBase secondary)
        {
            bool passed = (DriverData.Value ?? new ThieleSmallMetaData[0]).All(driver => driver.All(p =>
            {
                ThieleSmallLimitKind limit = Limits[p.Key];
                return limit == null || (limit.ComputePassedLower(p.Value) && limit.ComputePassedUpper(p.Value));
            }));
            return passed ? LimitStatus.Pass : LimitStatus.Fail;
        }
    }
}
