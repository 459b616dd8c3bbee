/*
 * A single weighting filter setting, inherited by each measurement interface that lists it as a
 * base.
 */
namespace DalleVex.API
{
    public interface INoiseWeightingMeasurement
    {
        WeightingFilterType NoiseWeighting { get; set; }
    }
}
