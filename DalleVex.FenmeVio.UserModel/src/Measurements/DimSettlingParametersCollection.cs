/*
 * Wraps the settling info passed in as a settling parameters collection and exposes its
 * DimSettling entry through the base collection's indexer.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    class DimSettlingParametersCollection : SettlingParametersCollection, IDimSettlingParametersCollection
    {
        public DimSettlingParametersCollection(ISettlingInfo settling) : base(settling)
        {
        }

        public ISettlingParameters DimSettlingParameters { get { return this[SettlingParametersType.DimSettling]; } }
    }
}
