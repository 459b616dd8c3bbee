/*
 * Groups the settling parameters of a PSR measurement, which exposes only Psr.
 */
namespace DalleVex.API
{
    public interface IPsrSettlingParametersCollection
    {
        ISettlingParameters Psr { get; }
    }
}
