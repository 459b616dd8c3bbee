using DalleVex.Common;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase;

namespace DalleVex.FenmeVio.UserModel.Results
{
}
